/*
 * Checks the program's start-up against the device. Each test starts the device with command-line
 * options, then writes or deletes the nine-line settings file. It then opens windows through
 * Program.Start inside Ui.Run and checks what they show. OpenMain is the shared entry point, also
 * used by the other test classes, and returns only once the status bar reads Connected and the
 * software version is filled. The settings tests cover two things: the dialog shown when the file
 * is missing, and how Common.openConfigFile handles too many, too few or no lines.
 */
using System.IO;
using System.Windows.Forms;
using NsCommon;
using Xunit;

namespace SmartVuEC.Tests
{
    /// <summary>
    /// xUnit runs all classes in the "device" collection one after another and hands each the same
    /// Device through the constructor, so no two tests drive the device at once.
    /// </summary>
    [Collection("device")]
    public class StartTests
    {
        private readonly Device device;

        public StartTests(Device device)
        {
            this.device = device;
        }

        /// <summary>Opens the main window the way the start does and waits until it is connected and filled.</summary>
        public static frmMain OpenMain()
        {
            // The cast assumes the configured device opens frmMain; for SDG5XX the other tests
            // cast to frmSDGMain instead.
            frmMain main = (frmMain)Program.Start();
            main.Show();
            // Items[1] of the status bar holds the connection state. Also waiting for a non-empty
            // version makes sure values read from the device are on screen before callers assert
            // on them.
            Ui.WaitFor(() => main.StatusBar1.Items[1].Text == "Connected" && main.lblSoftVers.Text != "");
            return main;
        }

        [Fact]
        public void StartOpensTheConnectedMainWindowWithTheDevicesValues()
        {
            // --speed 1500 is the engine speed the device reports, and the window shows it in
            // _Text2_26.
            device.Start("--device AFR2X1 --speed 1500");
            Device.WriteSettings("AFR2X1");
            Ui.Run(() =>
            {
                frmMain main = OpenMain();
                try
                {
                    Assert.Equal("500", main._Text2_0.Text);
                    Assert.Equal("1800", main._Text2_5.Text);
                    Assert.Equal("1.15", main.lblSoftVers.Text);
                    Assert.Equal("Mar  14,2024", main.lblBuild.Text);
                    Assert.Equal("1500", Ui.Field<Control>(main, "_Text2_26").Text);
                }
                finally
                {
                    // Closing in finally keeps a failed assertion from leaving the window open for
                    // the next test in the collection.
                    main.CloseMain();
                }
            });
        }

        [Fact]
        public void StartWithoutSettingsAsksForThemAndRefusesAnEmptyFieldOrAWordTooLarge()
        {
            device.Start("--device AFR2X1");
            // Without the settings file the start shows the settings dialog, which the handler
            // below fills in.
            File.Delete(Device.SettingsFile());
            Ui.Run(() =>
            {
                Ui.OnDialog(dialog =>
                {
                    // Pairs of control name and value, read two at a time by the loop; their order
                    // matches the nine lines expected in the file at the end.
                    string[] values = { "txtPort", "3", "txtNode", "10", "txtBaud", "19200", "txtDataBits", "8", "cmbParity", "N",
                                        "txtStopBits", "1", "txtMode", "0", "cmbDevice", "AFR2X1", "txtConfig", "0" };
                    for (int i = 0; i < values.Length; i += 2)
                    {
                        Ui.Find<Control>(dialog, c => c.Name == values[i]).Text = values[i + 1];
                    }
                    Control baud = Ui.Find<Control>(dialog, c => c.Name == "txtBaud");
                    // An empty baud rate must be refused: after OK the dialog is still visible.
                    baud.Text = "";
                    Ui.Click(dialog, "OK");
                    Assert.True(dialog.Visible);
                    baud.Text = "19200";
                    Control config = Ui.Find<Control>(dialog, c => c.Name == "txtConfig");
                    config.Text = "70000";                  // the reader reads it as ushort
                    // 70000 is above 65535, the largest ushort, so OK must refuse the
                    // configuration word too.
                    Ui.Click(dialog, "OK");
                    Assert.True(dialog.Visible);
                    config.Text = "0";
                    Ui.Click(dialog, "OK");
                });
                // These two answers are for the refusal messages raised by the two rejected
                // clicks. The checks after Ui.Run find them as the last two dialogs.
                Ui.OnDialog("OK");
                Ui.OnDialog("OK");
                frmMain main = OpenMain();
                main.CloseMain();
            });
            Assert.Contains("Please enter a valid Baud rate.", Ui.Dialogs[Ui.Dialogs.Count - 2]);
            Assert.Contains("Please enter a valid Configuration word.", Ui.Dialogs[Ui.Dialogs.Count - 1]);
            // The file holds one value per line in the dialog's field order, with the device name
            // on the eighth line.
            Assert.Equal(new[] { "3", "10", "19200", "8", "N", "1", "0", "AFR2X1", "0" }, File.ReadAllLines(Device.SettingsFile()));
        }

        [Fact]
        public void SetupConnectionFromTheWindowHandsOverToTheConfiguredDevice()
        {
            device.Start("--device EDG6000");
            Device.WriteSettings("AFR2X1");
            Ui.Run(() =>
            {
                frmMain main = OpenMain();
                Ui.OnDialog(dialog =>
                {
                    Ui.Find<ComboBox>(dialog, c => c.Name == "cmbDevice").Text = "EDG6000";
                    Ui.Click(dialog, "OK");
                });
                // The connection menu handler is called directly. Choosing EDG6000 in its dialog
                // must dispose this window while Common.quitTemp stays false.
                main.menuComm_Click(main.mnuAbout, null);
                Ui.WaitFor(() => main.IsDisposed);
                Assert.False(Common.quitTemp);
                // The second start reads the new settings, so the device name is EDG6000 and
                // cmdEDGP is visible.
                frmMain edg = OpenMain();
                Assert.Equal("EDG6000", Common.myName);
                Assert.True(edg.cmdEDGP.Visible);
                edg.CloseMain();
            });
        }

        [Fact]
        public void SettingsFileNeedsExactlyNineLines()
        {
            Device.WriteSettings("EDG6000");
            // Nine lines give true and fill the connection fields. CommSetup joins baud, parity,
            // data bits and stop bits, here 19200,N,8,1.
            Assert.True(Common.openConfigFile());
            Assert.Equal("EDG6000", Common.myName);
            Assert.Equal(3, Common.CommPort);
            Assert.Equal("10", Common.CommNode);
            Assert.Equal("19200,N,8,1", Common.CommSetup);

            // Ten lines, eight lines and no file at all must each make openConfigFile return
            // false.
            File.AppendAllText(Device.SettingsFile(), "extra\n");
            Assert.False(Common.openConfigFile());
            File.WriteAllLines(Device.SettingsFile(), new[] { "3", "10", "19200", "8", "N", "1", "0", "AFR2X1" });
            Assert.False(Common.openConfigFile());
            File.Delete(Device.SettingsFile());
            Assert.False(Common.openConfigFile());
        }

        [Fact]
        public void StartChoosesTheWindowByDeviceName()
        {
            Ui.Run(() =>
            {
                // AFR2X0, AFR2X1 and EDG6000 all map to the same frmMain.Default, while an unknown
                // name gives null.
                Assert.Same(frmMain.Default, Program.MainWindow("AFR2X0"));
                Assert.Same(frmMain.Default, Program.MainWindow("AFR2X1"));
                Assert.Same(frmMain.Default, Program.MainWindow("EDG6000"));
                Assert.Null(Program.MainWindow("XYZ"));
                frmMain.Default.Dispose();
            });
        }
    }
}
