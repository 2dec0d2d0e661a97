namespace CatalogManager {
    
    
    public partial class SetMaybeMaker {
        
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSearchCatalog;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonAddCatalog;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonMoveStorage;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetStorage;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetCategory;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetMaybeMaker;
        
        protected global::System.Web.UI.WebControls.Label Label1;
        
        protected global::System.Web.UI.WebControls.TextBox TextBoxMaker;
        
        protected global::AjaxControlToolkit.AutoCompleteExtender TextBoxMaker_AutoCompleteExtender;
        
        protected global::System.Web.UI.WebControls.Label Label2;
        
        protected global::System.Web.UI.WebControls.TextBox TextBoxMaybeMaker;
        
        protected global::AjaxControlToolkit.AutoCompleteExtender TextBoxMaybeMaker_AutoCompleteExtender;
        
        protected global::System.Web.UI.WebControls.Button ButtonSearch;
        
        protected global::System.Web.UI.WebControls.Button ButtonClear;
        
        protected global::System.Web.UI.WebControls.Button ButtonInsert;
        
        protected global::System.Web.UI.WebControls.Button ButtonDelete;
        
        protected global::System.Web.UI.WebControls.Label Label3;
        
        protected global::System.Web.UI.WebControls.GridView GridViewMaybeMaker;
        
        protected global::System.Web.UI.WebControls.SqlDataSource sdsMaybeMaker;
        
        protected global::System.Web.UI.WebControls.SqlDataSource sdsStats;
    }
}
