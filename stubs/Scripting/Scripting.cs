// Stand-in for the Windows Scripting runtime (scrrun.dll, FileSystemObject), which does not exist
// under Mono. It holds only the types and members that 003, 004 and 005 call and does the file
// work over System.IO. Paths come as Windows paths: '\' becomes '/', and a drive prefix such as
// "C:" stays a folder of that name under the working folder.
using System.IO;
using System.Text;

namespace Scripting
{
    public enum IOMode { ForReading = 1, ForWriting = 2, ForAppending = 8 }

    public enum Tristate { TristateTrue = -1, TristateFalse = 0, TristateUseDefault = -2 }

    public class FileSystemObject
    {
        internal static string MapPath(string path)
        {
            return path.Replace('\\', '/');
        }

        public bool FileExists(string FileSpec)
        {
            return File.Exists(MapPath(FileSpec));
        }

        public bool FolderExists(string FolderSpec)
        {
            return Directory.Exists(MapPath(FolderSpec));
        }

        public void CreateFolder(string Path)
        {
            string strPath = MapPath(Path);
            if (Directory.Exists(strPath))
                throw new IOException("File already exists");
            Directory.CreateDirectory(strPath);
        }

        public void DeleteFile(string FileSpec, bool Force = false)
        {
            string strPath = MapPath(FileSpec);
            if (!File.Exists(strPath))
                throw new FileNotFoundException("File not found", strPath);
            File.Delete(strPath);
        }

        public void CopyFile(string Source, string Destination, bool OverWriteFiles = true)
        {
            string strDest = MapPath(Destination);
            if (Directory.Exists(strDest))
                strDest = System.IO.Path.Combine(strDest, System.IO.Path.GetFileName(MapPath(Source)));
            File.Copy(MapPath(Source), strDest, OverWriteFiles);
        }

        public TextStream OpenTextFile(string FileName, IOMode IOMode = IOMode.ForReading, bool Create = false, Tristate Format = Tristate.TristateFalse)
        {
            return new TextStream(MapPath(FileName), IOMode, Create, Format);
        }
    }

    public class FileSystemObjectClass : FileSystemObject
    {
    }

    public class TextStream
    {
        private StreamReader reader;
        private StreamWriter writer;

        internal TextStream(string path, IOMode mode, bool create, Tristate format)
        {
            if (!create && !File.Exists(path))
                throw new FileNotFoundException("File not found", path);
            // TristateTrue is UTF-16 as on Windows; otherwise UTF-8, and a byte-order mark on
            // reading picks the encoding the file was written with.
            Encoding encoding = format == Tristate.TristateTrue ? Encoding.Unicode : new UTF8Encoding(false);
            if (mode == IOMode.ForReading)
                reader = new StreamReader(path, encoding, true);
            else
                writer = new StreamWriter(path, mode == IOMode.ForAppending, encoding);
        }

        public bool AtEndOfStream
        {
            get { return reader.Peek() < 0; }
        }

        public string ReadLine()
        {
            return reader.ReadLine() ?? "";
        }

        public string ReadAll()
        {
            return reader.ReadToEnd();
        }

        public void WriteLine(string Text = "")
        {
            writer.Write(Text + "\r\n");
        }

        public void Close()
        {
            if (reader != null) reader.Close();
            if (writer != null) writer.Close();
        }
    }
}
