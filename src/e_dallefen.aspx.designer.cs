    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    
    
    public partial class e__dallefen {
        
        /// <summary>
        ///lnk_wellenor 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnk_wellenor;
        
        /// <summary>
        ///LinkButton1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        
        /// <summary>
        ///Button1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Button Button1;
        
        /// <summary>
        ///pho_xyz 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.PlaceHolder pho_xyz;
        
        /// <summary>
        ///Label1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label Label1;
        
        /// <summary>
        ///form1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
