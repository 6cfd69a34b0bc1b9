using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using NsCommon;
using Xunit;

namespace SmartVuEC.Tests
{
    /// <summary>File > Save As / File > Open of frmMain: the controller's configuration to a file and back (DeviceCloner).</summary>
    [Collection("device")]
    public class ConfigFileTests
    {
        private readonly Device device;

        public ConfigFileTests(Device device)
        {
            this.device = device;
        }

        private frmMain OpenMain(string file)
        {
            // Speed 0 is used for every test in this class.
            device.Start("--device AFR2X1 --speed 0");
            Device.WriteSettings("AFR2X1");
            // The file is deleted first, so a file left by an earlier run cannot pass the checks.
            File.Delete(file);
            return StartTests.OpenMain();
        }

        /// <summary>
        /// The file name the queued dialog handlers type into the file dialog. It is set by UseMenu
        /// just before its handlers are queued.
        /// </summary>
        private static string chosen;

        /// <summary>Clicks the menu item and waits until the timer has done the job. Its file dialog gets this file, and
        /// answers - 1 message boxes that may follow get OK (an unexpected message then shows in Ui.Dialogs, not as a hang).</summary>
        private static void UseMenu(ToolStripMenuItem item, string file, int answers = 2)
        {
            chosen = file;
            // Answers must be queued before PerformClick, because the dialogs the click opens
            // block until they are answered.
            for (int i = 0; i < answers; i++)
            {
                Ui.OnDialog(dialog =>
                {
                    // Only a file dialog has an editable drop-down (its file-name box). Any other
                    // dialog is taken as a message box and gets OK.
                    ComboBox name = Ui.Find<ComboBox>(dialog, box => box.DropDownStyle == ComboBoxStyle.DropDown);
                    if (name == null)
                    {
                        Ui.Click(dialog, "OK");
                        return;
                    }
                    name.Text = chosen;
                    // The button is chosen by the dialog's title: Save for a title starting with
                    // "Save", otherwise Open.
                    Ui.Click(dialog, dialog.Text.StartsWith("Save") ? "Save" : "Open");
                });
            }
            item.PerformClick();
            Ui.WaitFor(() => Common.SyncControl == Common.eComState.IDLE);
        }

        private static bool Online(frmMain main)
        {
            return main.Timer1.Enabled && main.mnuSaveAs.Enabled && Common.DeviceComm.ReadRegister(AFR201Regs.XA_TeethID) == 120;
        }

        [Fact]
        public void SaveAsWritesTheControllersConfigurationOneNumberALine()
        {
            string file = Path.Combine(device.Folder, "saved.cfg");
            Ui.Run(() =>
            {
                frmMain main = OpenMain(file);
                try
                {
                    UseMenu(main.mnuSaveAs, file);
                    Assert.True(Online(main));
                }
                finally
                {
                    main.CloseMain();
                }
            });
            // the stand-in's registers 5-182 without the ping register and the live values: teeth, fixed speeds, ...
            string[] lines = File.ReadAllLines(file);
            // The first line is the teeth count. It is followed by the raw fixed speeds, where a
            // raw value is twice the rpm (3600 shows as 1800 below).
            Assert.Equal(122, lines.Length);
            Assert.Equal(new[] { "120", "3600", "3000", "2400", "4200" }, lines.Take(5));
        }

        [Fact]
        public void OpenPutsTheFilesValuesBackIntoTheControllerAndTheWindow()
        {
            string file = Path.Combine(device.Folder, "restore.cfg");
            Ui.Run(() =>
            {
                frmMain main = OpenMain(file);
                try
                {
                    UseMenu(main.mnuSaveAs, file);
                    Common.DeviceComm.WriteRegister(AFR201Regs.XA_FixedSpeed1ID, 2400);   // 1200 rpm
                    // NeedToUpdateAll makes the main window read every register again, so the
                    // changed speed appears in _Text2_5 as 2400 / 2 = 1200.
                    Common.NeedToUpdateAll = true;
                    Ui.WaitFor(() => main._Text2_5.Text == "1200");

                    // The saved file still holds 3600, so Open must put 3600 back in the register
                    // and 1800 in the box.
                    UseMenu(main.mnuFileOpen, file);
                    Ui.WaitFor(() => main._Text2_5.Text == "1800");
                    Assert.Equal(3600, Common.DeviceComm.ReadRegister(AFR201Regs.XA_FixedSpeed1ID));
                    Assert.True(Online(main));
                }
                finally
                {
                    main.CloseMain();
                }
            });
        }

