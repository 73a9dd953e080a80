<%@ Control Language="C#" %>
<% ModelData.PortTypeOperation operation = ModelData.PortTypeOperation.PortTypeOperationInstance; %>
<h2>PortType operation <%: operation.Name %></h2>
<p>Documentation: <%: operation.Documentation %></p>
<p>Type: <%: operation.Type %></p>
<p>InputMessage: <%: operation.InputMessage %></p>
<p>OutputMessage: <%: operation.OutputMessage %></p>
<p>FaultMessage: <%: operation.FaultMessage %></p>
