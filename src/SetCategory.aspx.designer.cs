namespace CatalogManager
{
    public partial class SetCategory
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSearchCatalog;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonAddCatalog;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonMoveStorage;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetStorage;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetCategory;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetMaybeMaker;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox TextBoxCategory;
        protected global::System.Web.UI.WebControls.Button ButtonInsert;
        protected global::System.Web.UI.WebControls.Button ButtonDelete;
        protected global::System.Web.UI.WebControls.GridView GridViewCategory;
        protected global::System.Web.UI.WebControls.SqlDataSource sdsCategory;
        protected global::System.Web.UI.WebControls.SqlDataSource sdsStats;
    }
}
