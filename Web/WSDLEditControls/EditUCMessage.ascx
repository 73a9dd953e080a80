<%@ Control Language="C#" %>
<% ModelData.Message message = ModelData.Message.MessageInstance; %>
<h2>Message <%: message.Name %></h2>
<p>Documentation: <%: message.Documentation %></p>
<table>
    <tr><th>Part</th><th>Element or type</th><th>Documentation</th></tr>
    <% for (int i = 0; i < message.PartName.Count; i++) { %>
    <tr><td><%: message.PartName[i] %></td><td><%: message.PartElement[i] %></td><td><%: message.PartDoc[i] %></td></tr>
    <% } %>
</table>
