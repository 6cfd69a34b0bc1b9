using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartVuEC
{
    public class DeviceCloner
    {
        public enum eError
        {
            None
        }

        public DeviceCloner(short commPort, string commSetup, Form owner)
        {
        }

        public eError Error { get; private set; }

        public bool OpenPort() { return false; }

        public bool DumpRead() { return false; }

        public bool DumpWrite(List<short> data) { return false; }

        public bool FinishDump() { return false; }

        public void SaveDumpToFile(string fileName) { }
    }
}
