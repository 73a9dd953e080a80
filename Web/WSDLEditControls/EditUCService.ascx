<%@ Control Language="C#" %>
<% ModelData.Service service = ModelData.Service.ServiceInstance; %>
<h2>Service <%: service.Name %></h2>
<p>Documentation: <%: service.Documentation %></p>
<table>
    <tr><th>Port</th><th>Binding</th><th>Address</th><th>Documentation</th></tr>
    <% for (int i = 0; i < service.PortName.Count; i++) { %>
    <tr><td><%: service.PortName[i] %></td><td><%: service.PortBinding[i] %></td><td><%: service.PortAddress[i] %></td><td><%: service.PortDoc[i] %></td></tr>
    <% } %>
</table>
