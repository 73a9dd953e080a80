<%@ Control Language="C#" %>
<% ModelData.BindingOperation operation = ModelData.BindingOperation.BindingOperationInstance; %>
<h2>Binding operation <%: operation.Name %></h2>
<p>Documentation: <%: operation.Documentation %></p>
<p>SoapAction: <%: operation.SoapAction %></p>
<p>Style: <%: operation.Style %></p>
<p>Location: <%: operation.Location %></p>
<p>Input: <%: operation.Input %></p>
<p>Output: <%: operation.Output %></p>
<p>Fault: <%: operation.Fault %></p>
