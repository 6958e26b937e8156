<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="e_dallefen.aspx.cs" Inherits="e__dallefen" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Botones</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:LinkButton ID="lnk_wellenor" runat="server" OnClick="lnk_wellenor_Click">Wellenor</asp:LinkButton>
    <asp:PlaceHolder ID="pho_xyz" runat="server" />
    <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">LinkButton</asp:LinkButton>
    <asp:Button ID="Button1" runat="server" Text="Button" OnClick="Button1_Click" />
    <br />
    <asp:Label ID="Label1" runat="server" />
    </form>
</body>
</html>
