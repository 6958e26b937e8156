<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="quarimex_ele_fech.aspx.cs" Inherits="e__quarimex_ele_fech" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Calendario</title>
</head>
<body>
    <%# G_scrip[1] %><%# G_scrip[2] %><%# G_scrip[3] %><%# G_scrip[4] %><%# G_scrip[5] %><%# G_scrip[6] %><%# G_scrip[7] %><%# G_scrip[8] %>
    <form id="form1" runat="server">
    <%-- Mono's Calendar renders none of its Attributes, so the ondblclick that Page_Load gives it
         is repeated on the element around it --%>
    <div ondblclick="fn_funfech();">
    <asp:Calendar ID="Calfech" runat="server" OnSelectionChanged="Calfech_SelectionChanged" />
    </div>
    <asp:Label ID="Label1" runat="server" />
    </form>
</body>
</html>
