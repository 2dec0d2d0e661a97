namespace CatalogManager {
    
    
    public partial class Administration {
        
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSearchCatalog;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonAddCatalog;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonMoveStorage;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetStorage;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetCategory;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetMaybeMaker;
        
        protected global::System.Web.UI.WebControls.Button ButtonCatalogExport;
        
        protected global::System.Web.UI.WebControls.FileUpload FileUploadCatalog;
        
        protected global::System.Web.UI.WebControls.Button ButtonCatalogImport;
        
        protected global::System.Web.UI.WebControls.Button ButtonCatalogClear;
        
        protected global::System.Web.UI.WebControls.SqlDataSource sdsCatalog;
        
        protected global::System.Web.UI.WebControls.Button ButtonStorageExport;
        
        protected global::System.Web.UI.WebControls.FileUpload FileUploadStorage;
        
        protected global::System.Web.UI.WebControls.Button ButtonStorageImport;
        
        protected global::System.Web.UI.WebControls.Button ButtonStorageClear;
        
        protected global::System.Web.UI.WebControls.SqlDataSource sdsStorage;
        
        protected global::System.Web.UI.WebControls.Button ButtonCategoryExport;
        
        protected global::System.Web.UI.WebControls.FileUpload FileUploadCategory;
        
        protected global::System.Web.UI.WebControls.Button ButtonCategoryImport;
        
        protected global::System.Web.UI.WebControls.Button ButtonCategoryClear;
        
        protected global::System.Web.UI.WebControls.SqlDataSource sdsCategory;
        
        protected global::System.Web.UI.WebControls.Button ButtonMaybeMakerExport;
        
        protected global::System.Web.UI.WebControls.FileUpload FileUploadMaybeMaker;
        
        protected global::System.Web.UI.WebControls.Button ButtonMaybeMakerImport;
        
        protected global::System.Web.UI.WebControls.Button ButtonMaybeMakerClear;
        
        protected global::System.Web.UI.WebControls.SqlDataSource sdsMaybeMaker;
        
        protected global::System.Web.UI.WebControls.Button ButtonStatsExport;
        
        protected global::System.Web.UI.WebControls.FileUpload FileUploadStats;
        
        protected global::System.Web.UI.WebControls.Button ButtonStatsImport;
        
        protected global::System.Web.UI.WebControls.Button ButtonStatsClear;
        
        protected global::System.Web.UI.WebControls.SqlDataSource sdsStats;
        
        protected global::System.Web.UI.WebControls.Label LabelInfo;
    }
}
