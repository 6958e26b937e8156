    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    
    
    public partial class quarimex_ele_inifrm {
        
        /// <summary>
        ///lnkdflu 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnkdflu;
        
        /// <summary>
        ///lnknorm 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnknorm;
        
        /// <summary>
        ///lnkman1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnkman1;
        
        /// <summary>
        ///lnkman2 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnkman2;
        
        /// <summary>
        ///lnkman3 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnkman3;
        
        /// <summary>
        ///Image 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Image Image;
        
        /// <summary>
        ///lblrecon 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label lblrecon;
        
        /// <summary>
        ///lblsistem 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label lblsistem;
        
        /// <summary>
        ///Table1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Table Table1;
        
        /// <summary>
        ///lbltem 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label lbltem;
        
        /// <summary>
        ///Form2 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm Form2;
        
        /// <summary>
        ///Profile 属性。
        ///</summary>
        ///<remarks>
        ///自动生成的属性。
        ///</remarks>
        protected new DefaultProfile Profile {
            // The cast assumes the configured profile is a DefaultProfile. Any other profile type
            // throws InvalidCastException when this property is read.
            get {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///ApplicationInstance 属性。
        ///</summary>
        ///<remarks>
        ///自动生成的属性。
        ///</remarks>
        protected global::System.Web.HttpApplication ApplicationInstance {
            // Gives this start page direct access to the HttpApplication instance serving the
            // current request.
            get {
                return this.Context.ApplicationInstance;
            }
        }
    }
