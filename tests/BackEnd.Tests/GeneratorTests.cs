using System;
using System.IO;
using GenStrategyManager;
using Xunit;

namespace BackEnd.Tests
{
    public class GeneratorTests
    {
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

            Assert.Equal(outFolder + "Calc.asmx.cs", fullPath);
            string code = File.ReadAllText(fullPath);
            Assert.Contains("public class Calc : System.Web.Services.WebService", code);
            Assert.Contains("[WebService(Namespace=\"http://example.org/calc\")]", code);
            Assert.Contains("[WebMethod()]", code);
            Assert.Contains("int Add(int a, int b)", code);
        }

        [Fact]
        public void ServerDllWrapsEachExportedTypeAndItsConstructorWithParameters()
        {
            string outFolder = Sample.NewFolder();
            string fullPath = Generate("ServerDll", Sample.Library, outFolder);

            Assert.Equal(outFolder + "SampleLibrary.asmx.cs", fullPath);
            string code = File.ReadAllText(fullPath);
            Assert.Contains("public class WrappedCalculator : System.Web.Services.WebService", code);
            Assert.Contains("MessageName=\"WrapperConstuctorWith1Param\"", code);
            Assert.Contains("void CreateServiceWrapper(int offset)", code);
            Assert.Contains("int WrappedAdd(int a, int b)", code);
            Assert.Contains("return _Calculator.Add(a, b);", code);
        }

        [Fact]
        public void ClientWsdlWritesAProxyThroughWsdlExe()
        {
            string outFolder = Sample.NewFolder();
            File.Copy(Path.Combine(Sample.Root, "stubs", "WSDL.exe"), outFolder + "WSDL.exe");

            string fullPath = Generate("ClientWsdl", Sample.Wsdl, outFolder);

            Assert.Equal(outFolder + "Calc.cs", Path.GetFullPath(fullPath));
            string code = File.ReadAllText(fullPath);
            Assert.Contains("class Calc : System.Web.Services.Protocols.SoapHttpClientProtocol", code);
            Assert.Contains("int Add(int a, int b)", code);
        }

        [Fact]
        public void ServerWsdlRefusesAServiceNameThatIsNoFileName()
        {
            string wsdl = Sample.NewFolder() + "Bad.wsdl";
            File.WriteAllText(wsdl, File.ReadAllText(Sample.Wsdl).Replace("service name=\"Calc\"", "service name=\"a/b\""));

            Exception e = Assert.Throws<Exception>(() => Generate("ServerWsdl", wsdl, Sample.NewFolder()));
            Assert.Equal("The service name is not a valid file name.", e.Message);
        }
    }
}
