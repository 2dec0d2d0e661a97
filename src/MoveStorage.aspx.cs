/*
 * Moves every catalog stored in the source location to the destination location with one UPDATE,
 * stamps the update time, and logs a statistics entry.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace CatalogManager
{
    public partial class MoveStorage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void ButtonMove_Click(object sender, EventArgs e)
        {
            // If source and destination are the same, the matching rows still get a new
            // UpdatedTime.
            sdsCatalog.UpdateCommand = "UPDATE [TableCatalog] SET [Storage] = '" + DropDownListDestStorage.Text.Replace("'", "''") + "', [UpdatedTime] = '" + DateTime.Now.ToString("s") + "' WHERE [Storage] = '" + DropDownListSourceStorage.Text.Replace("'", "''") + "'";
            sdsCatalog.Update();

            // 統計
            Stats.Insert(sdsStats, "MoveCatalog");
        }
    }
}
