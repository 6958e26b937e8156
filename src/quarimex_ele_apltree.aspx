<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="quarimex_ele_apltree.aspx.cs" Inherits="e__quarimex_ele_apltree" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Elementos</title>
</head>
<body <%# LX_body %>>
    <form id="form1" runat="server">
    <p>
        <a href="quarimex_ele_inifrm.aspx">Inicio</a> |
        <a href="quarimex_ele_hmen.aspx">Ayuda</a> |
        <a href="quarimex_ele_acer.aspx">Acerca de</a>
    </p>
    </form>
</body>
</html>
