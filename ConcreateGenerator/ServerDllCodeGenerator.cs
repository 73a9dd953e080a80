/*
 * Loads a class library and, through CodeDOM, writes one C# source file in which each exported
 * type becomes a public WebService class named Wrapped plus the type name. Each wrapper holds a
 * private static instance of its type. It offers a CreateServiceWrapper web method for every
 * public constructor with parameters, and a Wrapped-prefixed web method forwarding to each public
 * instance method the type declares. The constructor loads the assembly and caches its exported
 * types; GenerateCode names the file after the assembly, and Wrapper, genCCUnit and genCodeType
 * build and print the code tree. ClientDllCodeGenerator reads Asm to name the served class.
 */
namespace ConcreateGenerator
{
    using System;
    using System.CodeDom;
    using System.CodeDom.Compiler;
    using System.IO;
    using System.Reflection;
    using System.Web.Services;
    using Microsoft.CSharp;
    using IGeneratorStrategy;

    public class ServerDllCodeGenerator : ICodeGenStrategy
    {
        private Assembly asm;
        /// <summary>
        /// Exported types captured at load time; every one of them gets a wrapper class.
        /// </summary>
        private Type[] wrapTypes;

        /// <summary>
        /// Lets other generators read the loaded assembly; it is null when the parameterless
        /// constructor was used.
        /// </summary>
        public Assembly Asm
        {
            get
            {
                return this.asm;
            }
        }

        public ServerDllCodeGenerator()
        {
        }

        public ServerDllCodeGenerator(string path)
        {
            // LoadFile loads the library at exactly this path, so load failures surface in the
            // constructor.
            this.asm = Assembly.LoadFile(path);
            this.wrapTypes = this.asm.GetExportedTypes();
        }

        public void GenerateCode(string outPath, out string fullPath)
        {
            // The simple name drops version, culture and key, so an assembly Foo gives
            // <outPath>Foo.asmx.cs; outPath must end with a separator.
            string fileName = new AssemblyName(this.asm.FullName).Name;
            fullPath = outPath + fileName + ".asmx.cs";

            try
            {
                // Rejects an empty name, or one holding characters not allowed in a file name,
                // before anything is written.
                if (string.IsNullOrEmpty(fileName) || fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    throw new Exception("The assembly name is not a valid file name.");
                }

                this.Wrapper(this.wrapTypes, fullPath);
            }
            catch (Exception e)
            {
                // Only the message of the failure reaches the caller.
                throw new Exception(e.Message);
            }
        }

