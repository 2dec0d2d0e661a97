/*
 * Maintains the list of storage locations. A name is added only when no identical one exists and
 * deleted only when no catalog refers to it. Both handlers reuse the page's data sources by
 * overwriting their commands before calling them.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.VisualBasic.FileIO;

namespace CatalogManager
{
    public partial class SetStorage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                GridViewStorage.PageSize = Properties.Settings.Default.PageSize;
                this.TextBoxStorage.Focus();
            }
        }

        /// <summary>
        /// Runs the duplicate check through sdsStorage's select command and then resets that
        /// command to the full list, so the grid bound to it shows every storage again.
        /// </summary>
        protected void ButtonInsert_Click(object sender, EventArgs e)
        {
            //　重複確認
            this.sdsStorage.SelectCommand =
                String.Format("SELECT [Storage] FROM [TableStorage] WHERE [Storage] = '{0}'",
                TextBoxStorage.Text.Replace("'", "''"));
            // Exact-match duplicate check: when a row is found nothing is inserted and the text
            // stays in the box.
            DataView oldData = (DataView)this.sdsStorage.Select(new DataSourceSelectArguments());
            if (oldData.Table.Rows.Count == 0)
            {
                // 新規登録
                this.sdsStorage.InsertCommand =
                    String.Format("INSERT INTO [TableStorage] VALUES ('{0}')",
                    TextBoxStorage.Text.Replace("'", "''"));
                this.sdsStorage.Insert();
                this.TextBoxStorage.Text = "";
                // 統計
                Stats.Insert(this.sdsStats, "AddStorage");
            }
            // 検索
            this.sdsStorage.SelectCommand = "SELECT [Storage] FROM [TableStorage]";

            // フォーカス
            this.TextBoxStorage.Focus();
            this.LabelMessage.Text = "";
        }

        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            //　カタログに保管場所に指定されていないか確認
            this.sdsCatalog.SelectCommand =
                String.Format("SELECT [Storage] FROM [TableCatalog] WHERE [Storage] = '{0}'",
                TextBoxStorage.Text.Replace("'", "''"));
            // Any catalog row with exactly this storage blocks the delete, and the message label
            // explains why.
            DataView oldData = (DataView)this.sdsCatalog.Select(new DataSourceSelectArguments());
            if (oldData.Table.Rows.Count == 0)
            {
                // 保管場所削除
                this.sdsStorage.DeleteCommand =
                    String.Format("DELETE FROM [TableStorage] WHERE [Storage] = '{0}'",
                    TextBoxStorage.Text.Replace("'", "''"));
                // Removes the exact name; if none exists no row is affected, but the event is
                // still logged.
                this.sdsStorage.Delete();
                this.TextBoxStorage.Text = "";
                this.LabelMessage.Text = "";
                // フォーカス
                this.TextBoxStorage.Focus();
                // 統計
                Stats.Insert(this.sdsStats, "RemoveStorage");
            }
            else
            {
                this.LabelMessage.Text = "保管場所に設定されているカタログがあるので削除できません。";
            }
        }
    }
}
