using System.IO;

namespace InstalSQLScript
{
    /// <summary>
    /// Build step of the database installer: turns the plain SQL files in sql/ into the script
    /// files the installer reads (DataBase.ini, Confirm.ini, Data.ini), with the installer's own
    /// encoder and file writer, as its Crypt button does.
    /// </summary>
    static class EncodeScripts
    {
        static void Main(string[] args)
        {
            clsCrypt cCrypt = new clsCrypt();
            clsFile cFile = new clsFile();
            foreach (string strName in new[] { "DataBase", "Confirm", "Data" })
            {
                string strText = File.ReadAllText(Path.Combine(args[0], strName + ".sql"));
                if (!cFile.SavaFile(args[1], strName + ".ini", cCrypt.DecryptStringSimple(strText)))
                    throw new IOException("Cannot write " + strName + ".ini");
            }
        }
    }
}
