/*
 * Drives the catalog search page. A MultiView switches between a single-box simple search (view 0)
 * and a multi-field detailed search (view 1), and Search builds the grid's SQL from whichever view
 * is active. Almost every event that changes the grid, such as paging, sorting, update, delete or
 * a view switch, calls Search again so the grid keeps the current filter. Search also looks up the
 * most frequent alternative maker name for the entered maker, keeps it in view state and offers it
 * through a link that refills the maker field and searches again. Searches, updates and deletes
 * are logged through Stats.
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

namespace CatalogManager
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Column 1 of the grid must be a HyperLinkField: its format string becomes the
            // configured base URL joined with {0}, so each row's bound value is placed after the
            // base.
            if (!this.Page.IsPostBack)
            {
                // ページサイズ
                GridViewCatalog.PageSize = Properties.Settings.Default.PageSize;
                // カタログファイルURL
                ((System.Web.UI.WebControls.HyperLinkField)GridViewCatalog.Columns[1]).DataNavigateUrlFormatString = System.IO.Path.Combine(Properties.Settings.Default.PublicCatalogBaseURL, "{0}");
                // カタログファイルの保管場所
                this.LabelCatalogFileBasePath.Text = "ファイルの保管場所は「" + Properties.Settings.Default.CatalogFileBasePath + "+\"カタログNo.\"」です。";
                // 表示
                switch (MultiView1.ActiveViewIndex)
                {
                    // On first load, focus goes to the first input of whichever view is active.
                    case 0:     /* 簡易検索 */
                        this.TextBoxCatalogNameMakerKeyword.Focus();
                        break;
                    case 1:     /* 詳細検索 */
                        this.TextBoxCatalogNo.Focus();
                        break;
                }
            }
        }

        /// <summary>
        /// After an inline edit is saved, the update is logged and the grid is rebuilt with the
        /// same filter.
        /// </summary>
        protected void GridViewCatalog_RowUpdated(object sender, GridViewUpdatedEventArgs e)
        {
            // 統計
            Stats.Insert(this.sdsStats, "UpdateCatalog");
            // 再度検索
            Search();
        }

        /// <summary>
        /// Sets the catalog select command from the active view and refreshes the maybe-maker
        /// suggestion; any other view index leaves the select command as it was.
        /// </summary>
        private void Search()
        {
            // カタログを検索
            String maker = "";
            switch(MultiView1.ActiveViewIndex)
            {
                case 0:  /* 簡易検索  */
                    // In simple mode the whole keyword box counts as the maker for the suggestion
                    // lookup.
                    maker = TextBoxCatalogNameMakerKeyword.Text;
                    // The same text is matched as a substring of name, maker or keyword. ISNULL
                    // turns NULL columns into '' so they can still match, and empty input gives
                    // LIKE '%%', which lists every row. A % or _ typed by the user still acts as a
                    // LIKE wildcard.
                    this.sdsCatalog.SelectCommand =
                        String.Format("SELECT [CatalogNo], [CatalogName], [Maker], [Keyword], [Storage], [UpdatedTime], [CreatedTime], [Protect], [Note] FROM [TableCatalog] WHERE ISNULL([CatalogName], '') LIKE '%{0}%' OR ISNULL([Maker], '') LIKE '%{0}%' OR ISNULL([Keyword], '') LIKE '%{0}%' ORDER BY [Maker], [CatalogName]",
                        TextBoxCatalogNameMakerKeyword.Text.Replace("'", "''"));
                    break;
                case 1:  /* 詳細検索   */
                    maker = TextBoxMaker.Text;
                    // The free-text maker takes precedence; the drop-down is used only when the
                    // text box is empty.
                    if (maker == "")
                    {
                        maker = DropDownListMaker.Text;
                    }
                    // All conditions are ANDed and each empty field becomes '%%', so only filled
                    // fields narrow the result. A NULL Protect counts as '0', and CatalogNo has no
                    // ISNULL, so a row with a NULL CatalogNo never matches.
                    this.sdsCatalog.SelectCommand =
                        String.Format("SELECT [CatalogNo], [CatalogName], [Maker], [Keyword], [Storage], [UpdatedTime], [CreatedTime], [Protect], [Note] FROM [TableCatalog] WHERE [CatalogNo] LIKE '%{0}%' AND ISNULL([CatalogName], '') LIKE '%{1}%' AND ISNULL([Maker], '') LIKE '%{2}%' AND ISNULL([Keyword], '') LIKE '%{3}%' AND ISNULL([Storage], '') LIKE '%{4}%' AND ISNULL([Protect], '0') LIKE '%{5}%' AND ISNULL([Note], '') LIKE '%{6}%' ORDER BY [Maker], [CatalogName]",
                        TextBoxCatalogNo.Text.Replace("'", "''"),
                        TextBoxCatalogName.Text.Replace("'", "''"),
                        maker.Replace("'", "''"),
                        TextBoxKeyword.Text.Replace("'", "''"),
                        DropDownListStorage.Text.Replace("'", "''"),
                        DropDownListProtect.SelectedValue,
                        TextBoxNote.Text.Replace("'", "''"));
                    break;
            }

            // MaybeMakerの検索
            this.sdsMaybeMaker.SelectCommand =
                String.Format("SELECT TOP 1 [MaybeMaker] FROM [TableMaybeMaker] WHERE [Maker] = '{0}' GROUP BY [MaybeMaker] ORDER BY COUNT(MaybeMaker) DESC",
                maker.Replace("'", "''"));
            // Exact match on maker, with grouping counting each candidate: rows foo→bar twice and
            // foo→baz once give bar.
            DataView data = (DataView)this.sdsMaybeMaker.Select(new DataSourceSelectArguments());
            if (data.Table.Rows.Count > 0)
            {
                // Kept in view state because LinkButtonMaybeMaker_Click runs on a later postback
                // and reads it from there.
                this.ViewState["MaybeMaker"] = data.Table.Rows[0][0].ToString();
                this.LinkButtonMaybeMaker.Text = "メーカーを「" + ViewState["MaybeMaker"] + "」にして再検索";
            }
            else
            {
                // With no candidate the link text is cleared, while the previous value stays in
                // view state.
                this.LinkButtonMaybeMaker.Text = null;
            }
        }

        protected void ButtonEdit_Click(object sender, EventArgs e)
        {
            // 再度検索
            Search();
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            // 再度検索
            Search();
        }

        /// <summary>
        /// Cell 6 of the row must hold a CheckBox as its first control; a checked box cancels the
        /// delete and the row stays.
        /// </summary>
        protected void GridViewCatalog_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // 保護フラグが立っていたら項目の削除を拒否する
            if (((CheckBox)GridViewCatalog.Rows[e.RowIndex].Cells[6].Controls[0]).Checked == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A completed delete is logged and the grid is rebuilt with the same filter.
        /// </summary>
        protected void GridViewCatalog_RowDeleted(object sender, GridViewDeletedEventArgs e)
        {
            // 統計
            Stats.Insert(this.sdsStats, "DeleteCatalog");
            // 再度検索
            Search();
        }

        protected void ButtonChangeDetailSearch_Click(object sender, EventArgs e)
        {
            // 詳細検索に表示を変える
            this.MultiView1.ActiveViewIndex = 1;
            // フォーカスをカタログNo.へ
            this.TextBoxCatalogNo.Focus();
            // 検索
            Search();
        }

        protected void ButtonChangeSimpleSearch_Click(object sender, EventArgs e)
        {
            // 簡易検索に表示を変える
            this.MultiView1.ActiveViewIndex = 0;
            // フォーカスをカタログ名or製作者or用途へ
            this.TextBoxCatalogNameMakerKeyword.Focus();
            // 検索
            Search();
        }

        protected void ButtonSimpleSearch_Click(object sender, EventArgs e)
        {
            // 統計
            Stats.Insert(this.sdsStats, "SimpleSearch");
            // フォーカスをカタログ名or製作者or用途へ
            this.TextBoxCatalogNameMakerKeyword.Focus();
            // 検索
            Search();
        }

        /// <summary>
        /// Only clears the box; the grid keeps the last results until the next search.
        /// </summary>
        protected void ButtonSimpleClear_Click(object sender, EventArgs e)
        {
            // クリア
            this.TextBoxCatalogNameMakerKeyword.Text = "";
            // フォーカスをカタログ名or製作者or用途へ
            this.TextBoxCatalogNameMakerKeyword.Focus();
        }

        protected void ButtonDetailSearch_Click(object sender, EventArgs e)
        {
            // 統計
            Stats.Insert(this.sdsStats, "DetailSearch");
            // フォーカスをカタログNo.へ
            this.TextBoxCatalogNo.Focus();
            // 検索
            Search();
        }

        /// <summary>
        /// Resets the detailed fields without searching; both drop-downs go back to their first
        /// item.
        /// </summary>
        protected void ButtonDetailClear_Click(object sender, EventArgs e)
        {
            // クリア
            this.TextBoxCatalogNo.Text = "";
            this.TextBoxCatalogName.Text = "";
            this.TextBoxMaker.Text = "";
            this.DropDownListMaker.Text = "";
            this.TextBoxKeyword.Text = "";
            this.DropDownListStorage.SelectedIndex = 0;
            this.DropDownListProtect.SelectedIndex = 0;
            // フォーカスをカタログNo.へ
            this.TextBoxCatalogNo.Focus();
        }

        /// <summary>
        /// Paging and sorting rebind the grid, so Search rebuilds the query from the current
        /// inputs.
        /// </summary>
        protected void GridViewCatalog_PageIndexChanged(object sender, EventArgs e)
        {
            // 再度検索
            Search();
        }

        protected void GridViewCatalog_Sorted(object sender, EventArgs e)
        {
            // 再度検索
            Search();
        }

        /// <summary>
        /// Uses the suggestion that the last Search saved in view state.
        /// </summary>
        protected void LinkButtonMaybeMaker_Click(object sender, EventArgs e)
        {
            // メーカー候補を入力して再検索
            switch (MultiView1.ActiveViewIndex)
            {
                // In simple mode the whole keyword box is replaced by the suggestion, dropping any
                // other words typed there.
                case 0:     /* 簡易検索 */
                    this.TextBoxCatalogNameMakerKeyword.Text = (String)ViewState["MaybeMaker"];
                    this.TextBoxCatalogNameMakerKeyword.Focus();
                    break;
                case 1:     /* 詳細検索 */
                    // The drop-down is emptied so only the text box carries the maker into Search.
                    this.DropDownListMaker.Text = "";
                    this.TextBoxMaker.Text = (String)ViewState["MaybeMaker"];
                    this.TextBoxCatalogNo.Focus();
                    break;
            }

            // 検索
            Search();
        }
    }
}
