using System;
using System.IO;

namespace Tests
{
    static class Paths
    {
        /// <summary>The build output folder of a part, e.g. Part("004_InstalSQLScript").</summary>
        public static string Part(string folder)
        {
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", folder, "bin", "Debug"));
        }

        public static readonly string DemoDataBase = "RENVARIA_DEMO_" + DateTime.Now.ToString("yyMMdd");
    }
}
