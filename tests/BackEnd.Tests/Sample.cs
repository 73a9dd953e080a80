/*
 * Locates the sample files and the solution root for the tests, and makes fresh scratch folders.
 */
using System;
using System.IO;

namespace BackEnd.Tests
{
    /// <summary>
    /// Where the sample WSDL, the sample class library and the site lie.
    /// </summary>
    static class Sample
    {
        /// <summary>
        /// Root is the first folder upward from the test output folder that contains BackEnd.slnx.
        /// </summary>
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        public static readonly string Wsdl = Path.Combine(Root, "tests", "Calc.wsdl");
        public static readonly string Library = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleLibrary.dll");

        public static string NewFolder()
        {
            // A folder named by a new GUID differs on each call; the trailing separator lets
            // callers append file names directly.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            return folder;
        }

        static string FindRoot(string folder)
        {
            // Each call strips the trailing separator and moves up one folder.
            return File.Exists(Path.Combine(folder, "BackEnd.slnx")) ? folder : FindRoot(Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar)));
        }
    }
}
