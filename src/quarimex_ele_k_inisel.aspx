<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="quarimex_ele_k_inisel.aspx.cs" Inherits="e__quarimex_ele_k_inisel" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Elementos</title>
</head>
<body>
    <form id="form1" runat="server">
    <a href="quarimex_ele_tree.aspx">Elementos</a>
    </form>
</body>
</html>
