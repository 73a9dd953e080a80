/*
 * Each class loads an .ascx user control named after a selected WSDL item into a panel, and copies
 * that item's details from a parsed ServiceDescription into a ModelData instance. UCRemove empties
 * the panel. UCInit loads ~/WSDLEditControls/<name>.ascx (or ~/HtmlControls/<name>.ascx for
 * HtmlUC) and uses the name as the control's ID. UCInitData looks the item up by controlName. For
 * binding and port type operations, controlFatherName names the binding or port type that holds
 * the operation. Repeated details such as parts, ports or operations are kept as parallel lists,
 * which are cleared and then refilled in step.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Xml;
using System.Xml.Schema;
using System.Web.Services.Description;

namespace ConcreateUC
{
     /// <summary>
     /// Shows one WSDL message: its name, its documentation and one row per part.
     /// </summary>
     public class EditUCMessage:IUC.IUserControl
     {
         //UserControl中清空方法
         public void UCRemove(Panel panel)
         {
             // Removes every child control of the panel, not only the ones added by UCInit; adding
             // without clearing first leaves earlier controls beside the new one.
             panel.Controls.Clear();
         }

         //UserControl中添加方法
         public string UCInit(Panel panel, Page page, string controlName)
         {
             // The control name doubles as the file name, so a controlName of "X" needs
             // ~/WSDLEditControls/X.ascx to exist for LoadControl to succeed.
             string ucFilePath = "~/WSDLEditControls/" + controlName + ".ascx";
             Control myUC = page.LoadControl(ucFilePath);
             // Setting the ID to the control name lets the loaded control be found in the panel
             // with FindControl and that same name.
             myUC.ID = controlName;
             panel.Controls.Add(myUC);

             // The returned string is the same virtual path that was passed to LoadControl.
             return ucFilePath;
         }

         //UserControl中初始化数据方法
         public void UCInitData(ServiceDescription wsdl, string controlName, string controlFatherName)
         {
             // The message is looked up by controlName in wsdl.Messages, so the name must match a
             // message in the description.
             ModelData.Message.MessageInstance.Name = controlName;
             ModelData.Message.MessageInstance.Documentation = wsdl.Messages[controlName].Documentation;
             // The three lists are cleared first so parts from a message shown earlier are not
             // mixed in, since every call writes to the same ModelData instance.
             ModelData.Message.MessageInstance.PartName.Clear();
             ModelData.Message.MessageInstance.PartElement.Clear();
             ModelData.Message.MessageInstance.PartDoc.Clear();
             // The lists are filled in step, one entry per part in declaration order, so index i
             // in PartName, PartElement and PartDoc describes the same part.
             foreach (MessagePart part in wsdl.Messages[controlName].Parts)
             {
                 ModelData.Message.MessageInstance.PartName.Add(part.Name);
                 // A part declared with element= leaves Type as the empty qualified name, whose
                 // Name is "". Example: part name="parameters" element="tns:GetQuote" adds
                 // "GetQuote", while part name="symbol" type="s:string" adds "string". Only the
                 // local name is kept.
                 if (part.Type.Name == "")
                     ModelData.Message.MessageInstance.PartElement.Add(part.Element.Name);
                 else
                     ModelData.Message.MessageInstance.PartElement.Add(part.Type.Name);
                 ModelData.Message.MessageInstance.PartDoc.Add(part.Documentation);
             }
         }
    }

    /// <summary>
    /// Shows the top-level definitions element: its name, documentation, target namespace and
    /// declared namespace prefixes.
    /// </summary>
    public class EditUCDefinition : IUC.IUserControl
    {
        //UserControl中清空方法
        public void UCRemove(Panel panel)
        {
            panel.Controls.Clear();
        }

        //UserControl中添加方法
        public string UCInit(Panel panel, Page page, string controlName)
        {
            string ucFilePath = "~/WSDLEditControls/" + controlName + ".ascx";
            Control myUC = page.LoadControl(ucFilePath);
            myUC.ID = controlName;
            panel.Controls.Add(myUC);

            return ucFilePath;
        }

        //UserControl中初始化数据方法
        public void UCInitData(ServiceDescription wsdl, string controlName, string controlFatherName)
        {
            // A description with no name attribute falls back to the name of its first service,
            // which needs at least one entry in wsdl.Services.
            if (wsdl.Name != null)
                ModelData.Definition.DefinitionInstance.Name = wsdl.Name;
            else
                ModelData.Definition.DefinitionInstance.Name = wsdl.Services[0].Name;

            ModelData.Definition.DefinitionInstance.Documentation = wsdl.Documentation;
            ModelData.Definition.DefinitionInstance.TargetNamespace = wsdl.TargetNamespace;

            // Prefix and PrefixNamespace are cleared and refilled together as parallel lists.
            ModelData.Definition.DefinitionInstance.Prefix.Clear();
            ModelData.Definition.DefinitionInstance.PrefixNamespace.Clear();
            // Each entry pairs a prefix (Name) with its namespace URI (Namespace). A declaration
            // that binds the prefix tns gives "tns" in Prefix and its URI in PrefixNamespace at
            // the same index.
            foreach (XmlQualifiedName namespaceQName in wsdl.Namespaces.ToArray())
            {
                ModelData.Definition.DefinitionInstance.Prefix.Add(namespaceQName.Name);
                ModelData.Definition.DefinitionInstance.PrefixNamespace.Add(namespaceQName.Namespace);
            }
        }
    }

    /// <summary>
    /// Shows one operation inside a binding: its SOAP action and style or its HTTP location, plus a
    /// text summary of its input and output bindings.
    /// </summary>
    public class EditUCBindingOperation : IUC.IUserControl
    {
       
        //UserControl中清空方法
        public void UCRemove(Panel panel)
        {
            panel.Controls.Clear();
        }

        //UserControl中添加方法
        public string UCInit(Panel panel, Page page, string controlName)
        {
            string ucFilePath = "~/WSDLEditControls/" + controlName + ".ascx";
            Control myUC = page.LoadControl(ucFilePath);
            myUC.ID = controlName;
            panel.Controls.Add(myUC);

            return ucFilePath;
        }

        //UserControl中初始化数据方法
        public void UCInitData(ServiceDescription wsdl, string controlName, string controlFatherName)
        {
            // The three protocol fields are reset before the search, so any field the matching
            // branch does not set stays empty instead of keeping a value from an earlier call.
            ModelData.BindingOperation.BindingOperationInstance.SoapAction = "";
            ModelData.BindingOperation.BindingOperationInstance.Style = "";
            ModelData.BindingOperation.BindingOperationInstance.Location = "";

            //BindingOperation指的正是controlName所表示的BindingOperation,
            //而UCInitData中的参数controlFatherName表示当前BindingOperation的父控件名称
            ModelData.BindingOperation.BindingOperationInstance.Name = controlName;

            // controlFatherName must name a binding in wsdl.Bindings. Its operations are scanned
            // in order, and the first one whose name matches is used.
            foreach (OperationBinding bindingOp in wsdl.Bindings[controlFatherName].Operations)
            {
                if (bindingOp.Name == controlName)
                {
                    ModelData.BindingOperation.BindingOperationInstance.Documentation = bindingOp.Documentation;
                    // Only the first extension of the operation is examined.
                    // Soap12OperationBinding derives from SoapOperationBinding, so SOAP 1.2
                    // operations also take this branch.
                    if (bindingOp.Extensions[0] is SoapOperationBinding)
                    {
                        SoapOperationBinding soapOpBinding = (SoapOperationBinding)bindingOp.Extensions[0];
                        ModelData.BindingOperation.BindingOperationInstance.SoapAction = soapOpBinding.SoapAction;
                        // Style is an enum, so the text is a member name such as "Document" or
                        // "Rpc".
                        ModelData.BindingOperation.BindingOperationInstance.Style = soapOpBinding.Style.ToString();
                    }
                    else if (bindingOp.Extensions[0] is HttpOperationBinding)
                    {
                        HttpOperationBinding httpOpBinding = (HttpOperationBinding)bindingOp.Extensions[0];
                        // Location is the relative address given on the HTTP operation element,
                        // for example "/GetQuote".
                        ModelData.BindingOperation.BindingOperationInstance.Location = httpOpBinding.Location;
                    }
                    else
                    {
                        ModelData.BindingOperation.BindingOperationInstance.SoapAction = "";
                        ModelData.BindingOperation.BindingOperationInstance.Style = "";
                        ModelData.BindingOperation.BindingOperationInstance.Location = "";
                    }

                    // The input summary uses only the first extension of the operation's input.
                    // Each recognised kind appends one detail to the extension's ToString() text.
                    if (bindingOp.Input.Extensions[0] is SoapBodyBinding)
                    {
                        SoapBodyBinding soapBodyBinding = (SoapBodyBinding)bindingOp.Input.Extensions[0];
                        // Example: a literal SOAP body gives the body binding's ToString() text,
                        // then four spaces, then "Use:Literal".
                        ModelData.BindingOperation.BindingOperationInstance.Input = soapBodyBinding.ToString() + "    Use:"
                                 + soapBodyBinding.Use.ToString();
                    }
                    else if (bindingOp.Input.Extensions[0] is HttpUrlEncodedBinding)
                    {
                        HttpUrlEncodedBinding urlEncodedBinding = (HttpUrlEncodedBinding)bindingOp.Input.Extensions[0];
                        ModelData.BindingOperation.BindingOperationInstance.Input = urlEncodedBinding.ToString();
                    }
                    else if (bindingOp.Input.Extensions[0] is MimeContentBinding)
                    {
                        MimeContentBinding mimeConBinding = (MimeContentBinding)bindingOp.Input.Extensions[0];
                        // Type is the MIME type string of the content element, for example
                        // "application/x-www-form-urlencoded".
                        ModelData.BindingOperation.BindingOperationInstance.Input = mimeConBinding.ToString() + "    Type:"
                                 + mimeConBinding.Type;
                    }
                    else
                        ModelData.BindingOperation.BindingOperationInstance.Input = bindingOp.Input.Extensions[0].ToString();

                    // Output handles only SOAP body and MIME XML specially. Other kinds, including
                    // URL-encoded and MIME content, show just their type name. A one-way operation
                    // has no output and shows an empty Output.
                    if (bindingOp.Output == null)
                        ModelData.BindingOperation.BindingOperationInstance.Output = "";
                    else if (bindingOp.Output.Extensions[0] is SoapBodyBinding)
                    {
                        SoapBodyBinding soapBodyBinding = (SoapBodyBinding)bindingOp.Output.Extensions[0];
                        ModelData.BindingOperation.BindingOperationInstance.Output = soapBodyBinding.ToString() + "    Use:"
                                 + soapBodyBinding.Use.ToString();
                    }
                    else if (bindingOp.Output.Extensions[0] is MimeXmlBinding)
                    {
                        MimeXmlBinding mimeXmlBinding = (MimeXmlBinding)bindingOp.Output.Extensions[0];
                        // Part is the name of the message part that carries the XML response, for
                        // example "Body".
                        ModelData.BindingOperation.BindingOperationInstance.Output = mimeXmlBinding.ToString() + "    Part:"
                                   + mimeXmlBinding.Part;
                    }
                    else
                        ModelData.BindingOperation.BindingOperationInstance.Output = bindingOp.Output.Extensions[0].ToString();

                    // The search stops at the first matching operation, so a later operation with
                    // the same name is ignored.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Shows one binding: the port type it implements, its protocol settings and one row per
    /// operation.
    /// </summary>
    public class EditUCBinding : IUC.IUserControl
    {
        //UserControl中清空方法
        public void UCRemove(Panel panel)
        {
            panel.Controls.Clear();
        }

        //UserControl中添加方法
        public string UCInit(Panel panel, Page page, string controlName)
        {
            string ucFilePath = "~/WSDLEditControls/" + controlName + ".ascx";
            Control myUC = page.LoadControl(ucFilePath);
            myUC.ID = controlName;
            panel.Controls.Add(myUC);

            return ucFilePath;
        }

        //UserControl中初始化数据方法
        public void UCInitData(ServiceDescription wsdl, string controlName, string controlFatherName)
        {
            // Verb, Style and Transport are reset so that only the fields of the recognised
            // protocol carry values.
            ModelData.Binding.BindingInstance.Verb = "";
            ModelData.Binding.BindingInstance.Style = "";
            ModelData.Binding.BindingInstance.Transport = "";

            // controlName must be a binding name in wsdl.Bindings. The binding is looked up again
            // by name for each value read below.
            ModelData.Binding.BindingInstance.Name = controlName;
            ModelData.Binding.BindingInstance.Documentation = wsdl.Bindings[controlName].Documentation;
            // Type is the qualified name of the port type the binding implements; only its local
            // name is kept.
            ModelData.Binding.BindingInstance.PortType = wsdl.Bindings[controlName].Type.Name;

            // Only the first extension of the binding decides the protocol. Soap12Binding derives
            // from SoapBinding, so SOAP 1.2 bindings also take this branch.
            if (wsdl.Bindings[controlName].Extensions[0] is SoapBinding)
            {
                SoapBinding soapBind = (SoapBinding)wsdl.Bindings[controlName].Extensions[0];
                ModelData.Binding.BindingInstance.Style = soapBind.Style.ToString();
                // Transport is the transport URI declared on the SOAP binding element.
                ModelData.Binding.BindingInstance.Transport = soapBind.Transport;
            }
            else if (wsdl.Bindings[controlName].Extensions[0] is HttpBinding)
            {
                HttpBinding httpBind = (HttpBinding)wsdl.Bindings[controlName].Extensions[0];
                // Verb is the HTTP method of an HTTP binding, such as "GET" or "POST".
                ModelData.Binding.BindingInstance.Verb = httpBind.Verb;
            }
            else
            {
                ModelData.Binding.BindingInstance.Style = "";
                ModelData.Binding.BindingInstance.Transport = "";
                ModelData.Binding.BindingInstance.Verb = "";
            }

            // BindingOpName and BindingOpDoc are parallel lists, refilled in the binding's
            // operation order so the same index describes one operation.
            ModelData.Binding.BindingInstance.BindingOpName.Clear();
            ModelData.Binding.BindingInstance.BindingOpDoc.Clear();
            foreach (OperationBinding op in wsdl.Bindings[controlName].Operations)
            {
                ModelData.Binding.BindingInstance.BindingOpName.Add(op.Name);
                ModelData.Binding.BindingInstance.BindingOpDoc.Add(op.Documentation);
            }
        }
    }

    /// <summary>
    /// Shows the form defaults and the target namespace of the embedded schema.
    /// </summary>
    public class EditUCSchema : IUC.IUserControl
    {
        //UserControl中清空方法
        public void UCRemove(Panel panel)
        {
            panel.Controls.Clear();
        }

        //UserControl中添加方法
        public string UCInit(Panel panel, Page page, string controlName)
        {
            string ucFilePath = "~/WSDLEditControls/" + controlName + ".ascx";
            Control myUC = page.LoadControl(ucFilePath);
            myUC.ID = controlName;
            panel.Controls.Add(myUC);

            return ucFilePath;
        }

        //UserControl中初始化数据方法
        public void UCInitData(ServiceDescription wsdl, string controlName, string controlFatherName)
        {
            // Only the first schema in the types section is read, so that section must hold at
            // least one schema. ElementFormDefault is an XmlSchemaForm value, so the text is
            // "None", "Qualified" or "Unqualified"; "None" means the attribute was absent.
            ModelData.Schema.SchemaInstance.ElementFormDefault = wsdl.Types.Schemas[0].ElementFormDefault.ToString();
            ModelData.Schema.SchemaInstance.AttributeFormDefault = wsdl.Types.Schemas[0].AttributeFormDefault.ToString();
            ModelData.Schema.SchemaInstance.TargetNamespace = wsdl.Types.Schemas[0].TargetNamespace;
        }
    }

    /// <summary>
    /// Shows one top-level schema element and the child elements of its inline sequence.
    /// </summary>
    public class EditUCSchemaElement : IUC.IUserControl
    {
        //UserControl中清空方法
        public void UCRemove(Panel panel)
        {
            panel.Controls.Clear();
        }

        //UserControl中添加方法
        public string UCInit(Panel panel, Page page, string controlName)
        {
            string ucFilePath = "~/WSDLEditControls/" + controlName + ".ascx";
            Control myUC = page.LoadControl(ucFilePath);
            myUC.ID = controlName;
            panel.Controls.Add(myUC);

            return ucFilePath;
        }

        //UserControl中初始化数据方法
        public void UCInitData(ServiceDescription wsdl, string controlName, string controlFatherName)
        {
            // The four child lists are cleared before the search, so they stay empty when no
            // element matches the name.
            ModelData.SchemaElement.SchemaElementInstance.Name = controlName;
            ModelData.SchemaElement.SchemaElementInstance.ElementName.Clear();
            ModelData.SchemaElement.SchemaElementInstance.ElementType.Clear();
            ModelData.SchemaElement.SchemaElementInstance.ElementMinOccurs.Clear();
            ModelData.SchemaElement.SchemaElementInstance.ElementMaxOccurs.Clear();

            // Only the top-level items of the first schema are searched. Elements nested deeper,
            // or defined in other schemas, are not matched by name.
            foreach (XmlSchemaObject schemaObj in wsdl.Types.Schemas[0].Items)
            {
                if (schemaObj is XmlSchemaElement)
                {
                    XmlSchemaElement schemaEle = (XmlSchemaElement)schemaObj;
                    if (schemaEle.Name == controlName)
                    {
                        // An element with an inline anonymous type has an empty SchemaTypeName, so
                        // the text "complexType" is shown in its place. An element with
                        // type="s:string" shows "string".
                        if (!string.IsNullOrEmpty(schemaEle.SchemaTypeName.Name))
                            ModelData.SchemaElement.SchemaElementInstance.Type = schemaEle.SchemaTypeName.Name;
                        else
                            ModelData.SchemaElement.SchemaElementInstance.Type = "complexType";

                        ModelData.SchemaElement.SchemaElementInstance.Nillable = schemaEle.IsNillable;

                        // Child rows are read only from an inline complex type whose particle is a
                        // sequence. A named type, a choice or an all leaves the four lists empty.
                        if (schemaEle.SchemaType is XmlSchemaComplexType)
                        {
                            XmlSchemaComplexType complexType = (XmlSchemaComplexType)schemaEle.SchemaType;
                            if (complexType.Particle is XmlSchemaSequence)
                            {
                                XmlSchemaSequence sequence = (XmlSchemaSequence)complexType.Particle;
                                foreach (XmlSchemaObject sequenceObj in sequence.Items)
                                {
                                    // Items in the sequence that are not elements add no row, so
                                    // the four lists keep the same length.
                                    if (sequenceObj is XmlSchemaElement)
                                    {
                                        XmlSchemaElement sequenceEle = (XmlSchemaElement)sequenceObj;
                                        ModelData.SchemaElement.SchemaElementInstance.ElementName.Add(sequenceEle.Name);
                                        ModelData.SchemaElement.SchemaElementInstance.ElementType.Add(sequenceEle.SchemaTypeName.Name);
                                        // MinOccurs and MaxOccurs are decimals. With no attributes
                                        // both show "1", and maxOccurs="unbounded" is stored as
                                        // decimal.MaxValue, so it shows as
                                        // 79228162514264337593543950335.
                                        ModelData.SchemaElement.SchemaElementInstance.ElementMinOccurs.Add(sequenceEle.MinOccurs.ToString());
                                        ModelData.SchemaElement.SchemaElementInstance.ElementMaxOccurs.Add(sequenceEle.MaxOccurs.ToString());
                                    }
                                }
                            }
                        }

                        // The search ends at the first top-level element with the name.
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows one operation of a port type with the names of its input and output messages.
    /// </summary>
    public class EditUCPortTypeOperation : IUC.IUserControl
    {
        //UserControl中清空方法
        public void UCRemove(Panel panel)
        {
            panel.Controls.Clear();
        }

        //UserControl中添加方法
        public string UCInit(Panel panel, Page page, string controlName)
        {
            string ucFilePath = "~/WSDLEditControls/" + controlName + ".ascx";
            Control myUC = page.LoadControl(ucFilePath);
            myUC.ID = controlName;
            panel.Controls.Add(myUC);

            return ucFilePath;
        }

        //UserControl中初始化数据方法
        public void UCInitData(ServiceDescription wsdl, string controlName, string controlFatherName)
        {
            //PortTypeOperation指的正是controlName所表示的PortTypeOperation,
            //而UCInitData中的参数controlFatherName表示当前PortTypeOpertion的父控件名称。
            ModelData.PortTypeOperation.PortTypeOperationInstance.Name = controlName;
            // controlFatherName must name a port type in wsdl.PortTypes. Its operations are
            // scanned in order, and the first with a matching name wins, so a later overload is
            // never shown.
            foreach (Operation ptOp in wsdl.PortTypes[controlFatherName].Operations)
            {
                if (ptOp.Name == controlName)
                {
                    ModelData.PortTypeOperation.PortTypeOperationInstance.Documentation = ptOp.Documentation;
                    // This expects the operation to have an input message. A one-way operation has
                    // no output message and shows an empty OutputMessage.
                    ModelData.PortTypeOperation.PortTypeOperationInstance.InputMessage = ptOp.Messages.Input.Message.Name;
                    // Message names keep only the local part of the qualified name: a reference to
                    // "tns:GetQuoteSoapIn" gives "GetQuoteSoapIn".
                    ModelData.PortTypeOperation.PortTypeOperationInstance.OutputMessage = ptOp.Messages.Output == null ? "" : ptOp.Messages.Output.Message.Name;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Loads a plain page control instead of a WSDL editor and copies no WSDL data; its UCInitData
    /// does nothing.
    /// </summary>
    public class HtmlUC:IUC.IUserControl
    {
        //UserControl中清空方法
        public void UCRemove(Panel panel)
        {
            panel.Controls.Clear();
        }

        //UserControl中添加方法
        public string UCInit(Panel panel, Page page, string controlName)
        {
            // As in the editor classes, the control name is the .ascx file name, but the file is
            // looked up in ~/HtmlControls/.
            string ucFilePath = "~/HtmlControls/" + controlName + ".ascx";
            Control myUC = page.LoadControl(ucFilePath);
            myUC.ID = controlName;
            panel.Controls.Add(myUC);

            return ucFilePath;
        }

        //UserControl中初始化数据方法
        public void UCInitData(ServiceDescription wsdl, string controlName, string controlFatherName)
        {
         
        } 
    }

    /// <summary>
    /// Shows one port type with a row per operation.
    /// </summary>
    public class EditUCPortType : IUC.IUserControl
    {
        //UserControl中清空方法
        public void UCRemove(Panel panel)
        {
            panel.Controls.Clear();
        }

        //UserControl中添加方法
        public string UCInit(Panel panel, Page page, string controlName)
        {
            string ucFilePath = "~/WSDLEditControls/" + controlName + ".ascx";
            Control myUC = page.LoadControl(ucFilePath);
            myUC.ID = controlName;
            panel.Controls.Add(myUC);

            return ucFilePath;
        }

        //UserControl中初始化数据方法
        public void UCInitData(ServiceDescription wsdl, string controlName, string controlFatherName)
        {
            ModelData.PortType.PortTypeInstance.Name = controlName;
            ModelData.PortType.PortTypeInstance.Documentation = wsdl.PortTypes[controlName].Documentation;
            // OperationName and OperationDoc are cleared and refilled together, one entry per
            // operation in order, so the same index describes one operation. Overloaded operations
            // appear as repeated names.
            ModelData.PortType.PortTypeInstance.OperationName.Clear();
            ModelData.PortType.PortTypeInstance.OperationDoc.Clear();
            foreach (Operation op in wsdl.PortTypes[controlName].Operations)
            {
                ModelData.PortType.PortTypeInstance.OperationName.Add(op.Name);
                ModelData.PortType.PortTypeInstance.OperationDoc.Add(op.Documentation);
            }
        }
    }

    /// <summary>
    /// Shows one service with a row per port, giving the port's name, binding, address and
    /// documentation.
    /// </summary>
    public class EditUCService:IUC.IUserControl
    {
        //UserControl中清空方法
        public void UCRemove(Panel panel)
        {
            panel.Controls.Clear();
        }

        //UserControl中添加方法
        public string UCInit(Panel panel, Page page, string controlName)
        {
            string ucFilePath = "~/WSDLEditControls/" + controlName +  ".ascx";
            Control myUC = page.LoadControl(ucFilePath);
            myUC.ID = controlName;
            panel.Controls.Add(myUC);

            return ucFilePath;
        }

        //UserControl中初始化数据方法
        public void UCInitData(ServiceDescription wsdl, string controlName, string controlFatherName)
        {
            // All four port lists are cleared before the name lookup, so they start empty for this
            // service.
            ModelData.Service.ServiceInstance.PortName.Clear();
            ModelData.Service.ServiceInstance.PortBinding.Clear();
            ModelData.Service.ServiceInstance.PortAddress.Clear();
            ModelData.Service.ServiceInstance.PortDoc.Clear();

            ModelData.Service.ServiceInstance.Name = controlName;
            // controlName must name a service in wsdl.Services.
            ModelData.Service.ServiceInstance.Documentation = wsdl.Services[controlName].Documentation;

            foreach (Port port in wsdl.Services[controlName].Ports)
            {
                ModelData.Service.ServiceInstance.PortName.Add(port.Name);
                // Binding is a qualified name, and only its local part is stored.
                ModelData.Service.ServiceInstance.PortBinding.Add(port.Binding.Name);
                ModelData.Service.ServiceInstance.PortDoc.Add(port.Documentation);
                // Only the first extension of the port gives its address. Soap12AddressBinding
                // derives from SoapAddressBinding, so SOAP 1.2 ports also take this branch. Any
                // other kind adds "", which keeps PortAddress the same length as the other three
                // lists.
                if (port.Extensions[0] is SoapAddressBinding)
                {
                    SoapAddressBinding soapAddrBind = (SoapAddressBinding)port.Extensions[0];
                    ModelData.Service.ServiceInstance.PortAddress.Add(soapAddrBind.Location);
                }
                else if (port.Extensions[0] is HttpAddressBinding)
                {
                    HttpAddressBinding httpAddrBinding = (HttpAddressBinding)port.Extensions[0];
                    ModelData.Service.ServiceInstance.PortAddress.Add(httpAddrBinding.Location);
                }
                else
                    ModelData.Service.ServiceInstance.PortAddress.Add("");
            }
        }   
    }

   
}
