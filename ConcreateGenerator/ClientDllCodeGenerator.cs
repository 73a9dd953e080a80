/*
 * Turns a class library into a C# client proxy. First ServerDllCodeGenerator writes a WebService
 * wrapper source for the library. That source is compiled into a dll in the site's bin folder, an
 * .asmx page pointing at it is written, and WSDL.exe is run against that page's ?wsdl URL on the
 * current request's host. Each step reads the path the previous one produced, and WSDL.exe can
 * only describe the service while the dll and page exist. Every temporary file is recorded in
 * deletedFileList and removed in the finally block, whether or not the proxy was produced.
 */
namespace ConcreateGenerator
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Web;
    using Microsoft.CSharp;
    using IGeneratorStrategy;

    public class ClientDllCodeGenerator : ICodeGenStrategy
    {
        /// <summary>
        /// Writes the wrapper source and exposes the loaded assembly, whose first exported type
        /// names the class the .asmx page serves.
        /// </summary>
        private ServerDllCodeGenerator baseCodeGenerator;
        private string dllPath;
        /// <summary>
        /// Paths of intermediate files, added as each one is created, so DeleteTempFile removes the
        /// ones made so far, even after a failure midway.
        /// </summary>
        private List<string> deletedFileList;

        /// <summary>
        /// Leaves every field null, so GenerateCode needs an instance built with the path
        /// constructor.
        /// </summary>
        public ClientDllCodeGenerator()
        {
        }

        /// <summary>
        /// path is the library to wrap; ServerDllCodeGenerator loads it at once, so a bad path
        /// fails here rather than in GenerateCode.
        /// </summary>
        public ClientDllCodeGenerator(string path)
        {
            this.dllPath = path;
            this.baseCodeGenerator = new ServerDllCodeGenerator(path);
            this.deletedFileList = new List<string>();
        }

        public void GenerateCode(string outPath, out string fullPath)
        {
            try
            {
                this.GenerateCsCode(outPath, out fullPath);

                this.CompileAsmxToDll(fullPath);

                this.CreateAsmxFile(fullPath);

                // Fetch the WSDL
                StringBuilder sb = new StringBuilder();
                sb.Append("/language:cs /out:\"");
                sb.Append(outPath);
                // Example: a fullPath ending in Foo.asmx.cs gives /out:"<outPath>Foo.cs", so
                // outPath must end with a directory separator.
                sb.Append(fullPath.Substring(fullPath.LastIndexOf(Path.DirectorySeparatorChar) + 1).Replace("asmx.cs", "cs"));
                sb.Append("\" http://");
                // The URL is built from the current HTTP request, so this needs a live
                // HttpContext, and the page must be reachable at that host and port.
                sb.Append(HttpContext.Current.Request.Url.Host);
                sb.Append(":");
                sb.Append(HttpContext.Current.Request.Url.Port);
                sb.Append(HttpContext.Current.Request.ApplicationPath);
                sb.Append("/");
                sb.Append("ClientCodeOutput/");

                // TrimEnd strips any trailing '.', 'c' and 's' characters and stops at the x of
                // asmx, so Foo.asmx.cs becomes Foo.asmx and the URL ends in
                // ClientCodeOutput/Foo.asmx?wsdl.
                sb.Append(fullPath.Substring(fullPath.LastIndexOf(Path.DirectorySeparatorChar) + 1).TrimEnd('.', 'c', 's'));
                sb.Append("?wsdl");

                // WSDL.exe is expected inside outPath itself, and the run is given 20 seconds.
                if (this.Run(outPath + "WSDL.exe", sb.ToString(), 20))
                {
                    // On success fullPath moves from the wrapper source, which is about to be
                    // deleted, to the proxy file, e.g. <outPath>Foo.cs.
                    fullPath = outPath + fullPath.Substring(fullPath.LastIndexOf(Path.DirectorySeparatorChar) + 1).Replace("asmx.cs", "cs");
                }
                else
                {
                    // A failed or timed-out WSDL.exe run yields an empty path rather than an
                    // exception.
                    fullPath = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception carrying only the message of whichever step
                // failed.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs only after WSDL.exe has finished, since it removes the source, dll and page
                // the service needs while it is being described.
                this.DeleteTempFile();
            }
        }

        private void GenerateCsCode(string outPath, out string fullPath)
        {
            this.baseCodeGenerator.GenerateCode(outPath, out fullPath);

            // Registered before compiling, so the source is removed even when compilation throws.
            this.deletedFileList.Add(fullPath);
        }

        private void CompileAsmxToDll(string fullPath)
        {
            StringBuilder sb = new StringBuilder();
            // Drops the 16 characters before the last separator, the length of the
            // ClientCodeOutput folder name, to reach the application root:
            // C:\site\ClientCodeOutput\Foo.asmx.cs gives C:\site\, and the output becomes
            // C:\site\bin\Foo.asmx.cs.dll.
            sb.Append(fullPath.Substring(0, fullPath.LastIndexOf(Path.DirectorySeparatorChar) - 16));
            sb.Append("bin" + Path.DirectorySeparatorChar);
            sb.Append(fullPath.Substring(fullPath.LastIndexOf(Path.DirectorySeparatorChar) + 1));
            sb.Append(".dll");

            string outputDllName = sb.ToString();

            CompilerParameters cpt = new CompilerParameters();
            cpt.GenerateExecutable = false;
            cpt.OutputAssembly = outputDllName;
            // The wrapper code uses the library's types, so the library itself must be referenced.
            cpt.ReferencedAssemblies.Add(this.dllPath);
            cpt.ReferencedAssemblies.Add("System.dll");
            cpt.ReferencedAssemblies.Add("System.Data.dll");
            cpt.ReferencedAssemblies.Add("System.Xml.dll");
            cpt.ReferencedAssemblies.Add("System.Web.dll");
            cpt.ReferencedAssemblies.Add("System.Web.Services.dll");
            cpt.GenerateInMemory = false;

            ICodeCompiler codeCompiler = new CSharpCodeProvider().CreateCompiler();
            // CompilerResults.Errors also lists warnings, so any reported entry ends in the
            // exception below, and no dll is registered for deletion.
            CompilerResults compilerResults = codeCompiler.CompileAssemblyFromFile(cpt, fullPath);

            // delete the compiled dll
            if (compilerResults.Errors.Count == 0)
                this.deletedFileList.Add(outputDllName);
            else
                throw new Exception("Compile the Asmx Failed when generating the ClientDelegateCode");
        }

        private void CreateAsmxFile(string fullPath)
        {
            // The page path is the code-behind path without its trailing .cs, e.g. Foo.asmx next
            // to Foo.asmx.cs.
            string fileName = fullPath.TrimEnd('.', 'c', 's');

            // Only the first exported type's wrapper becomes the service class;
            // ServerDllCodeGenerator names every wrapper Wrapped plus the type name.
            string className = "Wrapped" + this.baseCodeGenerator.Asm.GetExportedTypes()[0].Name;

            try
            {
                using (StreamWriter sw = new StreamWriter(fileName, false))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("<%@ WebService Language=\"C#\" Codebehind=\"");
                    sb.Append(fullPath.Substring(fullPath.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                    // This namespace must match the one ServerDllCodeGenerator generates, so the
                    // class can be found in the compiled dll.
                    sb.Append("\" Class=\"GeneratedServerSideCode.");
                    sb.Append(className);
                    sb.Append("\" %>");

                    sw.Write(sb.ToString());
                    sw.Close();

                    // delete the asmx file
                    this.deletedFileList.Add(fileName);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Runs the tool hidden and without the shell, and reports whether it exited with code 0
        /// within timeoutSeconds.
        /// </summary>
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
                // Start failures, such as a missing executable, are wrapped with the tool's name
                // and keep the original as the inner exception.
                throw new Exception("An error occurred running " + exeName + ".", ex);
            }
        }

        // Delete Temporary Files
        private void DeleteTempFile()
        {
            // File.Delete does nothing for a path that does not exist, so an entry whose file is
            // already gone does not stop the loop.
            foreach (string file2Delete in this.deletedFileList)
                File.Delete(file2Delete);
        }
    }
}
