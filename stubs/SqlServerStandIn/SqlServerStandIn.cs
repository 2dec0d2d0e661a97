// SQL Server の代わり (スタブ)。ADO.NET のプロバイダーとして Web.config に登録され、
// このプログラムが送る T-SQL を SQLite 向けに書き換えて Mono.Data.Sqlite で実行する。
// 書き換え: SELECT TOP n ... → SELECT ... LIMIT n、ISNULL( → IFNULL(、
// 型付きの列に書かれる文字列リテラルを SQL Server と同じく変換 ('True'/'False' → 1/0、
// 現在のカルチャの書式の日時 (エクスポートした CSV の日時) → ISO 形式)。
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection() { return new SqliteConnection(); }
        public override DbCommand CreateCommand() { return new StandInCommand(); }
        public override DbParameter CreateParameter() { return new SqliteParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new StandInDataAdapter(); }
    }

    public class StandInDataAdapter : DbDataAdapter
    {
    }

    public class StandInCommand : DbCommand
    {
        private static readonly Regex top = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex token = new Regex(@"'(?:[^']|'')*'|\bISNULL\s*\(", RegexOptions.IgnoreCase);

        private readonly SqliteCommand command = new SqliteCommand();

        public override String CommandText { get; set; }
        public override Int32 CommandTimeout { get { return command.CommandTimeout; } set { command.CommandTimeout = value; } }
        public override CommandType CommandType { get { return command.CommandType; } set { command.CommandType = value; } }
        public override UpdateRowSource UpdatedRowSource { get { return command.UpdatedRowSource; } set { command.UpdatedRowSource = value; } }
        public override Boolean DesignTimeVisible { get; set; }
        protected override DbConnection DbConnection { get { return command.Connection; } set { command.Connection = (SqliteConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return command.Parameters; } }
        protected override DbTransaction DbTransaction { get { return command.Transaction; } set { command.Transaction = (SqliteTransaction)value; } }

        public override void Cancel() { command.Cancel(); }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return command.CreateParameter(); }
        public override Int32 ExecuteNonQuery() { return Translated().ExecuteNonQuery(); }
        public override Object ExecuteScalar() { return Translated().ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Translated().ExecuteReader(behavior); }

        private SqliteCommand Translated()
        {
            command.CommandText = ToSqlite(CommandText);
            return command;
        }

        public static String ToSqlite(String sql)
        {
            sql = top.Replace(sql, "SELECT $2 LIMIT $1");
            return token.Replace(sql, delegate(Match m)
            {
                if (m.Value[0] != '\'')
                {
                    return "IFNULL(";
                }
                String text = m.Value.Substring(1, m.Value.Length - 2);
                DateTime time;
                if (text == "True")
                {
                    return "1";
                }
                if (text == "False")
                {
                    return "0";
                }
                if (DateTime.TryParseExact(text, "G", CultureInfo.CurrentCulture, DateTimeStyles.None, out time))
                {
                    return "'" + time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                }
                return m.Value;
            });
        }
    }
}
