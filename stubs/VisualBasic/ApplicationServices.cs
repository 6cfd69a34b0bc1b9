// Stand-in for Microsoft.VisualBasic.ApplicationServices (VB runtime, missing under Mono): only Info.DirectoryPath.
using System.IO;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.ApplicationServices
{
    public class AssemblyInfo
    {
        public string DirectoryPath
        {
            get { return Path.GetDirectoryName(Application.ExecutablePath); }
        }
    }

    public class WindowsFormsApplicationBase
    {
        private readonly AssemblyInfo info = new AssemblyInfo();

        public AssemblyInfo Info
        {
            get { return info; }
        }
    }
}
