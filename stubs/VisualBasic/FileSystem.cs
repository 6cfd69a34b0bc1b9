// Stand-in for the VB runtime's file functions (Microsoft.VisualBasic.FileSystem) that frmTimers.getIDtring
// calls; Mono on Linux has no Microsoft.VisualBasic.dll. Only the members SmartVU calls: sequential input files.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.VisualBasic
{
    public enum OpenMode
    {
        Input = 1,
        Output = 2,
        Random = 4,
        Append = 8,
        Binary = 32
    }

    public enum OpenAccess
    {
        Default = -1,
        Read = 1,
        ReadWrite = 3,
        Write = 2
    }

    public enum OpenShare
    {
        Default = -1,
        Shared = 3,
        LockRead = 2,
        LockReadWrite = 0,
        LockWrite = 1
    }

    public static class FileSystem
    {
        private static readonly Dictionary<int, StreamReader> files = new Dictionary<int, StreamReader>();

        /// <summary>
        /// No upper limit is checked here, unlike the VB runtime, which hands out file numbers only
        /// up to 255.
        /// </summary>
        public static int FreeFile()
        {
            int fileNumber = 1;
            while (files.ContainsKey(fileNumber))
            {
                fileNumber++;
            }
            return fileNumber;
        }

        public static void FileOpen(int FileNumber, string FileName, OpenMode Mode, OpenAccess Access, OpenShare Share, int RecordLength)
        {
            // Only sequential input is opened in this stub, and Access, Share and RecordLength are
            // ignored; the VB runtime also opens Output, Append, Random and Binary files.
            if (Mode != OpenMode.Input)
            {
                throw new IOException("Only OpenMode.Input is supported");
            }
            if (files.ContainsKey(FileNumber))
            {
                throw new IOException("File number " + FileNumber + " is already open");
            }
            files.Add(FileNumber, new StreamReader(FileName, Encoding.Default));
        }

        public static bool EOF(int FileNumber)
        {
            return Reader(FileNumber).Peek() < 0;
        }

        /// <summary>
        /// Reads one comma-separated field: leading blanks skipped, a quoted field is read up to its closing quote
        /// (quotes removed), an unquoted one up to the next comma or line end (trailing blanks removed).
        /// </summary>
        public static void Input(int FileNumber, ref string Value)
        {
            StreamReader reader = Reader(FileNumber);
            StringBuilder field = new StringBuilder();
            while (reader.Peek() == ' ' || reader.Peek() == '\t')
            {
                reader.Read();
            }
            if (reader.Peek() == '"')
            {
                reader.Read();
                while (reader.Peek() >= 0 && reader.Peek() != '"')
                {
                    field.Append((char)reader.Read());
                }
                reader.Read();
                while (reader.Peek() >= 0 && reader.Peek() != ',' && reader.Peek() != '\r' && reader.Peek() != '\n')
                {
                    reader.Read();
                }
            }
            else
            {
                while (reader.Peek() >= 0 && reader.Peek() != ',' && reader.Peek() != '\r' && reader.Peek() != '\n')
                {
                    field.Append((char)reader.Read());
                }
            }
            if (reader.Peek() == ',')
            {
                reader.Read();
            }
            while (reader.Peek() == '\r' || reader.Peek() == '\n')
            {
                reader.Read();
            }
            Value = field.ToString().TrimEnd();
        }

        /// <summary>
        /// Called with no numbers this closes nothing, unlike the VB runtime, where FileClose()
        /// closes every open file.
        /// </summary>
        public static void FileClose(params int[] FileNumbers)
        {
            foreach (int fileNumber in FileNumbers)
            {
                StreamReader reader;
                if (files.TryGetValue(fileNumber, out reader))
                {
                    reader.Close();
                    files.Remove(fileNumber);
                }
            }
        }

        private static StreamReader Reader(int FileNumber)
        {
            StreamReader reader;
            if (!files.TryGetValue(FileNumber, out reader))
            {
                throw new IOException("Bad file number " + FileNumber);
            }
            return reader;
        }
    }
}
