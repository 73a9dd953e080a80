<%@ Control Language="C#" %>
<% ModelData.Schema schema = ModelData.Schema.SchemaInstance; %>
<h2>Schema</h2>
<p>ElementFormDefault: <%: schema.ElementFormDefault %></p>
<p>AttributeFormDefault: <%: schema.AttributeFormDefault %></p>
<p>TargetNamespace: <%: schema.TargetNamespace %></p>
