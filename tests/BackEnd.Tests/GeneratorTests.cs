/*
 * Runs each code generator through GeneratorStrategyManager on the sample WSDL or the sample class
 * library and checks the file it writes. Each test gets a fresh temporary output folder from
 * Sample.NewFolder, passes a strategy name and an input path to Generate, then reads the file at
 * the path it returns. The DLL test also compiles the generated wrapper and calls it by
 * reflection. The client test runs a stub WSDL.exe copied next to the output.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Text.RegularExpressions;
using GenStrategyManager;
using Xunit;

namespace BackEnd.Tests
{
    public class GeneratorTests
    {
        /// <summary>
        /// Builds a new manager from the strategy name and input path for each call, and returns
        /// the path that GenerateCodeManager reports through its out parameter.
        /// </summary>
        static string Generate(string type, string path, string outFolder)
        {
            string fullPath;
            new GeneratorStrategyManager(type, path).GenerateCodeManager(outFolder, out fullPath);
            return fullPath;
        }

        [Fact]
        public void ServerWsdlWritesAWebServiceForTheFirstServiceAndPortType()
        {
            string outFolder = Sample.NewFolder();
            string fullPath = Generate("ServerWsdl", Sample.Wsdl, outFolder);

            // The file is named after the service and written directly into the given folder,
            // which ends in a separator.
            Assert.Equal(outFolder + "Calc.asmx.cs", fullPath);
            string code = File.ReadAllText(fullPath);
            Assert.Contains("public class Calc : System.Web.Services.WebService", code);
            Assert.Contains("[WebService(Namespace=\"http://example.org/calc\")]", code);
            Assert.Contains("[WebMethod()]", code);
            Assert.Contains("int Add(int a, int b)", code);
        }

        [Fact]
        public void ServerWsdlReadsElementsOfNamedTopLevelTypes()
        {
            string wsdl = Sample.NewFolder() + "Calc.wsdl";
            // Rewrites each inline element complex type as a named top-level type. For example,
            // element Add becomes complexType AddType plus an element typed tns:AddType, so the
            // generator must follow the type reference to find a and b.
            File.WriteAllText(wsdl, Regex.Replace(File.ReadAllText(Sample.Wsdl), "<s:element name=\"(\\w+)\">\\s*<s:complexType>(.*?)</s:complexType>\\s*</s:element>",
                "<s:complexType name=\"$1Type\">$2</s:complexType><s:element name=\"$1\" type=\"tns:$1Type\" />", RegexOptions.Singleline));

            Assert.Contains("int Add(int a, int b)", File.ReadAllText(Generate("ServerWsdl", wsdl, Sample.NewFolder())));
        }

        [Fact]
        public void ServerDllWrapsEachExportedTypeAndItsConstructorWithParameters()
        {
            string outFolder = Sample.NewFolder();
            string fullPath = Generate("ServerDll", Sample.Library, outFolder);

            Assert.Equal(outFolder + "SampleLibrary.asmx.cs", fullPath);
            string code = File.ReadAllText(fullPath);
            Assert.Contains("public class WrappedCalculator : System.Web.Services.WebService", code);
            // The constructor with one parameter is exposed as a web method whose message name
            // carries its parameter count.
            Assert.Contains("MessageName=\"WrapperConstuctorWith1Param\"", code);
            Assert.Contains("void CreateServiceWrapper(int offset)", code);
            Assert.Contains("int WrappedAdd(int a, int b)", code);
            Assert.Contains("return _Calculator.Add(a, b);", code);

            // The wrapper compiles, and what CreateServiceWrapper made serves the next request
            CompilerParameters parameters = new CompilerParameters(new[] { "System.dll", "System.Data.dll", "System.Web.dll", "System.Web.Services.dll", Sample.Library });
            CompilerResults results = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromFile(parameters, fullPath);
            Assert.Empty(results.Errors);
            Type wrapper = results.CompiledAssembly.GetType("GeneratedServerSideCode.WrappedCalculator");
            // CreateServiceWrapper and WrappedAdd run on two different instances. The result 13 (1
            // + 2 + offset 10) therefore shows that the calculator built with offset 10 outlives
            // the instance that built it.
            wrapper.GetMethod("CreateServiceWrapper").Invoke(Activator.CreateInstance(wrapper), new object[] { 10 });
            Assert.Equal(13, wrapper.GetMethod("WrappedAdd", new[] { typeof(int), typeof(int) }).Invoke(Activator.CreateInstance(wrapper), new object[] { 1, 2 }));
        }

        [Fact]
        public void ClientWsdlWritesAProxyThroughWsdlExe()
        {
            // A folder name containing a space checks that the paths reach WSDL.exe intact.
            string outFolder = Sample.NewFolder() + "with space" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(outFolder);
            File.Copy(Path.Combine(Sample.Root, "stubs", "WSDL.exe"), outFolder + "WSDL.exe");

            string fullPath = Generate("ClientWsdl", Sample.Wsdl, outFolder);

            // GetFullPath lets the returned path match even when it is written in a different but
            // equal form.
            Assert.Equal(outFolder + "Calc.cs", Path.GetFullPath(fullPath));
            string code = File.ReadAllText(fullPath);
            Assert.Contains("class Calc : System.Web.Services.Protocols.SoapHttpClientProtocol", code);
            Assert.Contains("int Add(int a, int b)", code);

            // WSDL.exe fails on a WSDL file that is not there
            Assert.Equal(string.Empty, Generate("ClientWsdl", outFolder + "Missing.wsdl", outFolder));
        }

        [Fact]
        public void ServerWsdlRefusesAServiceNameThatIsNoFileName()
        {
            string wsdl = Sample.NewFolder() + "Bad.wsdl";
            File.WriteAllText(wsdl, File.ReadAllText(Sample.Wsdl).Replace("service name=\"Calc\"", "service name=\"a/b\""));

            // Assert.Throws passes only for exactly System.Exception, not a subclass, so both the
            // type and the message are fixed.
            Exception e = Assert.Throws<Exception>(() => Generate("ServerWsdl", wsdl, Sample.NewFolder()));
            Assert.Equal("The service name is not a valid file name.", e.Message);
        }
    }
}
