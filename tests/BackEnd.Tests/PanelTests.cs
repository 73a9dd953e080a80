/*
 * Loads data for each WSDL edit panel through UserControlManager and checks the ModelData
 * singleton that the panel fills. InitData names the factory by appending Factory to the panel
 * name. It passes the element name and, for operations, the name of the port type or binding that
 * holds it. Each check reads the singleton after the call, so it sees what the last InitData
 * wrote. The one-way test parses its own edited copy of the WSDL instead of the shared one.
 */
using System.IO;
using ModelData;
using UCManager;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Each edit panel, made by its factory through UserControlManager, fills its ModelData singleton.
    /// </summary>
    public class PanelTests
    {
        /// <summary>
        /// Parsed once and used by every test here except the one-way test.
        /// </summary>
        static readonly System.Web.Services.Description.ServiceDescription Wsdl = System.Web.Services.Description.ServiceDescription.Read(Sample.Wsdl);

        static void InitData(string panel, string name, string parentName)
        {
            new UserControlManager(panel + "Factory").UCInitDataManager(Wsdl, name, parentName);
        }

        [Fact]
        public void DefinitionWithoutANameIsNamedAfterTheFirstService()
        {
            InitData("EditUCDefinition", "Calc", "");

            Definition definition = Definition.DefinitionInstance;
            Assert.Equal("Calc", definition.Name);
            Assert.Equal("http://example.org/calc", definition.TargetNamespace);
            // Prefix and PrefixNamespace are parallel lists: a prefix's namespace sits at the same
            // index as the prefix.
            int soap = definition.Prefix.IndexOf("soap");
            Assert.Equal("http://schemas.xmlsoap.org/wsdl/soap/", definition.PrefixNamespace[soap]);
        }

        [Fact]
        public void MessagePartsAreGivenByElementOrByType()
        {
            // The SOAP input message has one part, parameters, given by the element Add.
            InitData("EditUCMessage", "AddSoapIn", "");
            Assert.Equal(new object[] { "parameters" }, Message.MessageInstance.PartName.ToArray());
            Assert.Equal(new object[] { "Add" }, Message.MessageInstance.PartElement.ToArray());

            // The HTTP GET input message has one part per argument, each given by the type string
            // rather than an element, and it carries documentation.
            InitData("EditUCMessage", "AddHttpGetIn", "");
            Assert.Equal("Two numbers", Message.MessageInstance.Documentation);
            Assert.Equal(new object[] { "a", "b" }, Message.MessageInstance.PartName.ToArray());
            Assert.Equal(new object[] { "string", "string" }, Message.MessageInstance.PartElement.ToArray());
        }

        [Fact]
        public void PortTypeListsItsOperations()
        {
            InitData("EditUCPortType", "CalcSoap", "");

            Assert.Equal("CalcSoap", PortType.PortTypeInstance.Name);
            Assert.Equal(new object[] { "Add" }, PortType.PortTypeInstance.OperationName.ToArray());
            Assert.Equal(new object[] { "Adds two numbers" }, PortType.PortTypeInstance.OperationDoc.ToArray());
        }

        [Fact]
        public void PortTypeOperationIsFoundUnderItsPortType()
        {
            // Add exists under several port types; the parent name picks the one under
            // CalcHttpGet, whose messages differ from the SOAP ones.
            InitData("EditUCPortTypeOperation", "Add", "CalcHttpGet");

            Assert.Equal("AddHttpGetIn", PortTypeOperation.PortTypeOperationInstance.InputMessage);
            Assert.Equal("AddHttpGetOut", PortTypeOperation.PortTypeOperationInstance.OutputMessage);
        }

        [Fact]
        public void OneWayOperationsHaveNoOutput()
        {
            // Removing both the port type output and the binding output makes Add one-way in both
            // places.
            string oneWay = File.ReadAllText(Sample.Wsdl).Replace("<wsdl:output message=\"tns:AddSoapOut\" />", "")
                .Replace("<wsdl:output><soap:body use=\"literal\" /></wsdl:output>", "");
            System.Web.Services.Description.ServiceDescription wsdl = System.Web.Services.Description.ServiceDescription.Read(new StringReader(oneWay));

            new UserControlManager("EditUCPortTypeOperationFactory").UCInitDataManager(wsdl, "Add", "CalcSoap");
            Assert.Equal("AddSoapIn", PortTypeOperation.PortTypeOperationInstance.InputMessage);
            // A missing output is reported as an empty string, not null, in both the port type
            // operation and the binding operation.
            Assert.Equal("", PortTypeOperation.PortTypeOperationInstance.OutputMessage);

            new UserControlManager("EditUCBindingOperationFactory").UCInitDataManager(wsdl, "Add", "CalcSoap");
            Assert.EndsWith("Use:Literal", BindingOperation.BindingOperationInstance.Input);
            Assert.Equal("", BindingOperation.BindingOperationInstance.Output);
        }

        [Fact]
        public void BindingIsReadAsSoapOrHttp()
        {
            InitData("EditUCBinding", "CalcSoap", "");
            Assert.Equal("CalcSoap", Binding.BindingInstance.PortType);
            Assert.Equal("Document", Binding.BindingInstance.Style);
            Assert.Equal("http://schemas.xmlsoap.org/soap/http", Binding.BindingInstance.Transport);
            Assert.Equal("", Binding.BindingInstance.Verb);
            Assert.Equal(new object[] { "Add" }, Binding.BindingInstance.BindingOpName.ToArray());

            InitData("EditUCBinding", "CalcHttpGet", "");
            // An HTTP binding has a verb but no style or transport; the SOAP binding above has the
            // reverse.
            Assert.Equal("GET", Binding.BindingInstance.Verb);
            Assert.Equal("", Binding.BindingInstance.Style);
            Assert.Equal("", Binding.BindingInstance.Transport);
        }

        [Fact]
        public void BindingOperationIsReadAsSoapOrHttpUnderItsBinding()
        {
            // Taken once, before both calls, and checked after each of them. This shows the panel
            // refills the same instance rather than replacing it.
            BindingOperation operation = BindingOperation.BindingOperationInstance;

            InitData("EditUCBindingOperation", "Add", "CalcSoap");
            Assert.Equal("http://example.org/calc/Add", operation.SoapAction);
            Assert.Equal("Document", operation.Style);
            Assert.Equal("", operation.Location);
            Assert.EndsWith("Use:Literal", operation.Input);
            Assert.EndsWith("Use:Literal", operation.Output);

            InitData("EditUCBindingOperation", "Add", "CalcHttpGet");
            Assert.Equal("/Add", operation.Location);
            Assert.Equal("", operation.SoapAction);
            Assert.Equal("", operation.Style);
            // For HTTP the input is the full type name of the url-encoded binding extension; for
            // SOAP it ends in the use.
            Assert.Equal(typeof(System.Web.Services.Description.HttpUrlEncodedBinding).FullName, operation.Input);
            Assert.EndsWith("Part:Body", operation.Output);
        }

        [Fact]
        public void ServiceListsItsSoapAndHttpPortAddresses()
        {
            InitData("EditUCService", "Calc", "");

            Assert.Equal("A calculator", Service.ServiceInstance.Documentation);
            // Ports come in WSDL order, and each binding and its address share an index.
            Assert.Equal(new object[] { "CalcSoap", "CalcHttpGet" }, Service.ServiceInstance.PortBinding.ToArray());
            Assert.Equal(new object[] { "http://localhost/Calc.asmx", "http://localhost/Calc.asmx/get" }, Service.ServiceInstance.PortAddress.ToArray());
        }

        [Fact]
        public void SchemaShowsTheFirstSchema()
        {
            // The expected values are those of the sample's first schema.
            InitData("EditUCSchema", "schema", "");

            Assert.Equal("Qualified", Schema.SchemaInstance.ElementFormDefault);
            Assert.Equal("None", Schema.SchemaInstance.AttributeFormDefault);
            Assert.Equal("http://example.org/calc", Schema.SchemaInstance.TargetNamespace);
        }

        [Fact]
        public void SchemaElementHasANamedTypeOrAnInlineComplexType()
        {
            // As with the binding operation, one captured instance is refilled by both calls.
            SchemaElement element = SchemaElement.SchemaElementInstance;

            InitData("EditUCSchemaElement", "Add", "");
            Assert.Equal("complexType", element.Type);
            Assert.Equal(new object[] { "a", "b" }, element.ElementName.ToArray());
            Assert.Equal(new object[] { "int", "int" }, element.ElementType.ToArray());
            Assert.Equal(new object[] { "1", "1" }, element.ElementMaxOccurs.ToArray());

            // An element given by a named type, int here, gets that type and its nillable flag,
            // and no child element rows.
            InitData("EditUCSchemaElement", "int", "");
            Assert.Equal("int", element.Type);
            Assert.True(element.Nillable);
            Assert.Empty(element.ElementName);
        }
    }
}
