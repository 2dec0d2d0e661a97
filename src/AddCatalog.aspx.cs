/*
 * Adds one catalog record from a form and then tells the user its number and file folder. On the
 * first request the name box gets focus. Once the storage drop-down has bound its items, it is
 * preset from a cookie. The add button checks the required fields and joins the selected
 * categories in front of the keywords. It then inserts the row with the next number worked out in
 * SQL and saves the chosen storage in a cookie. Finally it clears the inputs, reads the number
 * back to show it, and records a statistics entry.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;

namespace CatalogManager
{
    public partial class AddCatalog : System.Web.UI.Page
    {
        /// <summary>
        /// The cookie name is shared by the write in ButtonAdd_Click and the read in
        /// DropDownListStorage_DataBound, so the two must keep using the same name.
        /// </summary>
        private const String STORAGE_COOKIE = "storage";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // エンターキーをフォーカスを当てることにより有効化
                TextBoxCatalogName.Focus();
            }
        }

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            // 必須項目のチェック
            if (TextBoxCatalogName.Text == "")
            {
                // An empty name or maker returns with no message and nothing inserted.
                return;
            }
            if (TextBoxMaker.Text == "")
            {
                return;
            }

            // CheckBoxList から Category を構成
            String categoryString = "";
            foreach (ListItem li in CheckBoxListCategory.Items)
            {
                if (li.Selected)
                {
                    // Spaces are removed inside each name so that a single space can separate
                    // categories; for example, "Audio Video" and "Car" become "AudioVideo Car ",
                    // and keyword "red" then gives "AudioVideo Car red".
                    categoryString += li.Text.Replace("'", "''").Replace(" ", "") + " ";
                }
            }
            
            // カタログに登録
            sdsCatalog.InsertCommand = "INSERT INTO [TableCatalog] ([CatalogNo], [CatalogName], [Maker], [Keyword], [Storage], [UpdatedTime], [CreatedTime], [Protect], [Note]) SELECT (SELECT ISNULL(MAX([CatalogNo]), 0) + 1 FROM [TableCatalog]), '" + TextBoxCatalogName.Text.Replace("'", "''") + "', '" + TextBoxMaker.Text.Replace("'", "''") + "', '" + categoryString + TextBoxKeyword.Text.Replace("'", "''") + "', '" + DropDownListStorage.Text.Replace("'", "''") + "', '" + DateTime.Now.ToString("s") + "', '" + DateTime.Now.ToString("s") + "', '" + CheckBoxProtect.Checked.ToString() + "', '" + TextBoxNote.Text.Replace("'", "''") + "'";
            // CatalogNo is MAX + 1 inside the INSERT, so an empty table gets 1; Protect is stored
            // as the text "True" or "False".
            sdsCatalog.Insert();

            // 使用した保管場所を保存
            HttpCookie cookie = new HttpCookie(STORAGE_COOKIE, HttpUtility.UrlEncode(DropDownListStorage.Text));
            // The storage choice is remembered for three months from this request.
            cookie.Expires = DateTime.Now.AddMonths(3);
            Response.AppendCookie(cookie);

            // The storage drop-down is left as it is, so the next entry reuses the same location.
            TextBoxCatalogName.Text = "";
            TextBoxMaker.Text = "";
            TextBoxKeyword.Text = "";
            CheckBoxListCategory.ClearSelection();
            CheckBoxProtect.Checked = false;
            TextBoxNote.Text = "";

            // 追加したカタログ No. を表示
            sdsCatalog.SelectCommand = "SELECT ISNULL(MAX([CatalogNo]), 0) FROM [TableCatalog]";
            DataView tableCatalog = sdsCatalog.Select(DataSourceSelectArguments.Empty) as DataView;
            // After the insert, the highest CatalogNo is reported as the number just added.
            String catalogNo = tableCatalog.Table.Rows[0][0].ToString();
            // The folder is the base path joined with the number; for example, base "D:\Catalogs"
            // and number 12 give "D:\Catalogs\12".
            LabelAddedCatalogNo.Text = "カタログNo.「" + catalogNo + "」に追加しました。ファイルの保管場所は「" + Path.Combine(CatalogManager.Properties.Settings.Default.CatalogFileBasePath, catalogNo) + "」です。";

            // 次の入力の準備
            TextBoxCatalogName.Focus();

            // 統計
            Stats.Insert(sdsStats, "AddCatalog");
        }

        /// <summary>
        /// This runs after the drop-down binds, so FindByText can see its items; it is limited to
        /// the first request so a post-back does not overwrite the user's choice.
        /// </summary>
        protected void DropDownListStorage_DataBound(object sender, EventArgs e)
        {
            // 初期表示の時保管場所をCookieの値で初期化
            if (!Page.IsPostBack && Request.Cookies[STORAGE_COOKIE] != null)
            {
                // The value was UrlEncoded when written, and decoding restores text such as
                // non-ASCII location names.
                String cookieValue = HttpUtility.UrlDecode(Request.Cookies[STORAGE_COOKIE].Value);

                //リストに存在する場合のみ指定
                if (DropDownListStorage.Items.FindByText(cookieValue) != null)
                {
                    DropDownListStorage.Text = cookieValue;
                }
            }
        }
    }
}
