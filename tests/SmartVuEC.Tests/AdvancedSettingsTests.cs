using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NsCommon;
using NsRegTextBox;
using Xunit;

namespace SmartVuEC.Tests
{
    /// <summary>
    /// The collection gives every test class in it the same Device. Because the assembly turns off
    /// test parallelization, only one of these tests drives the shared statics and the link at a
    /// time.
    /// </summary>
    [Collection("device")]
    public class AdvancedSettingsTests
    {
        private readonly Device device;

        public AdvancedSettingsTests(Device device)
        {
            this.device = device;
        }

        /// <summary>Opens a window from the menu of a connected main window and waits for its first read.</summary>
        public static T OpenFromMain<T>(string menuHandler, Func<T, Control> filled, Action before = null) where T : Form
        {
            // The main window is already connected when OpenMain returns, so the menu handler
            // below can read the device at once.
            frmMain main = StartTests.OpenMain();
            // The before action runs after the link is up but before the menu click. Registers it
            // writes are therefore already on the device when the window does its first read, as
            // the flags test relies on.
            if (before != null)
            {
                before();
            }
            Ui.Call(main, menuHandler, main, EventArgs.Empty);
            // The instance is taken from T's static Default property by reflection, so T must have
            // a public static Default. Without one, GetProperty gives null and the GetValue call
            // throws.
            T form = (T)typeof(T).GetProperty("Default").GetValue(null);
            // "" and "0.00" both count as not yet filled, so the wait ends only once the chosen
            // box shows a value read from the device.
            Ui.WaitFor(() => filled(form).Text != "" && filled(form).Text != "0.00");
            return form;
        }

        /// <summary>Closes the window; it shows a new main window, which is closed too.</summary>
        public static void Close(Form form)
        {
            form.Close();
            // This is the main window that closing the form has just shown, not the one
            // OpenFromMain opened.
            frmMain.Default.CloseMain();
        }

        private static frmAdvancedSettings Open(Action before = null)
        {
            // _Text2_16 is the box watched to tell that the first read is done; the first test
            // expects it to show 2000.
            return OpenFromMain<frmAdvancedSettings>("mnuAdvancedSettings_Click", f => Ui.Field<Control>(f, "_Text2_16"), before);
        }

        public static void Enter(RegTextBox box, string text)
        {
            // Select all and then set SelectedText, so the box holds only the new text, whatever
            // was in it before.
            box.Focus();
            box.SelectAll();
            box.SelectedText = text;
            // The carriage return is handed to RegTextBox's non-public OnKeyPress, found by its
            // (object, KeyPressEventArgs) signature, because that is what commits the text. The
            // next test shows an Enter of 700 landing in the register.
            typeof(RegTextBox).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic, null,
                                         new[] { typeof(object), typeof(KeyPressEventArgs) }, null).Invoke(box, new object[] { box, new KeyPressEventArgs('\r') });
        }

        /// <summary>Clicks a check box of the window unless it already shows the state.</summary>
        public static void Click(Form form, string name, bool check)
        {
            CheckBox box = Ui.Field<CheckBox>(form, name);
            // A click is sent only when the state differs, because OnClick toggles the box. The
            // Assert then confirms that the click really changed it.
            if (box.Checked != check)
            {
                Ui.Call(box, "OnClick", EventArgs.Empty);
            }
            Assert.Equal(check, box.Checked);
        }

        private static ushort Read(ushort register)
        {
            // Reads go straight to the device, not to the window's fields, so the asserts check
            // what was actually written.
            return Common.DeviceComm.ReadRegister(register);
        }

        [Fact]
        public void OpensWithTheDevicesValuesAndFlagsAndRefreshesTheEgt()
        {
            device.Start("--device AFR2X1 --speed 1500");
            Device.WriteSettings("AFR2X1");
            Ui.Run(() =>
            {
                frmAdvancedSettings form = Open(() =>
                {
                    // With 0x9 set, cbAdjustFalgs0 and cbAdjustFalgs3 come up checked and
                    // cbAdjustFalgs1 does not, as the asserts below expect. Because bit 1 is
                    // clear, gboxSpeed stays disabled.
                    Common.DeviceComm.WriteRegister(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS, 0x9);   // bits 0 and 3
                    // Only bit 2 is set, so of the three sensor boxes only cbEGTEnable shows
                    // checked.
                    Common.DeviceComm.WriteRegister(AFR201Regs.INTERFACE_SENSORS, 0x4);              // EGT sensor
                });
                try
                {
                    string[] expected = { "_Text2_0", "4000", "_Text2_1", "37", "_Text2_2", "1000", "_Text2_3", "1", "_Text2_4", "100",
                                          "_Text2_5", "800", "_Text2_6", "100", "_Text2_7", "47", "_Text2_9", "650", "_Text2_10", "200",
                                          "_Text2_11", "30", "_Text2_12", "10", "_Text2_13", "10", "_Text2_14", "105", "_Text2_15", "10",
                                          "_Text2_16", "2000" };
                    for (int i = 0; i < expected.Length; i += 2)
                    {
                        // Each name is compared together with its value, so a failing assert names
                        // the box as well as the text.
                        Assert.Equal(expected[i] + " " + expected[i + 1], expected[i] + " " + Ui.Field<Control>(form, expected[i]).Text);
                    }
                    Assert.InRange(int.Parse(Ui.Field<Control>(form, "_Text2_8").Text), 440, 460);
                    Assert.Equal(new[] { true, false, true, false, false, true },
                                 new[] { "cbAdjustFalgs0", "cbAdjustFalgs1", "cbAdjustFalgs3", "cbCoolEnable", "cbOilEnable", "cbEGTEnable" }
                                     .Select(n => Ui.Field<CheckBox>(form, n).Checked));
                    Assert.False(Ui.Field<GroupBox>(form, "gboxSpeed").Enabled);
                    Assert.True(Ui.Field<GroupBox>(form, "gBoxTrim").Enabled);

                    device.Type("0");   // the poll (Common.UpdateRegisters(..., true)) refreshes the reading
                    Ui.WaitFor(() => Ui.Field<Control>(form, "_Text2_8").Text == "25");
                }
                finally
                {
                    Close(form);
                }
            });
        }

