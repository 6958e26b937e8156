<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="quarimex_ele_grf.aspx.cs" Inherits="e__quarimex_ele_grf" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Catalogo</title>
</head>
<body>
    <%# G_scrip[1] %><%# G_scrip[2] %><%# G_scrip[3] %><%# G_scrip[4] %><%# G_scrip[5] %><%# G_scrip[6] %><%# G_scrip[7] %><%# G_scrip[8] %>
    <form id="form1" runat="server">
    Buscar: <asp:TextBox ID="txtbusc" runat="server" />
    <asp:ImageButton ID="imgbusc" runat="server" ImageUrl="../$im/XB_buscar.gif" AlternateText="Buscar" OnClick="imgbusc_Click" />
    <table>
        <tr valign="top">
            <td><asp:ListBox ID="liscata" runat="server" Rows="12" Width="260" AutoPostBack="true" OnSelectedIndexChanged="liscata_SelectedIndexChanged" /></td>
            <td><asp:Image ID="imgcat" runat="server" /><br /><asp:Label ID="lbltit" runat="server" /></td>
        </tr>
    </table>
    <asp:ImageButton ID="imbtope" runat="server" ImageUrl="../$di/$def/$bot/Boton-Flecha-tope.png" AlternateText="Primera" OnClick="imbtope_Click" />
    <asp:ImageButton ID="imbatra" runat="server" ImageUrl="../$di/$def/$bot/Boton-Flecha-Atras.png" AlternateText="Anterior" OnClick="imbatra_Click" />
    <asp:ImageButton ID="imbadel" runat="server" ImageUrl="../$di/$def/$bot/Boton-Flecha-Adelante.png" AlternateText="Siguiente" OnClick="imbadel_Click" />
    <asp:ImageButton ID="imbfondo" runat="server" ImageUrl="../$di/$def/$bot/Boton-Flecha-fondo.png" AlternateText="Ultima" OnClick="imbfondo_Click" />
    Renglones: <asp:TextBox ID="txtrxp" runat="server" Text="10" Width="30" />
    <asp:Label ID="lbltem" runat="server" />
    </form>
</body>
</html>
