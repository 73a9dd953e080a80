<%@ Control Language="C#" %>
<% ModelData.PortType portType = ModelData.PortType.PortTypeInstance; %>
<h2>PortType <%: portType.Name %></h2>
<p>Documentation: <%: portType.Documentation %></p>
<table>
    <tr><th>Operation</th><th>Documentation</th></tr>
    <% for (int i = 0; i < portType.OperationName.Count; i++) { %>
    <tr><td><%: portType.OperationName[i] %></td><td><%: portType.OperationDoc[i] %></td></tr>
    <% } %>
</table>
