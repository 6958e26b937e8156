<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="quarimex_ele_tree.aspx.cs" Inherits="quarimex_ele_tree" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Elementos</title>
</head>
<body <%# LX_body %>>
    <form id="form1" runat="server">
    <table width="100%">
        <tr>
            <td><asp:Image ID="imglogo" runat="server" ImageUrl="../$mu/ZB_logo.gif" /></td>
            <td><asp:Menu ID="men_rec" runat="server" Orientation="Horizontal" OnMenuItemClick="men_rec_MenuItemClick" /></td>
            <td align="right">
                <asp:Label ID="lbluser" runat="server" />
                <asp:LinkButton ID="lnk_salida" runat="server" OnClick="lnk_salida_Click">Salida</asp:LinkButton>
                <asp:Label ID="lbltem" runat="server" />
            </td>
        </tr>
    </table>
    <table>
        <tr valign="top">
            <td>
                <asp:Table ID="Tab_menu" runat="server">
                    <asp:TableRow ID="TableRow2" runat="server">
                        <asp:TableCell ID="TableCell3" runat="server" VerticalAlign="Top">
                            <asp:TreeView ID="tre_menu" runat="server" OnSelectedNodeChanged="tre_menu_SelectedNodeChanged" />
                        </asp:TableCell>
                    </asp:TableRow>
                </asp:Table>
            </td>
            <td>
                <asp:Table ID="Tab_apl" runat="server">
                    <asp:TableRow ID="TableRow3" runat="server">
                        <asp:TableCell ID="TableCell4" runat="server" VerticalAlign="Top">
                            <iframe name="apli" id="apli" src="<%# LX_frame %>" width="100%" height="100%" frameborder="0"></iframe>
                        </asp:TableCell>
                    </asp:TableRow>
                </asp:Table>
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
