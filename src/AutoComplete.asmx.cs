/*
 * Answers script auto-complete requests with up to count maker names containing the typed text,
 * the most frequently used maker first. It opens its own connection through the provider factory
 * named by the "ConnectionString" setting and reads the names into a list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.Services;
using System.Configuration;
using System.Data.Common;

namespace CatalogManager
{
    /// <summary>
    /// AutoComplete の概要の説明です
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class AutoComplete : System.Web.Services.WebService
    {
        [WebMethod]
        public string[] GetCompletionList(string prefixText, int count)
        {
            List<string> ret = new List<string>();

            ConnectionStringSettings connectionSetting = ConfigurationManager.ConnectionStrings["ConnectionString"];
            DbProviderFactory factory = DbProviderFactories.GetFactory(connectionSetting.ProviderName);
            using (DbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionSetting.ConnectionString;

                DbCommand command = factory.CreateCommand();
                // GROUP BY turns repeated makers into one row each, and ORDER BY COUNT puts makers
                // with the most catalogs first.
                command.CommandText = "SELECT TOP " + count + " Maker FROM TableCatalog WHERE Maker LIKE @item GROUP BY Maker ORDER BY COUNT(Maker) DESC";
                command.Connection = connection;

                DbParameter par = factory.CreateParameter();
                par.ParameterName = "@item";
                // Wildcards on both sides match the text anywhere in the name, not only at the
                // start.
                par.Value = "%" + prefixText + "%";
                command.Parameters.Add(par);

                connection.Open();

                // The reader sits inside the connection's using block, so disposing the connection
                // ends it.
                DbDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // NULL makers never satisfy LIKE, so column 0 always holds text here.
                    ret.Add(reader.GetString(0));
                }
            }

            return ret.ToArray();
        }
    }
}
