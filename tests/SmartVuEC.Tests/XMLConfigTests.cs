/*
 * Checks that register values saved by XMLConfig to an XML file are read back into a fresh SDGRegs
 * register set and sent to the device. The device is replaced by a write hook that records each
 * register and value. Each test saves from one register set, may edit the file as XML, then reads
 * it into a second set and checks the recorded writes. xUnit builds a new instance per test, so
 * every test gets its own temp file and write log, and Dispose deletes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using NsXMLConfig;
using Param;
using Xunit;

namespace SmartVuEC.Tests
{
    /// <summary>XMLConfig's register files: what SaveConfigFile writes comes back with ReadConfigFile and goes to the device.</summary>
    public class XMLConfigTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates the empty file here, and SaveConfigFile overwrites it.
        /// </summary>
        private readonly string file = Path.GetTempFileName();
        /// <summary>
        /// Keyed by register, so a repeated write to one register keeps only the last value and
        /// Count counts distinct registers.
        /// </summary>
        private readonly Dictionary<ushort, uint> written = new Dictionary<ushort, uint>();

        private XMLConfig Config(Dictionary<ushort, CParam> registers)
        {
            XMLConfig config = new XMLConfig(registers);
            // Stands in for the device write: it records the value and reports OK, so
            // ReadConfigFile carries on to the next register.
            config.MyWrite = (reg, value) =>
            {
                written[reg] = value;
                return CYNOREN_RS232.BaseComm.eCommStats.OK;
            };
            return config;
        }

        [Fact]
        public void SavedValuesLimitsAndScalingComeBackAndGoToTheDevice()
        {
            Dictionary<ushort, CParam> saved = new SDGRegs().Registers;
            saved[SDGRegs.XA_FixedSpeed1ID].uValueRaw = 7550;
            saved[SDGRegs.XA_FixedSpeed1ID].scaling = new CParam.Scaling(2, 60 / 120.0 / (16.777216 / 8));
            saved[SDGRegs.XA_GainID].uValueRaw = 30;
            saved[SDGRegs.XA_GainID].maxValue = 1000;
            saved[SDGRegs.XA_GainID].minValue = 1;
            saved[SDGRegs.XA_GainID].MyDataType = CParam.DataType.Signed;
            Config(saved).SaveConfigFile(file);

            Dictionary<ushort, CParam> loaded = new SDGRegs().Registers;
            Config(loaded).ReadConfigFile(file);
            Assert.Equal(saved.Count, written.Count);
            foreach (CParam reg in saved.Values)
            {
                CParam back = loaded[reg.Register];
                Assert.Equal(reg.uValueRaw, written[reg.Register]);
                Assert.Equal(new object[] { reg.Description, reg.uValueRaw, reg.MyDataType, reg.maxValue, reg.minValue, reg.scaling.offset },
                             new object[] { back.Description, back.uValueRaw, back.MyDataType, back.maxValue, back.minValue, back.scaling.offset });
                Assert.Equal(reg.scaling.gain, back.scaling.gain, 12);
            }
            Assert.Equal(CParam.DataType.Signed, loaded[SDGRegs.XA_GainID].MyDataType);
            Assert.Equal(1000, loaded[SDGRegs.XA_GainID].maxValue);
        }

        [Fact]
        public void AFileWithoutSomeRegistersWritesOnlyThoseItHas()
        {
            Dictionary<ushort, CParam> saved = new SDGRegs().Registers;
            saved[SDGRegs.XA_FixedSpeed1ID].uValueRaw = 7550;
            saved[SDGRegs.XA_GainID].uValueRaw = 30;
            Config(saved).SaveConfigFile(file);
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // ToList copies the matches before any removal, so the node list is not changed while
            // it is walked. Only registers 6 and 23 stay in the file.
            foreach (XmlNode reg in doc.SelectNodes("//Reg[@ID!='6' and @ID!='23']").Cast<XmlNode>().ToList())
            {
                reg.ParentNode.RemoveChild(reg);
            }
            doc.Save(file);

            Dictionary<ushort, CParam> loaded = new SDGRegs().Registers;
            // Overspeed is missing from the edited file, so this value must survive the read
            // untouched.
            loaded[SDGRegs.XA_OverspeedID].uValueRaw = 8808;
            Config(loaded).ReadConfigFile(file);
            Assert.Equal(new Dictionary<ushort, uint> { { 6, 7550 }, { 23, 30 } }, written);
            Assert.Equal(7550u, loaded[SDGRegs.XA_FixedSpeed1ID].uValueRaw);
            Assert.Equal(8808u, loaded[SDGRegs.XA_OverspeedID].uValueRaw);
        }

        [Fact]
        public void RegistersThatDoNotLoadOrWriteAreReported()
        {
            Config(new SDGRegs().Registers).SaveConfigFile(file);
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            doc.SelectSingleNode("//Reg[@ID='6']/Value").InnerText = "75x0";
            doc.Save(file);
            XMLConfig config = Config(new SDGRegs().Registers);
            XMLConfig.WriteReg write = config.MyWrite;
            config.MyWrite = (reg, value) => reg == 23 ? CYNOREN_RS232.BaseComm.eCommStats.Timeout : write(reg, value);
            // ReadConfigFile reports failures in a message box, so it runs on the Ui thread with
            // an OK answer queued. The dialog's text lands in Ui.Dialogs, and its empty title
            // accounts for the leading newline.
            Ui.Run(() =>
            {
                Ui.OnDialog("OK");
                config.ReadConfigFile(file);
            });
            Assert.StartsWith("\nError: these registers were not loaded" + Environment.NewLine + "6: ", Ui.Dialogs.Last());
            Assert.EndsWith(Environment.NewLine + "23: Timeout", Ui.Dialogs.Last());
            Assert.False(written.ContainsKey(6));
        }

        public void Dispose()
        {
            File.Delete(file);
        }
    }
}
