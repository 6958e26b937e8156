/*
 * Builds two link buttons at run time in the placeholder pho_xyz, each in a one-cell bordered
 * table, and writes to Label1 which control raised the postback. Page_Load recreates both buttons
 * on every request, postbacks included, with the same IDs. ASP.NET needs this to route their Click
 * events to X0_botones and X0_botones2.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;

public partial class e__dallefen : System.Web.UI.Page
{
    Sys_FontSize F_FontSize = new Sys_FontSize();

    protected void Page_Load(object sender, EventArgs e)
    {
        lnk_wellenor.Attributes.Add("style", "background:url(../$mu/ZB_barra19.gif);");
        // OPCION "1" attaches X0_botones and "2" attaches X0_botones2. The ID "Boton1" is the text
        // the handler later reports.
        Z0_Botones("Boton1", "Aceptar Wellenor", "20", "1");
        X1_EscHtml("<br><br>");
        Z0_Botones("Boton2", "Aceptar Wellenor2", "20", "2");
    }

    //*************************************
    //Metodo para Escribir en el
    //Sector de datos 
    //*************************************
    protected void X1_EscHtml(string Linea)
    {
        // The text is emitted as raw markup, so callers pass HTML fragments. Controls render in
        // the order they are added to pho_xyz.
        Literal li = new Literal();
        li.Text = Linea;
        pho_xyz.Controls.Add(li);
    }

    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        Label1.Text = "LinkButton1_Click";
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        Label1.Text = "Button1_Click";
    }

    //********************************************
    //Metodo para Generar Botones        
    //********************************************
    protected void Z0_Botones(string NOMB, string ENCA, string TAMA, string OPCION)
    {
        LinkButton Bot = new LinkButton();
        // Any OPCION other than "1" or "2" leaves the button with no Click handler.
        if (OPCION.Equals("1"))
        {
           Bot.Click += new System.EventHandler(this.X0_botones); 
        }
        if (OPCION.Equals("2"))
        {
            Bot.Click += new System.EventHandler(this.X0_botones2);
        }
        Bot.ID = NOMB;
        Bot.Text = ENCA;
        Bot.Font.Size = F_FontSize.FontSize("MEDIUM");
        Bot.ForeColor = Color.FromName("black");
        Bot.ToolTip = "Ordenar por " + ENCA;
        // The opening and closing table literals must bracket the Add of Bot so the button renders
        // inside the cell.
        X1_EscHtml("<table border='1'><tr><td>");
        pho_xyz.Controls.Add(Bot);
        X1_EscHtml("</td></tr></table>");
    }

    //===============================================
    //Evento para el Ordenar por sus encabezado
    //===============================================

    protected void X0_botones(System.Object sender, System.EventArgs e)
    {

        // The cast holds because Z0_Botones attaches this handler only to LinkButtons.
        LinkButton Btn = (LinkButton)sender;
        Label1.Text = "Estoy en el X0_botones " + Btn.ID;
    }

    protected void X0_botones2(System.Object sender, System.EventArgs e)
    {

        LinkButton Btn = (LinkButton)sender;
        Label1.Text = "Estoy en el X0_botones2 " + Btn.ID;
    }


    protected void lnk_wellenor_Click(object sender, EventArgs e)
    {
        Label1.Text = "boton wellenor: " + lnk_wellenor.ID;
    }
}
