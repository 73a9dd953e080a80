/*
 * Reads a WSDL document and writes, through CodeDOM, a C# WebService skeleton: one public class
 * named after the first service, with an empty WebMethod for each operation of the first port
 * type. Parameters and return types come from the first embedded schema. Each message's first part
 * points to an element, and the sequence inside that element's complex type is read. The
 * constructor parses the file, so GenerateCode only formats what was already read.
 */
namespace ConcreateGenerator
{
    using System;
    using System.CodeDom;
    using System.CodeDom.Compiler;
    using System.IO;
    using System.Reflection;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Xml;
    using System.Xml.Schema;
    using Microsoft.CSharp;
    using IGeneratorStrategy;

    public class ServerWsdlCodeGenerator : ICodeGenStrategy
    {
        /// <summary>
        /// Used only while the constructor reads the document, and closed right after.
        /// </summary>
        private XmlTextReader reader;
        private ServiceDescription wsdl;

        public ServerWsdlCodeGenerator()
        {
        }

        public ServerWsdlCodeGenerator(string path)
        {
            // Read the WSDL File
            this.reader = new XmlTextReader(path);
            // Parsing happens here, so a missing or malformed file fails at construction.
            this.wsdl = ServiceDescription.Read(this.reader);
            this.reader.Close();
        }

        public void GenerateCode(string outPath, out string fullPath)
        {
            try
            {
                CSharpCodeProvider codeProvider = new CSharpCodeProvider();
                ICodeGenerator generator = codeProvider.CreateGenerator();

                // Make up the file name
                string fileName = this.wsdl.Services[0].Name;
                // The first service's name becomes both the file name and the class name, so it is
                // checked for file-name characters; a service Calc gives <outPath>Calc.asmx.cs.
                if (string.IsNullOrEmpty(fileName) || fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    throw new Exception("The service name is not a valid file name.");
                }

                fullPath = outPath + fileName + ".asmx.cs";

                // Generate the code
                using (StreamWriter outFile = new StreamWriter(fullPath, false))
                {
                    CodeCompileUnit ccUnit = this.genCCUnit();
                    generator.GenerateCodeFromCompileUnit(ccUnit, outFile, new CodeGeneratorOptions());
                }
            }
            catch (Exception ex)
            {
                // Only the message of any failure reaches the caller.
                throw new Exception(ex.Message);
            }
        }

        private CodeCompileUnit genCCUnit()
        {
            CodeCompileUnit ccUnit = new CodeCompileUnit();

            CodeNamespace ns = this.genNamespace();

            CodeTypeDeclaration codeType = this.genCodeType();

            ns.Types.Add(codeType);

            ccUnit.Namespaces.Add(ns);

            return ccUnit;
        }

        private CodeNamespace genNamespace()
        {
            CodeNamespace ns = new CodeNamespace("GeneratedServerSideCode");
            ns.Imports.Add(new CodeNamespaceImport("System"));
            ns.Imports.Add(new CodeNamespaceImport("System.Collections"));
            ns.Imports.Add(new CodeNamespaceImport("System.ComponentModel"));
            ns.Imports.Add(new CodeNamespaceImport("System.Data"));
            ns.Imports.Add(new CodeNamespaceImport("System.Diagnostics"));
            ns.Imports.Add(new CodeNamespaceImport("System.Web"));
            ns.Imports.Add(new CodeNamespaceImport("System.Web.Services"));
            return ns;
        }

