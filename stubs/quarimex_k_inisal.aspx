<%-- Stand-in for the system's sign-in page, which is not part of the "ele" module. Served as
     /quarimex_k_inisal.aspx (urlMappings of Web.config), the page that "Salida" returns to: it asks
     for a user number and login, checks no password, fills the session keys that the module reads
     (SG_nusr and SG_user from the form, the SG_ and VG_ settings of Web.config under their own
     names) and opens the module's tree page. --%>
<%@ Page Language="C#" %>
<%@ Import Namespace="System.Configuration" %>
<script runat="server">
    protected void btnentrar_Click(object sender, EventArgs e)
    {
        foreach (string L_clave in ConfigurationManager.AppSettings.AllKeys)
        {
            if (L_clave.StartsWith("SG_") || L_clave.StartsWith("VG_"))
            {
                Session[L_clave] = ConfigurationManager.AppSettings[L_clave];
            }
        }
        Session["SG_nusr"] = txtnusr.Text;
        Session["SG_user"] = txtuser.Text;
        Response.Redirect("~/src/quarimex_ele_tree.aspx");
    }
</script>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Quarimex - Entrada</title>
</head>
<body>
    <form id="form1" runat="server">
    Usuario (numero): <asp:TextBox ID="txtnusr" runat="server" Text="1" />
    <br />
    Usuario (login): <asp:TextBox ID="txtuser" runat="server" Text="admin" />
    <br />
    <asp:Button ID="btnentrar" runat="server" Text="Entrar" OnClick="btnentrar_Click" />
    </form>
</body>
</html>
