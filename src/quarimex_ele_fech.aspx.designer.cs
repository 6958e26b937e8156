    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    
    
    public partial class e__quarimex_ele_fech {
        
        /// <summary>
        ///Calfech 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Calendar Calfech;
        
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