        private CodeTypeDeclaration genCodeType()
        {
            CodeTypeDeclaration codeType = new CodeTypeDeclaration();

            //set all the propertiesMethods of the codetype here
            codeType.BaseTypes.Add("System.Web.Services.WebService");

            // The same name GenerateCode used for the file.
            codeType.Name = this.wsdl.Services[0].Name;
            codeType.IsClass = true;
            codeType.TypeAttributes = TypeAttributes.Public;

            // The service namespace is the WSDL's target namespace, so the generated service keeps
            // the described one.
            codeType.CustomAttributes.Add(new CodeAttributeDeclaration("WebService", new CodeAttributeArgument("Namespace", new CodePrimitiveExpression(this.wsdl.TargetNamespace))));

            CodeConstructor ctType = new CodeConstructor();

            ctType.Statements.Add(new CodeMethodInvokeExpression(new CodeThisReferenceExpression(), "InitializeComponent"));

            ctType.Attributes = MemberAttributes.Public;

            codeType.Members.Add(ctType);

            // Create Init Methods
            CodeMemberMethod initMethod = new CodeMemberMethod();
            // Generated with an empty body; the constructor above calls it.
            initMethod.Name = "InitializeComponent";
            initMethod.ReturnType = new CodeTypeReference(typeof(void));
            codeType.Members.Add(initMethod);

            // Traverse the WSDL Schema
            XmlSchemaSet schemaSet = new XmlSchemaSet();
            // Only the first schema of the types section is used, and Compile fills in
            // ElementSchemaType, which the parameter and return lookups below rely on.
            schemaSet.Add(this.wsdl.Types.Schemas[0]);
            schemaSet.Compile();

            XmlSchema schema = null;

            // Keeps the last schema the set returns, which with a single schema is the one just
            // added.
            foreach (XmlSchema s in schemaSet.Schemas())
            {
                schema = s;
            }

            // Only the first port type's operations become methods.
            foreach (Operation o in this.wsdl.PortTypes[0].Operations)
            {
                CodeMemberMethod cmm = new CodeMemberMethod();

                // Set Function Name
                cmm.Name = o.Name;

                cmm.Attributes = MemberAttributes.Public;

                // Every operation is exposed as a plain WebMethod with no MessageName.
                cmm.CustomAttributes.Add(new CodeAttributeDeclaration("WebMethod"));

                // Parameters
                if (o.Messages.Input != null)
                {
                    // Traverse WSDL schema to get parameters
                    string inputMsgName = o.Messages.Input.Message.Name;
                    // The input message is looked up by name; its first part names a top-level
                    // element whose complex type's sequence lists the parameters.
                    string inputTypeName = this.wsdl.Messages[inputMsgName].Parts[0].Element.Name;

                    foreach (XmlSchemaObject obj in schema.Items)
                    {
                        XmlSchemaElement element = obj as XmlSchemaElement;

                        // Elements are matched by local name only, and the loop stops at the first
                        // match; an element without a complex type holding a sequence adds no
                        // parameters.
                        if (element != null && element.Name == inputTypeName)
                        {
                            if (element.ElementSchemaType is XmlSchemaComplexType)
                            {
                                XmlSchemaComplexType type = (XmlSchemaComplexType)element.ElementSchemaType;
                                if (type.Particle is XmlSchemaSequence)
                                {
                                    XmlSchemaSequence sequence = (XmlSchemaSequence)type.Particle;
                                    foreach (XmlSchemaObject paraObj in sequence.Items)
                                    {
                                        // Every sequence item is cast to an element, so any other
                                        // kind of particle in the sequence throws
                                        // InvalidCastException.
                                        XmlSchemaElement paraElement = (XmlSchemaElement)paraObj;
                                        string paramName = paraElement.Name;

                                        // A simple type maps to its CLR type, e.g. xs:int to
                                        // System.Int32; a complex type is referenced only by its
                                        // schema type name.
                                        if (paraElement.ElementSchemaType.Datatype != null)
                                        {
                                            Type paramType = paraElement.ElementSchemaType.Datatype.ValueType;
                                            cmm.Parameters.Add(new CodeParameterDeclarationExpression(paramType, paramName));
                                        }
                                        else
                                        {
                                            string paramType = paraElement.ElementSchemaType.Name;
                                            cmm.Parameters.Add(new CodeParameterDeclarationExpression(paramType, paramName));
                                        }
                                    }
                                }
                            }

                            break;
                        }
                    }
                }

                // Define its returntype
                if (o.Messages.Output != null)
                {
                    string outputMsgName = o.Messages.Output.Message.Name;
                    // The output element is found the same way as the input one.
                    string outputTypeName = wsdl.Messages[outputMsgName].Parts[0].Element.Name;

                    // Traverse WSDL schema to get the return type
                    foreach (XmlSchemaObject obj in schema.Items)
                    {
                        XmlSchemaElement element = obj as XmlSchemaElement;

                        if (element != null && element.Name == outputTypeName)
                        {
                            if (element.ElementSchemaType is XmlSchemaComplexType)
                            {
                                XmlSchemaComplexType type = (XmlSchemaComplexType)element.ElementSchemaType;
                                if (type.Particle is XmlSchemaSequence)
                                {
                                    XmlSchemaSequence sequence = (XmlSchemaSequence)type.Particle;
                                    // Each element of the sequence overwrites the return type, so
                                    // with several the last one wins; with none,
                                    // CodeMemberMethod's default of void stays.
                                    foreach (XmlSchemaObject paraObj in sequence.Items)
                                    {
                                        XmlSchemaElement paraElement = (XmlSchemaElement)paraObj;

                                        if (paraElement.ElementSchemaType.Datatype != null)
                                        {
                                            Type paramType = paraElement.ElementSchemaType.Datatype.ValueType;
                                            cmm.ReturnType = new CodeTypeReference(paramType);
                                        }
                                        else
                                        {
                                            string paramType = paraElement.ElementSchemaType.Name;
                                            cmm.ReturnType = new CodeTypeReference(paramType);
                                        }
                                    }
                                }
                            }

                            break;
                        }
                    }
                }
                else
                {
                    // An operation with no output message returns void.
                    cmm.ReturnType = new CodeTypeReference(typeof(void));
                }

                // The method is added with no body statements.
                codeType.Members.Add(cmm);
            }

            return codeType;
        }
    }
}
