<%@ Control Language="C#" %>
<% ModelData.SchemaElement element = ModelData.SchemaElement.SchemaElementInstance; %>
<h2>Schema element <%: element.Name %></h2>
<p>Type: <%: element.Type %></p>
<p>Nillable: <%: element.Nillable %></p>
<table>
    <tr><th>Element</th><th>Type</th><th>MinOccurs</th><th>MaxOccurs</th></tr>
    <% for (int i = 0; i < element.ElementName.Count; i++) { %>
    <tr><td><%: element.ElementName[i] %></td><td><%: element.ElementType[i] %></td><td><%: element.ElementMinOccurs[i] %></td><td><%: element.ElementMaxOccurs[i] %></td></tr>
    <% } %>
</table>
