using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NsCommon;
using Xunit;

namespace SmartVuEC.Tests
{
    /// <summary>The main window's layout (Main.resx) as each device shows it, after SetupScreenForDevice.</summary>
    [Collection("device")]
    public class MainLayoutTests
    {
        private readonly Device device;

        public MainLayoutTests(Device device)
        {
            this.device = device;
        }

        private static IEnumerable<Control> Shown(Control parent)
        {
            return parent.Controls.Cast<Control>().Where(c => c.Visible);
        }

        private static Rectangle OnForm(Form form, Control c)
        {
            return form.RectangleToClient(c.Parent.RectangleToScreen(c.Bounds));
        }

        /// <summary>Every control shown lies inside its box (the window's between menu and status bar), none covers
        /// another; the EDG6000's System Information and Save button, which the code moves onto the engine response
        /// box, cover nothing shown there.</summary>
        [Theory]
        [InlineData("AFR2X1")]
        [InlineData("EDG6000")]
        public void EveryControlShownIsInsideTheWindowAndCoversNoOther(string name)
        {
            device.Start("--device " + name + " --speed 1500");
            Device.WriteSettings(name);
            Common.Password = "";
            Ui.Run(() =>
            {
                frmMain main = StartTests.OpenMain();
                try
                {
                    Assert.True(main.ClientSize.Width <= 1000 && main.ClientSize.Height <= 700);
                    Control[] moved = name == "EDG6000" ? new Control[] { main.fraSystemInfo, main.btSaveDataToDevice } : new Control[0];
                    Control erp = main.fraENGINE_RESPONSE_PARAMETERS;
                    var problems = new List<string>();
                    var boxes = new Stack<Control>(new Control[] { main });
                    while (boxes.Count > 0)
                    {
                        Control box = boxes.Pop();
                        Rectangle room = box == main
                            ? Rectangle.FromLTRB(0, main.MainMenu1.Bottom, main.ClientSize.Width, main.StatusBar1.Top)
                            : box.ClientRectangle;
                        Control[] shown = Shown(box).Where(c => c != main.MainMenu1 && c != main.StatusBar1).ToArray();
                        for (int i = 0; i < shown.Length; i++)
                        {
                            Control c = shown[i];
                            if (c is GroupBox) boxes.Push(c);
                            if (!room.Contains(c.Bounds)) problems.Add(c.Name + " outside " + box.Name);
                            foreach (Control other in shown.Skip(i + 1).Where(o => o.Bounds.IntersectsWith(c.Bounds)))
                            {
                                if (!(moved.Contains(c) && other == erp || moved.Contains(other) && c == erp)) problems.Add(c.Name + " over " + other.Name);
                            }
                        }
                    }
                    foreach (Control m in moved)
                    {
                        var inside = new Stack<Control>(Shown(erp));
                        while (inside.Count > 0)
                        {
                            Control c = inside.Pop();
                            if (OnForm(main, c).IntersectsWith(OnForm(main, m))) problems.Add(m.Name + " over " + c.Name);
                            if (c is GroupBox) foreach (Control child in Shown(c)) inside.Push(child);
                        }
                    }
                    Assert.Empty(problems);
                }
                finally
                {
                    main.CloseMain();
                }
            });
        }
    }
}
