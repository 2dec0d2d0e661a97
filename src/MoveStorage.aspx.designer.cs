namespace CatalogManager
{
    public partial class MoveStorage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSearchCatalog;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonAddCatalog;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonMoveStorage;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetStorage;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetCategory;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetMaybeMaker;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListSourceStorage;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListDestStorage;
        protected global::System.Web.UI.WebControls.Button ButtonMove;
        protected global::System.Web.UI.WebControls.SqlDataSource sdsStorage;
        protected global::System.Web.UI.WebControls.SqlDataSource sdsCatalog;
        protected global::System.Web.UI.WebControls.SqlDataSource sdsStats;
        protected global::System.Web.UI.WebControls.Label Label3;
    }
}
