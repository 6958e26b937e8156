<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="quarimex_ele_inifrm.aspx.cs" Inherits="quarimex_ele_inifrm" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Inicio</title>
</head>
<body <%# LX_body %>>
    <form id="Form2" runat="server">
    <asp:Table ID="Table1" runat="server" HorizontalAlign="Center">
        <asp:TableRow>
            <asp:TableCell HorizontalAlign="Center"><asp:Image ID="Image" runat="server" ImageUrl="../$mu/ZB_logo.gif" /></asp:TableCell>
        </asp:TableRow>
        <asp:TableRow>
            <asp:TableCell HorizontalAlign="Center"><asp:Label ID="lblsistem" runat="server" Font-Bold="true" Font-Size="Large" /></asp:TableCell>
        </asp:TableRow>
        <asp:TableRow>
            <asp:TableCell HorizontalAlign="Center"><asp:Label ID="lblrecon" runat="server" Font-Size="Medium" /></asp:TableCell>
        </asp:TableRow>
        <asp:TableRow>
            <asp:TableCell HorizontalAlign="Center">
                <asp:LinkButton ID="lnkdflu" runat="server" ToolTip="Diagrama de Flujo" OnClick="lnkdflu_Click" />
                <asp:LinkButton ID="lnknorm" runat="server" ToolTip="Normatividad" OnClick="lnknorm_Click" />
                <asp:LinkButton ID="lnkman1" runat="server" ToolTip="Manual 1" OnClick="lnkman1_Click" />
                <asp:LinkButton ID="lnkman2" runat="server" ToolTip="Manual 2" OnClick="lnkman2_Click" />
                <asp:LinkButton ID="lnkman3" runat="server" ToolTip="Manual 3" OnClick="lnkman3_Click" />
            </asp:TableCell>
        </asp:TableRow>
    </asp:Table>
    <asp:Label ID="lbltem" runat="server" />
    </form>
</body>
</html>
