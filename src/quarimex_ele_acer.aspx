<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="quarimex_ele_acer.aspx.cs" Inherits="quarimex_ele_acer" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Acerca de</title>
</head>
<body>
    <form id="Form2" runat="server">
    <asp:Table ID="Table1" runat="server">
        <asp:TableRow>
            <asp:TableCell><asp:ImageButton ID="imbinicio" runat="server" ImageUrl="../$di/$def/$bot/Boton-Inicio.png" AlternateText="Inicio" OnClick="imbinicio_Click" /></asp:TableCell>
        </asp:TableRow>
    </asp:Table>
    <asp:Table ID="Table2" runat="server">
        <asp:TableRow>
            <asp:TableCell><asp:Label ID="lblsistem" runat="server" Font-Bold="true" Text="Acerca de" /></asp:TableCell>
        </asp:TableRow>
        <asp:TableRow>
            <asp:TableCell>Elementos: catalogos del sistema, con su captura, su lista y sus consultas.</asp:TableCell>
        </asp:TableRow>
    </asp:Table>
    </form>
</body>
</html>
