// Stand-in for Microsoft.VisualBasic.Devices.Computer().Clipboard (VB runtime, missing under Mono).
using System.Windows.Forms;

namespace Microsoft.VisualBasic.MyServices
{
    public class ClipboardProxy
    {
        public void Clear()
        {
            Clipboard.Clear();
        }
    }
}

namespace Microsoft.VisualBasic.Devices
{
    public class Computer
    {
        private readonly MyServices.ClipboardProxy clipboard = new MyServices.ClipboardProxy();

        public MyServices.ClipboardProxy Clipboard
        {
            get { return clipboard; }
        }
    }
}
