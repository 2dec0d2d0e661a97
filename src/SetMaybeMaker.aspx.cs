/*
 * Maintains the table that maps a maker name to alternative maker names, which the catalog search
 * uses for its suggestion. Both text boxes are LIKE patterns with no wildcards added, so % matches
 * anything, and ButtonClear resets both boxes to it. Search, insert and delete all read the same
 * two boxes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.VisualBasic.FileIO;

namespace CatalogManager
{
    public partial class SetMaybeMaker : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                GridViewMaybeMaker.PageSize = Properties.Settings.Default.PageSize;
                this.TextBoxMaker.Focus();
            }
        }

        /// <summary>
        /// Patterns are used as typed: foo matches only exactly foo, while foo% also matches
        /// foobar.
        /// </summary>
        protected void ButtonSearch_Click(object sender, EventArgs e)
        {
            // MaybeMakerの検索
            this.sdsMaybeMaker.SelectCommand =
                String.Format("SELECT * FROM [TableMaybeMaker] WHERE [Maker] LIKE '{0}' AND [MaybeMaker] LIKE '{1}'",
                TextBoxMaker.Text.Replace("'", "''"),
                TextBoxMaybeMaker.Text.Replace("'", "''"));
            this.TextBoxMaker.Focus();
        }

        protected void ButtonClear_Click(object sender, EventArgs e)
        {
            // 検索クリア
            this.TextBoxMaker.Text = "%";
            this.TextBoxMaybeMaker.Text = "%";
            this.TextBoxMaker.Focus();
        }

        /// <summary>
        /// Only a concrete pair is added: both boxes must be non-empty and not the bare %. The new
        /// MaybeNo is the current maximum plus one, or 1 for an empty table, computed inside the
        /// same statement.
        /// </summary>
        protected void ButtonInsert_Click(object sender, EventArgs e)
        {
            // 異なる入力を利用して登録
            if ( this.TextBoxMaker.Text != "%" && TextBoxMaybeMaker.Text != "%" &&
                this.TextBoxMaker.Text != "" && TextBoxMaybeMaker.Text != "")
            {
                this.sdsMaybeMaker.InsertCommand =
                    String.Format("INSERT INTO [TableMaybeMaker] ([MaybeNo], [Maker], [MaybeMaker]) SELECT (SELECT ISNULL(MAX([MaybeNo]), 0) + 1 FROM [TableMaybeMaker]), '{0}', '{1}'",
                    TextBoxMaker.Text.Replace("'", "''"),
                    TextBoxMaybeMaker.Text.Replace("'", "''"));
                // The boxes reset and the event is logged only when the insert branch runs.
                this.sdsMaybeMaker.Insert();
                this.TextBoxMaker.Text = "%";
                this.TextBoxMaybeMaker.Text = "%";
                this.TextBoxMaker.Focus();
                // 統計
                Stats.Insert(this.sdsStats, "AddMaybeMaker");
            }
        }

        /// <summary>
        /// Refuses when both boxes are %, which would match every row; otherwise removes every row
        /// matching both patterns, so maker foo with % removes all candidates for foo.
        /// </summary>
        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            // 検索条件に合致するものを削除する
            if (TextBoxMaker.Text != "%" || TextBoxMaybeMaker.Text != "%")
            {
                this.sdsMaybeMaker.DeleteCommand =
                    String.Format("DELETE FROM [TableMaybeMaker] WHERE [Maker] LIKE '{0}' AND [MaybeMaker] LIKE '{1}'",
                    TextBoxMaker.Text.Replace("'", "''"),
                    TextBoxMaybeMaker.Text.Replace("'", "''"));
                this.sdsMaybeMaker.Delete();
                this.TextBoxMaker.Text = "%";
                this.TextBoxMaybeMaker.Text = "%";
                this.TextBoxMaker.Focus();
                // 統計
                Stats.Insert(this.sdsStats, "RemoveMaybeMaker");
            }
        }
    }
}
