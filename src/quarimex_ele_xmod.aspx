<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="quarimex_ele_xmod.aspx.cs" Inherits="e__quarimex_ele_xmod" EnableEventValidation="false" %>
<%-- Mono's RadioButton validates the posted value of its group even when none is checked, so a
     form whose radio buttons are all unchecked would fail every postback: no event validation here. --%>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Registro</title>
    <script type="text/javascript" src="quarimex_ele_cat.js"></script>
</head>
<body <%# LX_body %> onload="<%# LX_funcion %>">
    <form id="form1" runat="server">
    <asp:PlaceHolder ID="phocat" runat="server" />
    <table>
        <tr>
            <td><asp:LinkButton ID="lnkmenu" runat="server" ToolTip="Inicio" OnClick="lnkmenu_Click" /></td>
            <td><asp:LinkButton ID="lnkregr" runat="server" ToolTip="Regresar" OnClick="lnkregr_Click" /></td>
            <td><asp:LinkButton ID="lnkmodi" runat="server" ToolTip="Modificar" OnClick="lnkmodi_Click" /></td>
            <td><asp:LinkButton ID="lnkelim" runat="server" ToolTip="Eliminar" OnClick="lnkelim_Click" /></td>
        </tr>
    </table>
    <asp:Label ID="lbltran" runat="server" Font-Bold="true" /> <asp:Label ID="lbloper" runat="server" Font-Bold="true" />
    Registro: <asp:TextBox ID="txtid" runat="server" ReadOnly="true" Width="50" />
    <asp:DropDownList ID="ddlcons" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlcons_SelectedIndexChanged" />
    <br />
    <asp:Label ID="lblemp" runat="server" ForeColor="Maroon" />
    <br />
    <asp:ImageButton ID="imbcapt" runat="server" ImageUrl="../$mu/ZA_cejizqA.gif" AlternateText="Captura" OnClick="imbcapt_Click" /><asp:ImageButton ID="imblist" runat="server" ImageUrl="../$mu/ZA_cejderB.gif" AlternateText="Lista" OnClick="imblist_Click" />
    <asp:MultiView ID="mlvcapt" runat="server" ActiveViewIndex="0">
        <asp:View ID="pag1" runat="server">
            <asp:PlaceHolder ID="phodatos" runat="server" />
            <asp:PlaceHolder ID="phoent" runat="server" />
        </asp:View>
        <asp:View ID="pag2" runat="server">
            <table>
                <tr>
                    <td><asp:LinkButton ID="lnktope" runat="server" ToolTip="Primera" OnClick="lnktope_Click" /></td>
                    <td><asp:LinkButton ID="lnkatra" runat="server" ToolTip="Anterior" OnClick="lnkatra_Click" /></td>
                    <td><asp:LinkButton ID="lnkadel" runat="server" ToolTip="Siguiente" OnClick="lnkadel_Click" /></td>
                    <td><asp:LinkButton ID="lnkfond" runat="server" ToolTip="Ultima" OnClick="lnkfond_Click" /></td>
                    <td>Renglones: <asp:TextBox ID="txtrxp" runat="server" Text="10" Width="30" /></td>
                </tr>
            </table>
            <asp:Label ID="lblpag" runat="server" />
            <asp:PlaceHolder ID="pholista" runat="server" />
        </asp:View>
    </asp:MultiView>

    </form>
</body>
</html>
