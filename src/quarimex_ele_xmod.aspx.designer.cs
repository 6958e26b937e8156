    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    
    
    public partial class e__quarimex_ele_xmod {
        
        /// <summary>
        ///lnkmenu 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnkmenu;
        
        /// <summary>
        ///lnkregr 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnkregr;
        
        /// <summary>
        ///lnkmodi 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnkmodi;
        
        /// <summary>
        ///lnkelim 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnkelim;
        
        /// <summary>
        ///lbltran 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label lbltran;
        
        /// <summary>
        ///lbloper 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label lbloper;
        
        /// <summary>
        ///lblemp 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label lblemp;
        
        /// <summary>
        ///txtid 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox txtid;
        
        /// <summary>
        ///ddlcons 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlcons;
        
        /// <summary>
        ///imbcapt 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.ImageButton imbcapt;
        
        /// <summary>
        ///imblist 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.ImageButton imblist;
        
        /// <summary>
        ///mlvcapt 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.MultiView mlvcapt;
        
        /// <summary>
        ///pag1 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.View pag1;
        
        /// <summary>
        ///phodatos 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.PlaceHolder phodatos;
        
        /// <summary>
        ///phoent 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.PlaceHolder phoent;
        
        /// <summary>
        ///pag2 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.View pag2;
        
        /// <summary>
        ///lnktope 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnktope;
        
        /// <summary>
        ///lnkatra 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnkatra;
        
        /// <summary>
        ///lnkadel 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnkadel;
        
        /// <summary>
        ///lnkfond 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnkfond;
        
        /// <summary>
        ///txtrxp 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.TextBox txtrxp;
        
        /// <summary>
        ///lblpag 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.Label lblpag;
        
        /// <summary>
        ///pholista 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.PlaceHolder pholista;
        
        /// <summary>
        ///phocat 控件。
        ///</summary>
        /// <remarks>
        ///自动生成的字段。
        ///要更改，请将该声明从设计器文件移动到
        ///代码隐藏文件中。
        ///</remarks>
        protected global::System.Web.UI.WebControls.PlaceHolder phocat;
        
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
