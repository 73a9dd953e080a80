/*
 * Runs WSDL.exe from outPath on a WSDL file to write a C# client proxy into outPath. It then
 * reports the file it expects that run to have produced, or an empty string when the tool fails or
 * times out.
 */
namespace ConcreateGenerator
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using IGeneratorStrategy;

    public class ClientWsdlCodeGenerator : ICodeGenStrategy
    {
        private string wsdlPath;

        public ClientWsdlCodeGenerator()
        {
        }

        public ClientWsdlCodeGenerator(string path)
        {
            this.wsdlPath = path;
        }

        public void GenerateCode(string outPath, out string fullPath)
        {
            try
            {
                // Embedded quotes are removed and the whole path is quoted, so a path with spaces
                // stays one argument; a null path becomes an empty quoted argument.
                string quotedWsdlPath = "\"" + (this.wsdlPath ?? string.Empty).Replace("\"", string.Empty) + "\"";

                // The trailing separator is trimmed from the /out folder because a backslash right
                // before the closing quote would escape that quote on the Windows command line;
                // the run gets 10 seconds.
                if (this.Run(outPath + "WSDL.exe", "/language:cs /out:\"" + outPath.TrimEnd(Path.DirectorySeparatorChar) + "\" " + quotedWsdlPath, 10))
                {
                    fullPath = outPath + this.wsdlPath.Substring(this.wsdlPath.LastIndexOf(Path.DirectorySeparatorChar)).Replace(".wsdl", ".cs");
                }
                else
                {
                    fullPath = string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        private bool Run(string exeName, string argsLine, int timeoutSeconds)
        {
            bool isSuccessful = false;

            try
            {
                using (Process myProcess = new Process())
                {
                    myProcess.StartInfo.FileName = exeName;
                    myProcess.StartInfo.Arguments = argsLine;
                    myProcess.StartInfo.UseShellExecute = false;
                    myProcess.StartInfo.CreateNoWindow = true;
                    myProcess.StartInfo.RedirectStandardOutput = true;
                    myProcess.Start();

                    // Succeeds only when it exits in time with exit code 0; one still running is stopped
                    isSuccessful = myProcess.WaitForExit(timeoutSeconds * 1000) && myProcess.ExitCode == 0;// milliseconds
                    if (!myProcess.HasExited)
                        myProcess.Kill();

                    return isSuccessful;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("An error occurred running " + exeName + ".", ex);
            }
        }
    }
}
