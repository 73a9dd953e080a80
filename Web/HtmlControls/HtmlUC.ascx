<%@ Control Language="C#" %>
<p>Open a WSDL file and pick one of its elements to edit it, or generate code from a WSDL file or a .NET assembly.</p>