        [Fact]
        public void OpenOfAFileWithANonNumberOrNoLinesWritesNothing()
        {
            string bad = Path.Combine(device.Folder, "bad.cfg"), empty = Path.Combine(device.Folder, "empty.cfg");
            Ui.Run(() =>
            {
                frmMain main = OpenMain(bad);
                try
                {
                    File.WriteAllLines(bad, new[] { "120", "fast", "2400" });
                    File.WriteAllText(empty, "");
                    ushort ping = Common.DeviceComm.ReadRegister(AFR201Regs.PING);
                    int dialogs = Ui.Dialogs.Count;
                    foreach (string file in new[] { bad, empty })
                    {
                        UseMenu(main.mnuFileOpen, file);
                        // An unchanged PING shows that no dump command was sent for either file.
                        Assert.Equal(ping, Common.DeviceComm.ReadRegister(AFR201Regs.PING));   // no dump command sent
                        Assert.True(Online(main));
                    }
                    // Only the bad file's "fast" line gives a message; the empty file gives none.
                    Assert.Equal(dialogs + 3, Ui.Dialogs.Count);   // the two file dialogs and the bad line's message
                }
                finally
                {
                    main.CloseMain();
                }
            });
        }

        [Fact]
        public void SaveAsOfAFailedReadSavesNothingAndReopensTheModbusLink()
        {
            string file = Path.Combine(device.Folder, "failed.cfg");
            Ui.Run(() =>
            {
                frmMain main = OpenMain(file);
                try
                {
                    device.Stop();
                    bool done = false;
                    using (SerialPort controller = new SerialPort("devside", 19200))
                    {
                        // The short timeout lets the echo loop look at done again every 100 ms
                        // instead of blocking forever in ReadByte.
                        controller.ReadTimeout = 100;
                        controller.Open();
                        Task echoEnd = Task.Run(() =>
                        {
                            while (!done)   // a controller that confirms only the end of the dump
                            {
                                try
                                {
                                    if (controller.ReadByte() == 'E')
                                    {
                                        controller.Write("E");
                                    }
                                }
                                catch (TimeoutException)
                                {
                                }
                            }
                        });
                        // Three answers cover the file dialog and the messages that follow the
                        // failed dump. The last dialog must be the no-echo error.
                        UseMenu(main.mnuSaveAs, file, 3);
                        done = true;
                        echoEnd.Wait();
                    }
                    Assert.Equal("ERROR\nFailure " + Environment.NewLine + "The controller did not confirm a byte (no echo)", Ui.Dialogs.Last());
                    Assert.False(File.Exists(file));
                    device.Start("--device AFR2X1 --speed 0");
                    Ui.WaitFor(() => Online(main));
                }
                finally
                {
                    main.CloseMain();
                }
            });
        }

        [Fact]
        public void ClonerReportsABytesMissingEchoAndADumpThatStops()
        {
            device.Stop();
            using (SerialPort controller = new SerialPort("devside", 19200))
            {
                controller.ReadTimeout = 3000;
                controller.Open();
                DeviceCloner cloner = new DeviceCloner(Device.Port, "19200,N,8,1", null);
                Assert.True(cloner.OpenPort());

                // No one reads or writes on the controller side, so the first byte the cloner
                // sends gets no echo.
                Assert.False(cloner.DumpRead());   // nobody answers
                Assert.Equal(DeviceCloner.eError.NoEcho, cloner.Error);

                // Bytes the cloner sent during the failed attempt are dropped, so the task's
                // ReadByte below gets the new command.
                controller.DiscardInBuffer();
                Task answer = Task.Run(() =>
                {
                    controller.ReadByte();
                    // Judging by 0,3 being three, the count and the value go as two bytes, high
                    // byte first. The cloner then waits for two more values and ends in TimeOut.
                    controller.Write(new byte[] { (byte)'R', 0, 3, 0, 120 }, 0, 5);   // three values announced, one sent
                });
                Assert.False(cloner.DumpRead());
                answer.Wait();
                Assert.Equal(DeviceCloner.eError.TimeOut, cloner.Error);

                answer = Task.Run(() =>
                {
                    // The command byte is echoed correctly. The next byte is answered with 9
                    // instead of an echo, so DumpWrite fails with NoEcho.
                    controller.Write(new[] { (byte)controller.ReadByte() }, 0, 1);
                    controller.ReadByte();
                    controller.Write(new byte[] { 9 }, 0, 1);   // a wrong echo of the count
                });
                Assert.False(cloner.DumpWrite(new List<short> { 120 }));
                answer.Wait();
                Assert.Equal(DeviceCloner.eError.NoEcho, cloner.Error);
                cloner.FinishDump();
            }
        }
    }
}
