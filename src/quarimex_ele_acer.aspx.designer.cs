    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    
    
    public partial class quarimex_ele_acer {
        
        /// <summary>
        ///imbinicio 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.ImageButton imbinicio;
        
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
        ///Table2 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Table Table2;
        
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
            get {
                return this.Context.ApplicationInstance;
            }
        }
    }
