namespace CatalogManager
{
    public partial class AddCatalog
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSearchCatalog;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonAddCatalog;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonMoveStorage;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetStorage;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetCategory;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSetMaybeMaker;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox TextBoxCatalogName;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox TextBoxMaker;
        protected global::AjaxControlToolkit.AutoCompleteExtender TextBoxMaker_AutoCompleteExtender;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.CheckBoxList CheckBoxListCategory;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.TextBox TextBoxKeyword;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListStorage;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxProtect;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.TextBox TextBoxNote;
        protected global::System.Web.UI.WebControls.Button ButtonAdd;
        protected global::System.Web.UI.WebControls.Label LabelAddedCatalogNo;
        protected global::System.Web.UI.WebControls.SqlDataSource sdsStorage;
        protected global::System.Web.UI.WebControls.SqlDataSource sdsCatalog;
        protected global::System.Web.UI.WebControls.SqlDataSource sdsCategory;
        protected global::System.Web.UI.WebControls.SqlDataSource sdsStats;
    }
}
