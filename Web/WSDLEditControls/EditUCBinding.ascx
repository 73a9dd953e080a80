<%@ Control Language="C#" %>
<% ModelData.Binding binding = ModelData.Binding.BindingInstance; %>
<h2>Binding <%: binding.Name %></h2>
<p>Documentation: <%: binding.Documentation %></p>
<p>PortType: <%: binding.PortType %></p>
<p>Style: <%: binding.Style %></p>
<p>Transport: <%: binding.Transport %></p>
<p>Verb: <%: binding.Verb %></p>
<table>
    <tr><th>Operation</th><th>Documentation</th></tr>
    <% for (int i = 0; i < binding.BindingOpName.Count; i++) { %>
    <tr><td><%: binding.BindingOpName[i] %></td><td><%: binding.BindingOpDoc[i] %></td></tr>
    <% } %>
</table>
