<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="quarimex_ele_hmen.aspx.cs" Inherits="quarimex_ele_hmen" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Ayuda</title>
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
            <asp:TableCell><asp:Label ID="lblsistem" runat="server" Font-Bold="true" Text="Ayuda" /></asp:TableCell>
        </asp:TableRow>
        <asp:TableRow>
            <asp:TableCell>Elija una opcion del arbol: la forma del catalogo abre con la captura; Agregar guarda el registro, la ceja de lista muestra los registros y el enlace de cada renglon abre el registro para Modificar o Eliminar. Doble clic en un campo abre su catalogo, su fecha o su carga de imagen.</asp:TableCell>
        </asp:TableRow>
    </asp:Table>
    </form>
</body>
</html>