        [Fact]
        public void EnterWritesAndVerifiesAValueAndRefusesOnePastItsLimit()
        {
            device.Start("--device AFR2X1 --speed 1500");
            Device.WriteSettings("AFR2X1");
            Ui.Run(() =>
            {
                frmAdvancedSettings form = Open();
                try
                {
                    Click(form, "cbEGTEnable", true);
                    Enter(Ui.Field<RegTextBox>(form, "_Text2_9"), "700");
                    Assert.Equal(700, Read(AFR201Regs.INTERFACE_THERMO_UPPER_LIMIT));

                    int dialogs = Ui.Dialogs.Count;
                    Ui.OnDialog("OK");
                    // 1100 is above the register's limit of 1023. The message is answered OK,
                    // exactly one dialog is added, and the register keeps 700.
                    Enter(Ui.Field<RegTextBox>(form, "_Text2_9"), "1100");
                    Assert.Equal(dialogs + 1, Ui.Dialogs.Count);
                    Assert.Contains("The value cannot be greater than 1023", Ui.Dialogs[dialogs]);
                    Assert.Equal(700, Read(AFR201Regs.INTERFACE_THERMO_UPPER_LIMIT));
                    Ui.OnDialog("Cancel");
                    // When the same message is answered Cancel, the register stays at 700 too, and
                    // the box goes back to showing the device's 700.
                    Enter(Ui.Field<RegTextBox>(form, "_Text2_9"), "1100");
                    Assert.Equal(700, Read(AFR201Regs.INTERFACE_THERMO_UPPER_LIMIT));
                    Assert.Equal("700", Ui.Field<RegTextBox>(form, "_Text2_9").Text);
                }
                finally
                {
                    Close(form);
                }
            });
        }

        [Fact]
        public void FlagAndSensorBoxesSetTheirBitsAndEnableTheirGroups()
        {
            device.Start("--device AFR2X1 --speed 0");
            Device.WriteSettings("AFR2X1");
            Ui.Run(() =>
            {
                frmAdvancedSettings form = Open();
                try
                {
                    Click(form, "cbAdjustFalgs0", true);
                    Click(form, "cbAdjustFalgs1", true);
                    // 1 << 0 | 1 << 1 is 3. Setting bit 1 is what enables gboxSpeed here.
                    Assert.Equal(1 << 0 | 1 << 1, Read(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS));
                    Assert.True(Ui.Field<GroupBox>(form, "gboxSpeed").Enabled);

                    Click(form, "cbAdjustFalgs10", true);
                    Assert.Equal(1 << 0 | 1 << 1 | 1 << 10, Read(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS));
                    // Setting flag bit 10 changes the scaling gain of INTERFACE_O2_UPPER_LIMIT in
                    // MyRegs. Clearing the bit brings back the other gain, so the flag changes how
                    // that register is shown, not only the stored bits.
                    Assert.Equal(1.6276041666666666666, MyRegs.Register(AFR201Regs.INTERFACE_O2_UPPER_LIMIT).scaling.gain);
                    Click(form, "cbAdjustFalgs10", false);
                    Assert.Equal(0.9765625, MyRegs.Register(AFR201Regs.INTERFACE_O2_UPPER_LIMIT).scaling.gain);

                    Click(form, "cbAdjustFalgs1", false);
                    // Only bit 0 is left, so the register reads 1 and gboxSpeed is disabled again.
                    Assert.Equal(1 << 0, Read(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS));
                    Assert.False(Ui.Field<GroupBox>(form, "gboxSpeed").Enabled);

                    Click(form, "cbOilEnable", true);
                    // In INTERFACE_SENSORS, oil is bit 1 (2) and EGT is bit 2 (4). Each box sets
                    // or clears only its own bit: 2, then 6, then 4 once oil is cleared.
                    Assert.Equal(1 << 1, Read(AFR201Regs.INTERFACE_SENSORS));
                    Assert.True(Ui.Field<Control>(form, "_Text2_15").Enabled);
                    Click(form, "cbEGTEnable", true);
                    Assert.Equal(1 << 1 | 1 << 2, Read(AFR201Regs.INTERFACE_SENSORS));
                    Assert.True(Ui.Field<GroupBox>(form, "gbEGTEnable").Enabled);
                    Click(form, "cbOilEnable", false);
                    Assert.Equal(1 << 2, Read(AFR201Regs.INTERFACE_SENSORS));
                    Assert.False(Ui.Field<Control>(form, "_Text2_15").Enabled);
                }
                finally
                {
                    Close(form);
                }
            });
        }

