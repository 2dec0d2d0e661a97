/*
 * Maintains the category list shown in a paged grid, whose page size comes from settings on the
 * first request. Adding first checks for an exact match and inserts only when none exists.
 * Deleting removes rows equal to the typed text. Each completed add and each delete logs a
 * statistics entry.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace CatalogManager
{
    public partial class SetCategory : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // ページあたりの表示件数
                GridViewCategory.PageSize = CatalogManager.Properties.Settings.Default.PageSize;

                // エンターキーをフォーカスを当てることにより有効化
                TextBoxCategory.Focus();
            }
        }

        protected void ButtonInsert_Click(object sender, EventArgs e)
        {
            // 重複しているかどうかをチェック
            sdsCategory.SelectCommand = "SELECT [Category] FROM [TableCategory] WHERE [Category] = '" + TextBoxCategory.Text.Replace("'", "''") + "'";
            DataView tableCategory = sdsCategory.Select(DataSourceSelectArguments.Empty) as DataView;
            // When a match exists, nothing is inserted and the text stays in the box.
            if (tableCategory.Table.Rows.Count == 0)
            {
                // 追加
                sdsCategory.InsertCommand = "INSERT INTO [TableCategory] VALUES ('" + TextBoxCategory.Text.Replace("'", "''") + "')";
                sdsCategory.Insert();

                TextBoxCategory.Text = "";

                // 統計
                Stats.Insert(sdsStats, "AddCategory");
            }
            // The query narrowed for the duplicate check is reset, so later selects through
            // sdsCategory return all categories again.
            sdsCategory.SelectCommand = "SELECT [Category] FROM [TableCategory]";
            TextBoxCategory.Focus();
        }

        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            // The delete runs even when no row matches, and a statistics entry is still logged.
            sdsCategory.DeleteCommand = "DELETE FROM [TableCategory] WHERE [Category] = '" + TextBoxCategory.Text.Replace("'", "''") + "'";
            sdsCategory.Delete();

            TextBoxCategory.Text = "";

            TextBoxCategory.Focus();

            // 統計
            Stats.Insert(sdsStats, "RemoveCategory");
        }
    }
}