        private void Wrapper(Type[] wrapedClasses, string fullPath)
        {
            try
            {
                CSharpCodeProvider codeProvider = new CSharpCodeProvider();
                ICodeGenerator generator = codeProvider.CreateGenerator();

                // Generate the code
                CodeCompileUnit ccUnit = this.genCCUnit(wrapedClasses);
                // Passing false overwrites any existing file of the same name.
                using (StreamWriter outFile = new StreamWriter(fullPath, false))
                {
                    generator.GenerateCodeFromCompileUnit(ccUnit, outFile, new CodeGeneratorOptions());
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        private CodeCompileUnit genCCUnit(Type[] types)
        {
            CodeCompileUnit ccUnit = new CodeCompileUnit();

            CodeNamespace ns = this.genNamespace();

            // All wrappers go into the single GeneratedServerSideCode namespace and one file.
            foreach (Type type in types)
            {
                CodeTypeDeclaration codeType = this.genCodeType(type);
                ns.Types.Add(codeType);
            }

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

        private CodeTypeDeclaration genCodeType(Type type)
        {
            CodeTypeDeclaration codeType = new CodeTypeDeclaration();

            codeType.BaseTypes.Add("System.Web.Services.WebService");

            codeType.Name = "Wrapped" + type.Name;
            codeType.IsClass = true;
            codeType.TypeAttributes = TypeAttributes.Public;

            // Every wrapper gets the same fixed XML namespace, unlike ServerWsdlCodeGenerator,
            // which takes it from the WSDL.
            codeType.CustomAttributes.Add(new CodeAttributeDeclaration("WebService", new CodeAttributeArgument("Namespace", new CodePrimitiveExpression("http://tmpuri.org/"))));

            // The field is named with an underscore plus the type name, and every generated call
            // below refers to it by that bare name; being static, one wrapped object serves all
            // requests.
            CodeMemberField mf = new CodeMemberField(type, "_" + type.Name);
            mf.Attributes = MemberAttributes.Private | MemberAttributes.Static;

            codeType.Members.Add(mf);

            CodeConstructor ctType = new CodeConstructor();

            // The constructor calls InitializeComponent, which is generated with an empty body.
            ctType.Statements.Add(new CodeMethodInvokeExpression(new CodeThisReferenceExpression(), "InitializeComponent"));

            ctType.Attributes = MemberAttributes.Public;

            codeType.Members.Add(ctType);

            // Create Init Methods
            CodeMemberMethod initMethod = new CodeMemberMethod();
            initMethod.Name = "InitializeComponent";
            initMethod.ReturnType = new CodeTypeReference(typeof(void));
            codeType.Members.Add(initMethod);

            // GetConstructors yields only public instance constructors; a type with none of them
            // gets no initializer and no CreateServiceWrapper, so its field stays null.
            ConstructorInfo[] constructors = type.GetConstructors();
            foreach (ConstructorInfo c in constructors)
            {
                if (c.GetParameters().Length == 0)
                {
                    // Made once, so a request's constructor keeps what CreateServiceWrapper made
                    mf.InitExpression = new CodeObjectCreateExpression(type);
                }
                else
                {
                    // Constructor with params
                    CodeMemberMethod cmm = new CodeMemberMethod();

                    // Every parameterized constructor yields a method with this same name, and
                    // MessageName tells them apart by parameter count. Example: Foo(string a, int
                    // b) gives WrapperConstuctorWith2Param, whose body is _Foo = new Foo(a, b);.
                    cmm.Name = "CreateServiceWrapper";

                    cmm.Attributes = MemberAttributes.Public;

                    // Specify MessageName
                    CodeAttributeArgument ca = new CodeAttributeArgument("MessageName", new CodePrimitiveExpression("WrapperConstuctorWith" + c.GetParameters().Length.ToString() + "Param"));
                    cmm.CustomAttributes.Add(new CodeAttributeDeclaration("WebMethod", ca));

                    cmm.ReturnType = new CodeTypeReference(typeof(void));

                    CodeExpressionCollection paraNames = new CodeExpressionCollection();

                    // Each parameter is declared under its own name and passed on by that name,
                    // keeping the original order.
                    foreach (ParameterInfo p in c.GetParameters())
                    {
                        paraNames.Add(new CodeArgumentReferenceExpression(p.Name));
                        cmm.Parameters.Add(new CodeParameterDeclarationExpression(p.ParameterType, p.Name));
                    }

                    CodeExpression[] paras = new CodeExpression[paraNames.Count];
                    paraNames.CopyTo(paras, 0);

                    // A bare variable reference prints as _Foo, which resolves to the static field
                    // in the generated class.
                    cmm.Statements.Add(new CodeAssignStatement(
                                                         new CodeVariableReferenceExpression("_" + type.Name),
                                                         new CodeObjectCreateExpression(type, paras)));

                    codeType.Members.Add(cmm);
                }
            }

            // DeclaredOnly leaves out inherited methods, such as those of Object, and static
            // methods are not selected.
            MethodInfo[] methods = type.GetMethods(
                                BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance);

            foreach (MethodInfo m in methods)
            {
                // Property and event accessors can't be called by name
                if (m.IsSpecialName)
                    continue;

                CodeMemberMethod cmm = new CodeMemberMethod();

                cmm.Name = "Wrapped" + m.Name;

                cmm.Attributes = MemberAttributes.Public;

                // An overload after the first gets a MessageName of its own
                CodeAttributeDeclaration webMethod = new CodeAttributeDeclaration("WebMethod");
                // index counts positions in the full array, skipped accessors included. For
                // methods Add(int), Get(), Add(string), the first Add gets no MessageName and the
                // second gets WrappedAdd2.
                int index = Array.IndexOf(methods, m);
                if (Array.FindIndex(methods, other => other.Name == m.Name) != index)
                    webMethod.Arguments.Add(new CodeAttributeArgument("MessageName", new CodePrimitiveExpression(cmm.Name + index)));
                cmm.CustomAttributes.Add(webMethod);

                CodeExpressionCollection paraNames = new CodeExpressionCollection();

                foreach (ParameterInfo p in m.GetParameters())
                {
                    paraNames.Add(new CodeArgumentReferenceExpression(p.Name));
                    cmm.Parameters.Add(new CodeParameterDeclarationExpression(p.ParameterType, p.Name));
                }

                CodeExpression[] paras = new CodeExpression[paraNames.Count];
                paraNames.CopyTo(paras, 0);

                // The return type is copied unchanged from the wrapped method.
                cmm.ReturnType = new CodeTypeReference(m.ReturnType);

                // A void method is called as a statement; any other returns the forwarded call's
                // result.
                if (m.ReturnType == typeof(void))
                    cmm.Statements.Add(new CodeMethodInvokeExpression(new CodeVariableReferenceExpression("_" + type.Name), m.Name, paras));
                else
                    cmm.Statements.Add(new CodeMethodReturnStatement(new CodeMethodInvokeExpression(new CodeVariableReferenceExpression("_" + type.Name), m.Name, paras)));

                codeType.Members.Add(cmm);
            }

            return codeType;
        }
    }
}
