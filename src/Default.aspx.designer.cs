namespace CatalogManager {
    
    
    public partial class _Default {
        
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSearchCatalog;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonAddCatalog;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonMoveStorage;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetStorage;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetCategory;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetMaybeMaker;
        
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        
        protected global::System.Web.UI.WebControls.View View1;
        
        protected global::System.Web.UI.WebControls.Label Label3;
        
        protected global::System.Web.UI.WebControls.TextBox TextBoxCatalogNameMakerKeyword;
        
        protected global::AjaxControlToolkit.AutoCompleteExtender TextBoxCatalogNameMakerKeyword_AutoCompleteExtender;
        
        protected global::System.Web.UI.WebControls.Button ButtonSimpleSearch;
        
        protected global::System.Web.UI.WebControls.Button ButtonSimpleClear;
        
        protected global::System.Web.UI.WebControls.Button ButtonChangeDetailSearch;
        
        protected global::System.Web.UI.WebControls.View View2;
        
        protected global::System.Web.UI.WebControls.Label Label2;
        
        protected global::System.Web.UI.WebControls.TextBox TextBoxCatalogNo;
        
        protected global::System.Web.UI.WebControls.Label Label8;
        
        protected global::System.Web.UI.WebControls.TextBox TextBoxCatalogName;
        
        protected global::System.Web.UI.WebControls.Label Label9;
        
        protected global::System.Web.UI.WebControls.TextBox TextBoxMaker;
        
        protected global::AjaxControlToolkit.AutoCompleteExtender TextBoxMaker_AutoCompleteExtender;
        
        protected global::System.Web.UI.WebControls.Label Label12;
        
        protected global::System.Web.UI.WebControls.DropDownList DropDownListMaker;
        
        protected global::System.Web.UI.WebControls.Label Label10;
        
        protected global::System.Web.UI.WebControls.TextBox TextBoxKeyword;
        
        protected global::System.Web.UI.WebControls.Label Label6;
        
        protected global::System.Web.UI.WebControls.DropDownList DropDownListStorage;
        
        protected global::System.Web.UI.WebControls.Label Label11;
        
        protected global::System.Web.UI.WebControls.DropDownList DropDownListProtect;
        
        protected global::System.Web.UI.WebControls.Label Label13;
        
        protected global::System.Web.UI.WebControls.TextBox TextBoxNote;
        
        protected global::System.Web.UI.WebControls.Button ButtonDetailSearch;
        
        protected global::System.Web.UI.WebControls.Button ButtonDetailClear;
        
        protected global::System.Web.UI.WebControls.Button ButtonChangeSimpleSearch;
        
        protected global::System.Web.UI.WebControls.SqlDataSource sdsStorage;
        
        protected global::System.Web.UI.WebControls.SqlDataSource sdsMaker;
        
        protected global::System.Web.UI.WebControls.SqlDataSource sdsCatalog;
        
        protected global::System.Web.UI.WebControls.SqlDataSource sdsStats;
        
        protected global::System.Web.UI.WebControls.SqlDataSource sdsMaybeMaker;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonMaybeMaker;
        
        protected global::System.Web.UI.WebControls.GridView GridViewCatalog;
        
        protected global::System.Web.UI.WebControls.Label LabelCatalogFileBasePath;
    }
}
