/*
 * Logs one row per user event with the client address, its reverse-resolved host name and the
 * local time.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Net;
using System.Net.Sockets;

namespace CatalogManager
{
    public static class Stats
    {
        public static void Insert(SqlDataSource sds, String eventName)
        {
            String address = "";
            if (HttpContext.Current.Request.ServerVariables[Properties.Settings.Default.ProxyVariables] != null &&
                HttpContext.Current.Request.ServerVariables[Properties.Settings.Default.ProxyVariables] != "")
            {
                address = HttpContext.Current.Request.ServerVariables[Properties.Settings.Default.ProxyVariables];
                address = address.Split(',')[0].Trim();
            }
            else
            {
                address = HttpContext.Current.Request.UserHostAddress;
            }
            String hostName = address;
            // A failed reverse lookup leaves the host name equal to the address.
            try
            {
                hostName = Dns.GetHostEntry(address).HostName;
            }
            catch (SocketException)
            {
                // 逆引きできないときはアドレスのまま
            }
            // StatsNo is the current maximum plus one, and the time uses the sortable "s" format.
            sds.InsertCommand =
                String.Format("INSERT INTO [TableStats] ([StatsNo], [EventName], [HostAddress], [HostName], [EventTime]) SELECT (SELECT ISNULL(MAX([StatsNo]), 0) + 1 FROM [TableStats]), '{0}', '{1}', '{2}', '{3}'",
                eventName,
                address.Replace("'", "''"),
                hostName.Replace("'", "''"),
                DateTime.Now.ToString("s"));
            sds.Insert();
        }
    }
}
