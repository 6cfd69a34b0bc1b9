/*
 * Loads and saves a set of device register parameters as XML and pushes loaded values to the
 * device. The register dictionary passed to the constructor is kept in a static field, so every
 * instance shares the one most recently given. ReadConfigFile parses a DeviceConfig file, updates
 * each register through ReadReg and writes its raw value through the MyWrite delegate, which has
 * to be assigned first. SaveConfigFile writes the element layout that ReadReg expects. The dialog
 * helpers return an empty file name on cancel, which the load and save methods treat as nothing to
 * do.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Param;

namespace NsXMLConfig
{
    // can be used for any set storing dictionary xml
    class XMLConfig
    {


        /// <summary>
        /// Signature for the device write that ReadConfigFile calls once per loaded register with
        /// that register's raw value.
        /// </summary>
        public delegate CYNOREN_RS232.BaseComm.eCommStats WriteReg(ushort reg, uint value);
        public WriteReg MyWrite;

        /// <summary>
        /// Static, so constructing another XMLConfig replaces the dictionary used by all instances.
        /// </summary>
        public static Dictionary<ushort, Param.CParam> Registers;

        public XMLConfig(Dictionary<ushort, Param.CParam> registers)
        {
            Registers = registers;
        }


        public string OpenReadFileDialog()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.FilterIndex = 1;
            openFileDialog1.Filter = "Configuration Files (*.xml)|*.xml|All Files (*.*)|*.*";
            openFileDialog1.Title = "Open Configuration Files";
            openFileDialog1.FileName = "";
            openFileDialog1.ShowReadOnly = false;

            openFileDialog1.ShowDialog();
            return (openFileDialog1.FileName);

        }

        /// <summary> 
        /// reads from xml file
        /// </summary>
        public void ReadConfigFileDialog()
        {
            ReadConfigFile(OpenReadFileDialog());
        }

        public void ReadConfigFile(string FileName)
        {
            try
            {
                if (FileName != "")
                {

                    XmlDocument meta;
                    meta = new XmlDocument();
                    // With no resolver the loader does not fetch external DTDs or entities
                    // referenced by the file.
                    meta.XmlResolver = null;
                    // A missing or malformed file throws here and reaches the outer catch, which
                    // shows the message and exits the application.
                    meta.Load(FileName);
                    string failed = "";
                    // Iterates the dictionary rather than the file, so Reg elements whose IDs are
                    // not in the dictionary are ignored.
                    foreach (var entry in Registers)
                    {
                        // The per-register catch lets the loop go on; a missing child element, a
                        // bad number or an unassigned MyWrite each add a line to failed instead of
                        // aborting.
                        try
                        {
                            if (!ReadReg(meta, entry.Key))
                            {
                                continue;   // a register the file lacks keeps its value and is not written
                            }
                            // The write follows the local update, so a non-OK status leaves the
                            // register updated in the dictionary but reported as failed.
                            CYNOREN_RS232.BaseComm.eCommStats ret = MyWrite(entry.Key, Registers[entry.Key].uValueRaw);
                            if (ret != CYNOREN_RS232.BaseComm.eCommStats.OK)
                            {
                                failed += Environment.NewLine + entry.Key + ": " + ret;
                            }
                        }
                        catch (Exception ex)
                        {
                            failed += Environment.NewLine + entry.Key + ": " + ex.Message;
                        }


                    }
                    if (failed != "")
                    {
                        // All failures are reported in one box, one key-and-reason line each,
                        // after every register has been tried.
                        System.Windows.Forms.MessageBox.Show("Error: these registers were not loaded" + failed);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error: " + ex.Message);
                System.Windows.Forms.Application.Exit();
            }

        }

        private bool ReadReg(XmlDocument xmldoc, ushort reg)
        {
            // Example: reg 12 selects the first Reg element with ID '12' anywhere under
            // DeviceConfig; if IDs repeat, only the first match is used.
            XmlElement regElement = xmldoc.SelectSingleNode(
                string.Format("//DeviceConfig//Reg[@ID='{0}']", reg)) as XmlElement;
            if (regElement == null)
            {
                return false;
            }

            // Fields are assigned one at a time, so if a later element is missing or fails to
            // parse, the earlier fields keep their new values and the exception goes to the
            // caller.
            Registers[reg].Description = regElement["Name"].InnerText;
            // Convert.ToUInt16 throws on text above 65535 or with a fractional part.
            Registers[reg].uValueRaw = Convert.ToUInt16(regElement["Value"].InnerText);
            Registers[reg].MyDataType = (Param.CParam.DataType)Enum.Parse(typeof(Param.CParam.DataType), regElement["DataType"].InnerText);
            // The doubles are parsed with the current culture, the same culture string.Format uses
            // when SaveConfigFile writes them.
            Registers[reg].maxValue = Convert.ToDouble(regElement["DataMax"].InnerText);
            Registers[reg].minValue = Convert.ToDouble(regElement["DataMin"].InnerText);
            Registers[reg].scaling.gain = Convert.ToDouble(regElement["ScalingGain"].InnerText);
            Registers[reg].scaling.offset = Convert.ToDouble(regElement["ScalingOffset"].InnerText);
            return true;
        }


        /// <summary>
        /// Appends each register as XmlSerializer output under the default namespace Registers;
        /// FileMode.Append creates the file or adds to its end, so repeated saves to one name
        /// accumulate. This layout differs from the DeviceConfig layout that ReadConfigFile reads.
        /// </summary>
        public void SaveSerializedConfigFile()
        {
            try
            {

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                saveFileDialog1.Filter = "Configuration Files (*.xml)|*.xml";
                saveFileDialog1.Title = "Save Configuration Files";
                saveFileDialog1.FileName = "";
                saveFileDialog1.ShowDialog();

                if (saveFileDialog1.FileName != "")
                {
                    string fn = saveFileDialog1.FileName;

                    try
                    {
                        StreamReader fr = new StreamReader(fn);
                        XmlSerializer xmlSer = new XmlSerializer(typeof(CParam));
                        fr.Close();
                    }
                    catch
                    {

                    }
                    using (FileStream fw = new FileStream(fn, FileMode.Append))
                    {
                        foreach (var item in Registers)
                        {


                            ushort reg = item.Key;

                            // The serializer is built for each entry's runtime type, so a derived
                            // CParam serializes with its own members.
                            XmlSerializer xmlSer = new XmlSerializer(item.Value.GetType(), "Registers");

                            xmlSer.Serialize(fw, Registers[reg]);

                        }
                    }


                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error: " + ex.Message);
                System.Windows.Forms.Application.Exit();

            }




        }

        /// <summary>
        /// Returns an empty string if the user cancels, because FileName is cleared before the
        /// dialog opens.
        /// </summary>
        public string OpenSaveFileDialog()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Configuration Files (*.xml)|*.xml";
            saveFileDialog1.Title = "Save Configuration Files";
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();
            return (saveFileDialog1.FileName);
        }

        /// <summary> 
        /// writes xml serialization
        /// </summary>
        public void SaveConfigFileDialog()
        {

            SaveConfigFile(OpenSaveFileDialog());


        }

        /// <summary> 
        /// writes xml serialization
        /// </summary>
        public void SaveConfigFile(string FileName)
        {
            try
            {

                //===============================Custom XML==============================
                if (FileName != "")
                {

                    XmlDocument doc = new XmlDocument();
                    XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);

                    //create the root node
                    XmlElement root = doc.CreateElement("DeviceConfig");
                    // The declaration is inserted while the document has no element yet, and the
                    // root is appended after it, so the declaration comes first in the saved file.
                    doc.InsertBefore(dec, doc.DocumentElement);
                    doc.AppendChild(root);

                    //create FileInfo node
                    XmlElement FileInfo = doc.CreateElement("FileInfo");
                    // Each Reg below is also prepended, so the saved order is the registers in
                    // reverse dictionary order, with FileInfo last.
                    doc.DocumentElement.PrependChild(FileInfo);

                    XmlElement VerNumber = doc.CreateElement("VerNumber");
                    FileInfo.AppendChild(VerNumber);
                    XmlText FileInfoVal = doc.CreateTextNode("1.0");
                    VerNumber.AppendChild(FileInfoVal);

                    XmlElement Date = doc.CreateElement("Date");
                    FileInfo.AppendChild(Date);
                    // Current time in the culture's default format; ReadReg only selects Reg
                    // elements, so FileInfo is not read back.
                    XmlText DateVal = doc.CreateTextNode(DateTime.Now.ToString());
                    Date.AppendChild(DateVal);

                    foreach (var item in Registers)
                    {
                        ushort key = item.Key;
                        XmlElement Reg = doc.CreateElement("Reg");
                        Reg.SetAttribute("ID", key.ToString());
                        // InnerXml parses this string as markup, which is why the free-text
                        // Description is escaped; the other values are numbers or an enum name.
                        // The tag names match those ReadReg reads.
                        Reg.InnerXml = string.Format("<Name>{0}</Name>" +
                                                     "<Value>{1}</Value>" +
                                                     "<DataType>{2}</DataType>" +
                                                     "<DataMax>{3}</DataMax>" +
                                                     "<DataMin>{4}</DataMin>" +
                                                     "<ScalingGain>{5}</ScalingGain>" +
                                                     "<ScalingOffset>{6}</ScalingOffset>",
                                                     System.Security.SecurityElement.Escape(item.Value.Description),
                                                     item.Value.uValueRaw,
                                                     item.Value.MyDataType,
                                                     item.Value.maxValue,
                                                     item.Value.minValue,
                                                     item.Value.scaling.gain,
                                                     item.Value.scaling.offset
                                                     );

                        doc.DocumentElement.PrependChild(Reg);
                    }

                    // Save overwrites any existing file of that name.
                    doc.Save(FileName);


                }
                //=====================================================

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error: " + ex.Message);
                System.Windows.Forms.Application.Exit();

            }
        }
        /// <summary>
        /// Writes each register as an item element holding a key element with the serialized ushort
        /// and a value element with the serialized CParam; the caller supplies the writer
        /// positioned where these elements may go.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(ushort));
            XmlSerializer cparamSerializer = new XmlSerializer(typeof(Param.CParam));
            foreach (ushort key in Registers.Keys)
            {
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                Param.CParam obj = Registers[key];
                cparamSerializer.Serialize(writer, obj);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }

        }

    }


}
