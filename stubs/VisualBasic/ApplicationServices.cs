// Stand-in for Microsoft.VisualBasic.ApplicationServices (VB runtime, missing under Mono): only Info.DirectoryPath.
// As in the VB runtime, Info describes the entry assembly (the program), or the calling assembly when there is
// no entry assembly (as under a test host).
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Microsoft.VisualBasic.ApplicationServices
{
    public class AssemblyInfo
    {
        private readonly Assembly assembly;

        public AssemblyInfo(Assembly currentAssembly)
        {
            assembly = currentAssembly;
        }

        /// <summary>The folder that holds the assembly.</summary>
        public string DirectoryPath
        {
            get { return Path.GetDirectoryName(assembly.Location); }
        }
    }

    public class WindowsFormsApplicationBase
    {
        private AssemblyInfo info;

        public AssemblyInfo Info
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (info == null)
                {
                    Assembly assembly = Assembly.GetEntryAssembly();
                    if (assembly == null)
                    {
                        assembly = Assembly.GetCallingAssembly();
                    }
                    info = new AssemblyInfo(assembly);
                }
                return info;
            }
        }
    }
}
