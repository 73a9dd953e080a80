/*
 * Starts the built web site once for the SiteTests class and checks pages fetched from
 * Default.aspx. SiteFixture starts the site, waits until it answers, and stops it when disposed.
 * The tests send query strings that choose a generator or an edit panel. They then look for
 * fragments in the returned HTML or in the files the site wrote.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Starts the built site with start.sh on port 8181, with the sample class library in its bin/, and stops it after.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        public static readonly string Web = Path.Combine(Sample.Root, "Web") + Path.DirectorySeparatorChar;
        readonly Process site;

        public SiteFixture()
        {
            File.Copy(Sample.Library, Web + "bin/SampleLibrary.dll", true);
            // setsid starts start.sh in a new process group, so Dispose can signal the whole group
            // through its negative id.
            ProcessStartInfo start = new ProcessStartInfo("setsid", Path.Combine(Sample.Root, "start.sh") + " --no-build");
            start.UseShellExecute = false;
            start.EnvironmentVariables["PORT"] = "8181";
            site = Process.Start(start);
            // Polls once a second until the site answers. Once tries reaches 60 the filter fails
            // and the WebException escapes, so the fixture gives up after 61 attempts.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    Get("");
                    return;
                }
                catch (WebException) when (tries < 60)
                {
                    Thread.Sleep(1000);
                }
            }
        }

        public string Get(string query)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadString("http://127.0.0.1:8181/Default.aspx?" + query);
            }
        }

        public void Dispose()
        {
            // kill -TERM with a negative id signals the whole process group that setsid started.
            // WaitForExit waits only for kill itself.
            Process.Start("kill", "-TERM -- -" + site.Id).WaitForExit();
        }
    }

    public class SiteTests : IClassFixture<SiteFixture>
    {
        readonly SiteFixture site;

        public SiteTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void ClientDllWritesAProxyOfTheWrappedMethodsAndRemovesItsWrapper()
        {
            string output = SiteFixture.Web + "ClientCodeOutput/";
            // Deleting any earlier output keeps a file left from a previous run from passing the
            // checks.
            File.Delete(output + "SampleLibrary.cs");

            string page = site.Get("type=ClientDll&path=" + Uri.EscapeDataString(SiteFixture.Web + "bin/SampleLibrary.dll"));

            // The page lists the path of the proxy file it wrote.
            Assert.Contains("<p>" + output + "SampleLibrary.cs</p>", page);
            string code = File.ReadAllText(output + "SampleLibrary.cs");
            Assert.Contains("class WrappedCalculator : System.Web.Services.Protocols.SoapHttpClientProtocol", code);
            Assert.Contains("int WrappedAdd(int a, int b)", code);
            Assert.Contains("double WrappedAdd(double a, double b)", code);
            // The server wrapper that was built to produce the proxy must be gone after the
            // request: its source, its asmx and its compiled dll.
            Assert.False(File.Exists(output + "SampleLibrary.asmx.cs"));
            Assert.False(File.Exists(output + "SampleLibrary.asmx"));
            Assert.False(File.Exists(SiteFixture.Web + "bin/SampleLibrary.asmx.cs.dll"));
        }

        [Theory]
        [InlineData("EditUCDefinition", "", "", "<td>tns</td><td>http://example.org/calc</td>")]
        [InlineData("EditUCMessage", "AddHttpGetIn", "", "<td>b</td><td>string</td>")]
        [InlineData("EditUCPortType", "CalcSoap", "", "<td>Add</td><td>Adds two numbers</td>")]
        [InlineData("EditUCPortTypeOperation", "Add", "CalcSoap", "<p>OutputMessage: AddSoapOut</p>")]
        [InlineData("EditUCBinding", "CalcHttpGet", "", "<p>Verb: GET</p>")]
        [InlineData("EditUCBindingOperation", "Add", "CalcHttpGet", "<p>Location: /Add</p>")]
        [InlineData("EditUCService", "Calc", "", "<td>CalcSoap</td><td>CalcSoap</td><td>http://localhost/Calc.asmx</td>")]
        [InlineData("EditUCSchema", "", "", "<p>ElementFormDefault: Qualified</p>")]
        [InlineData("EditUCSchemaElement", "Add", "", "<td>a</td><td>int</td><td>1</td><td>1</td>")]
        public void EachViewShowsItsPanelsValues(string panel, string name, string parent, string shown)
        {
            // An empty name or parent is still sent, as an empty query parameter.
            string page = site.Get("panel=" + panel + "&wsdl=" + Uri.EscapeDataString(Sample.Wsdl) + "&name=" + name + "&parent=" + parent);

            Assert.Contains(shown, page);
        }

        [Fact]
        public void WithNoQueryTheHtmlFragmentShows()
        {
            // With no query the page shows its introductory fragment instead of running a
            // generator or panel.
            Assert.Contains("<p>Open a WSDL file and pick one of its elements", site.Get(""));
        }
    }
}