        [Fact]
        public void InFahrenheitTemperaturesShowAndSaveInFahrenheit()
        {
            device.Start("--device AFR2X1 --speed 1500");
            Device.WriteSettings("AFR2X1");
            Ui.Run(() =>
            {
                frmMain main = StartTests.OpenMain();
                // The unit is chosen on a main window, which is then closed, so that
                // frmAdvancedSettings reads Common.TempUnits as Fahrenheit when it opens.
                main.optF.Checked = true;
                main.CloseMain();
                frmAdvancedSettings form = Open();
                try
                {
                    // The 105 C coolant cut-off of the first test shows as 105 * 9 / 5 + 32 = 221.
                    Ui.WaitFor(() => Ui.Field<Control>(form, "_Text2_14").Text == "221");
                    // 650 C becomes 650 * 1.8 + 32 = 1202.
                    Assert.Equal("1202", Ui.Field<Control>(form, "_Text2_9").Text);
                    Assert.Equal(new[] { "F", "F", "F", "F" }, new[] { "_Label2_8", "_Label2_14", "_Label2_13", "label3" }
                        .Select(n => Ui.Field<Label>(form, n).Text));

                    Click(form, "cbCoolEnable", true);
                    Enter(Ui.Field<RegTextBox>(form, "_Text2_14"), "212");
                    // 212 F goes to the device in Celsius: (212 - 32) * 5 / 9 = 100.
                    Assert.Equal(100, Read(AFR201Regs.INTERFACE_COOLANT_CUT_OFF));
                    Ui.WaitFor(() => Ui.Field<Control>(form, "_Text2_14").Text == "212");
                }
                finally
                {
                    // TempUnits is static state that outlives this test, so it is put back to
                    // Celsius before later tests run.
                    Common.TempUnits = Common.eTempUnit.eC;
                    Close(form);
                }
            });
        }

        [Fact]
        public void StopEngineSendsStopItAll()
        {
            device.Start("--device AFR2X1 --speed 1500");
            Device.WriteSettings("AFR2X1");
            Ui.Run(() =>
            {
                frmAdvancedSettings form = Open();
                try
                {
                    Ui.OnDialog("OK");
                    // The click shows a message, answered OK. It also sets PING to STOP_IT_ALL and
                    // zeroes XA_VelocityID, and both are read back below.
                    form.cmdStopEng.PerformClick();
                    Assert.Equal((ushort)AFR201Regs.ePingVal.STOP_IT_ALL, Read(AFR201Regs.PING));
                    Assert.Equal(0, Read(AFR201Regs.XA_VelocityID));
                    Assert.Contains("The Engine has been sent a STOP command!", Ui.Dialogs[Ui.Dialogs.Count - 1]);
                }
                finally
                {
                    Close(form);
                }
            });
        }

        [Fact]
        public void EscapeSendsReadWriteEnableAndShowsTheMainWindowAgain()
        {
            device.Start("--device AFR2X1 --speed 1500");
            Device.WriteSettings("AFR2X1");
            Ui.Run(() =>
            {
                frmAdvancedSettings form = Open();
                ushort ping = 0;
                // The main window that Escape will show is taken before the key press so that its
                // HandleCreated can be hooked first. PING is then read at that moment, before that
                // window's own Load can change it.
                frmMain next = frmMain.Default;
                next.HandleCreated += (s, e) => ping = Read(AFR201Regs.PING);   // before the main window's own Load
                // Character 27 is Escape. This test closes the next main window itself, because
                // the form is already disposed and so Close is not used.
                form.frmAdvancedSettings_KeyPress(form, new KeyPressEventArgs((char)27));
                Assert.True(form.IsDisposed);
                Assert.Equal((ushort)AFR201Regs.ePingVal.READ_WRITE_ENABLE, ping);
                Assert.True(next.Visible);
                Ui.WaitFor(() => next.StatusBar1.Items[1].Text == "Connected");
                next.CloseMain();
            });
        }
    }
}
