/*
 * Runs the About, Print and Language menu jobs on a newly opened main window, with the device
 * started as an AFR2X1 in the constructor, which xUnit runs again for each test. Each print test
 * that counts pages deletes the old PNG pages from the device folder first and then checks the
 * files written there. Every dialog answer is registered with Ui.OnDialog before the menu handler
 * that opens the dialog is called.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using NsCommon;
using Xunit;

namespace SmartVuEC.Tests
{
    /// <summary>About, Print and Language, the menu jobs shared by the device windows, run in frmMain.</summary>
    [Collection("device")]
    public class MenuJobsTests
    {
        private readonly Device device;

        public MenuJobsTests(Device device)
        {
            this.device = device;
            device.Start("--device AFR2X1 --speed 1500");
            Device.WriteSettings("AFR2X1");
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            Ui.Run(() =>
            {
                frmMain main = StartTests.OpenMain();
                string about = null;
                Ui.OnDialog(dialog =>
                {
                    // Joins the About box's four labels in order, so one comparison checks them
                    // all.
                    about = string.Join("\n", Ui.Field<Label>(dialog, "lblProduct").Text, Ui.Field<Label>(dialog, "lblVersion").Text,
                                        Ui.Field<Label>(dialog, "lblCompiled").Text, Ui.Field<LinkLabel>(dialog, "lnkHomePage").Text);
                    Ui.Click(dialog, "OK");
                });
                main.mnuAbout_Click(main.mnuAbout, null);
                main.CloseMain();
                Assert.Equal("SmartVuEC\nVersion " + Common.VersionNumber + "\n" + Common.VersionDateCompiled() + "\n" + Common.sHomePageURL, about);
                Assert.StartsWith("V:3.0.", Common.VersionDateCompiled());
            });
        }

        [Fact]
        public void PrintWritesOnePageForEachCopy()
        {
            foreach (string old in Directory.GetFiles(device.Folder, "printout-*.png"))
            {
                File.Delete(old);
            }
            Ui.Run(() =>
            {
                frmMain main = StartTests.OpenMain();
                Ui.OnDialog(dialog =>
                {
                    // Two copies in landscape should give two pages.
                    Ui.Field<NumericUpDown>(dialog, "numCopies").Value = 2;
                    Ui.Field<RadioButton>(dialog, "optLandscape").Checked = true;
                    Ui.Click(dialog, "OK");
                });
                main.mnuPrint_Click(main.mnuPrint, null);
                Ui.OnDialog(dialog => dialog.Close());      // the close box: no printout
                main.mnuPrint_Click(main.mnuPrint, null);
                main.CloseMain();
            });
            // Only the first print call wrote pages; the dialog closed with the close box added
            // none.
            Assert.Equal(2, Directory.GetFiles(device.Folder, "printout-*.png").Length);
            using (Bitmap page = new Bitmap(Path.Combine(device.Folder, "printout-2.png")))
            {
                // Landscape means wider than tall; a white corner and a non-white centre (528,
                // 408, half of each side) show that the content is printed inside a margin.
                Assert.Equal(new Size(1056, 816), page.Size);
                Assert.Equal(Color.White.ToArgb(), page.GetPixel(20, 20).ToArgb());
                Assert.NotEqual(Color.White.ToArgb(), page.GetPixel(528, 408).ToArgb());
            }
        }

        [Fact]
        public void PrintDialogOpensWithNoPrinterInstalled()
        {
            // Keeps a copy of the printer list, so the finally can restore it for later tests.
            List<Printer> printers = new List<Printer>(GlobalModule.Printers);
            GlobalModule.Printers.Clear();
            try
            {
                Ui.Run(() =>
                {
                    frmMain main = StartTests.OpenMain();
                    Ui.OnDialog(dialog => dialog.Close());
                    main.mnuPrint_Click(main.mnuPrint, null);
                    main.CloseMain();
                    // The Print dialog still opens and is recorded as its title with an empty
                    // text.
                    Assert.Equal("Print\n", Ui.Dialogs[Ui.Dialogs.Count - 1]);
                });
            }
            finally
            {
                GlobalModule.Printers.AddRange(printers);
            }
        }

        [Fact]
        public void PrintCancelledWritesNothing()
        {
            foreach (string old in Directory.GetFiles(device.Folder, "printout-*.png"))
            {
                File.Delete(old);
            }
            Ui.Run(() =>
            {
                frmMain main = StartTests.OpenMain();
                // Cancel in the print dialog must write no page.
                Ui.OnDialog("Cancel");
                main.mnuPrint_Click(main.mnuPrint, null);
                main.CloseMain();
            });
            Assert.Empty(Directory.GetFiles(device.Folder, "printout-*.png"));
        }

        [Fact]
        public void LanguageSwitchesTheRegisterCaptions()
        {
            Ui.Run(() =>
            {
                frmMain main = StartTests.OpenMain();
                try
                {
                    // The handlers are called with a null sender and null arguments; only the
                    // captions are checked.
                    Ui.Call(main, "chineseToolStripMenuItem_Click", null, null);
                    Assert.Equal("启动终止转速", main.Label4.Text);
                    Assert.Equal("发动机转速", main.Label10.Text);
                    Ui.Call(main, "englishToolStripMenuItem_Click", null, null);
                    Assert.Equal("Crank Termination", main.Label4.Text);
                    Assert.Equal("Engine Speed", main.Label10.Text);
                }
                finally
                {
                    main.CloseMain();
                }
            });
            // No translation error box was shown on either switch.
            Assert.DoesNotContain(Ui.Dialogs, text => text.Contains("Translation Failed"));
        }
    }
}
