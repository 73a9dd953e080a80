<%@ Control Language="C#" %>
<% ModelData.Definition definition = ModelData.Definition.DefinitionInstance; %>
<h2>Definition <%: definition.Name %></h2>
<p>Documentation: <%: definition.Documentation %></p>
<p>TargetNamespace: <%: definition.TargetNamespace %></p>
<table>
    <tr><th>Prefix</th><th>Namespace</th></tr>
    <% for (int i = 0; i < definition.Prefix.Count; i++) { %>
    <tr><td><%: definition.Prefix[i] %></td><td><%: definition.PrefixNamespace[i] %></td></tr>
    <% } %>
</table>
