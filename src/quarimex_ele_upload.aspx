<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="quarimex_ele_upload.aspx.cs" Inherits="e__quarimex_ele_upload" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Carga Graficos</title>
</head>
<body>
    <%# G_scrip[1] %><%# G_scrip[2] %><%# G_scrip[3] %><%# G_scrip[4] %><%# G_scrip[5] %><%# G_scrip[6] %><%# G_scrip[7] %><%# G_scrip[8] %>
    <form id="form1" runat="server" enctype="multipart/form-data">
    <img id="img_base" runat="server" alt="" />
    <br />
    <asp:FileUpload ID="fup_logo" runat="server" />
    <asp:LinkButton ID="lnkfunl" runat="server" ToolTip="Cargar" OnClick="lnkfunl_Click" />
    <br />
    <asp:TextBox ID="txtgraf" runat="server" />
    <asp:LinkButton ID="lnkbotg" runat="server" ToolTip="Asignar" />
    </form>
</body>
</html>
