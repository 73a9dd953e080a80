<%@ Page Language="C#" %>
<%@ Import Namespace="System.IO" %>
<%@ Import Namespace="System.Web.Services.Description" %>
<%@ Import Namespace="GenStrategyManager" %>
<%@ Import Namespace="UCManager" %>
<script runat="server">
    protected string FullPath = "", Code = "";

    // generate: type and path. panel: wsdl, panel, name and parent. With no query the HtmlUC fragment shows.
    protected void Page_Load(object sender, EventArgs e)
    {
        string type = Request.QueryString["type"], wsdl = Request.QueryString["wsdl"];
        string panel = Request.QueryString["panel"] ?? "HtmlUC";
        if (!string.IsNullOrEmpty(type))
        {
            new GeneratorStrategyManager(type, Request.QueryString["path"]).GenerateCodeManager(Server.MapPath("~/ClientCodeOutput/"), out FullPath);
            if (File.Exists(FullPath))
                Code = File.ReadAllText(FullPath);
        }

        UserControlManager manager = new UserControlManager(panel + "Factory");
        manager.UCRemoveManager(Holder);
        if (!string.IsNullOrEmpty(wsdl))
            manager.UCInitDataManager(ServiceDescription.Read(wsdl), Request.QueryString["name"], Request.QueryString["parent"]);
        manager.UCInitManager(Holder, this, panel);
    }
</script>
<html>
<head><title>WSDL editor</title></head>
<body>
    <form method="get">
        Generate <input name="type" placeholder="ServerWsdl, ServerDll, ClientWsdl or ClientDll" />
        from <input name="path" placeholder="WSDL or DLL path" /> <input type="submit" value="Generate" />
    </form>
    <form method="get">
        Panel <input name="panel" placeholder="EditUCMessage" /> of <input name="wsdl" placeholder="WSDL path" />
        element <input name="name" /> parent <input name="parent" /> <input type="submit" value="Show" />
    </form>
    <p><%: FullPath %></p>
    <pre><%: Code %></pre>
    <asp:Panel ID="Holder" runat="server" />
</body>
</html>
