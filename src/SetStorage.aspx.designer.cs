namespace CatalogManager {
    
    
    public partial class SetStorage {
        
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSearchCatalog;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonAddCatalog;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonMoveStorage;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetStorage;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetCategory;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetMaybeMaker;
        
        protected global::System.Web.UI.WebControls.Label Label1;
        
        protected global::System.Web.UI.WebControls.TextBox TextBoxStorage;
        
        protected global::System.Web.UI.WebControls.Button ButtonInsert;
        
        protected global::System.Web.UI.WebControls.Button ButtonDelete;
        
        protected global::System.Web.UI.WebControls.Label LabelMessage;
        
        protected global::System.Web.UI.WebControls.GridView GridViewStorage;
        
        protected global::System.Web.UI.WebControls.SqlDataSource sdsStorage;
        
        protected global::System.Web.UI.WebControls.SqlDataSource sdsCatalog;
        
        protected global::System.Web.UI.WebControls.SqlDataSource sdsStats;
    }
}
