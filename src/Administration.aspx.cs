/*
 * Backs an administration page that moves whole tables in and out as CSV and can empty them. Each
 * button handler passes a fixed table name, a download name prefix and the page's data source for
 * that table to one of three shared routines. Export reads every row through the data source and
 * streams a quoted CSV back as an attachment. Import replaces the table's contents with the rows
 * of an uploaded CSV inside one database transaction, and Clear deletes all rows. Import reads
 * UTF-8, which is the encoding Export's StreamWriter writes by default.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.VisualBasic.FileIO;

namespace CatalogManager
{
    public partial class Administration : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // バージョン
                AssemblyTitleAttribute title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
                // Each of the three attributes must be declared on the assembly:
                // GetCustomAttribute returns null for a missing one, and reading its property then
                // throws.
                AssemblyFileVersionAttribute version = (AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute));
                AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute));
                this.LabelInfo.Text = title.Title + " " + version.Version + " " + copyright.Copyright;
            }
        }

        /// <summary>
        /// Builds the CSV in memory from a SELECT * of the table, so columns come out in the
        /// table's own column order, which is the order Import's positional INSERT expects back.
        /// </summary>
        protected void Export(String tableName, String fileName, SqlDataSource sds)
        {
            // テンポラリ
            String temp = Path.GetTempFileName();

            // CSV文字列構築
            StringBuilder csvBuffer = new StringBuilder();
            sds.SelectCommand = String.Format("SELECT * FROM [{0}] ", tableName);
            // The data source must be in DataSet mode for Select to return a DataView; in
            // DataReader mode this cast would fail.
            DataView allData = (DataView)sds.Select(new DataSourceSelectArguments());
            foreach (DataRow row in allData.Table.Rows)
            {
                csvBuffer.Append("\"");
                // Every field is wrapped in double quotes and inner quotes are doubled, so a value
                // say "hi" becomes "say ""hi"""; a DBNull field becomes an empty string through
                // ToString.
                csvBuffer.Append(row[0].ToString().Replace("\"", "\"\""));
                // Starting at column 1 puts the "," separator between fields, so a three-column
                // row A, B, C is written as "A","B","C" followed by a line break.
                for (Int32 i = 1; i < row.Table.Columns.Count; i++)
                {
                    csvBuffer.Append("\",\"");
                    csvBuffer.Append(row[i].ToString().Replace("\"", "\"\""));
                }
                csvBuffer.AppendLine("\"");
            }

            // テンポラリ書き込み
            using (StreamWriter sw = new StreamWriter(temp))
            {
                sw.Write(csvBuffer.ToString());
            }

            // ダウンロード処理
            Response.ContentType = "application/octet-stream";
            // The download name is the caller's prefix plus the server's local time, so the prefix
            // catalog gives catalog_yyyyMMdd_HHmmss.csv.
            Response.AddHeader("Content-Disposition", "attachment; filename = " + fileName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv");
            Response.Flush();
            // Passing true reads the file into memory first, which is what lets the temp file be
            // deleted before the response is finished.
            Response.WriteFile(temp, true);

            // テンポラリ消す
            File.Delete(temp);
            // Response.End stops the page here, so nothing else is appended after the CSV; it
            // comes after the delete so the temp file is removed first.
            Response.End();
        }

        /// <summary>
        /// Replaces all rows of the table with the uploaded CSV, one INSERT per record. Because
        /// VALUES is positional, each line needs exactly as many fields as the table has columns,
        /// in column order.
        /// </summary>
        protected void Import(String tableName, FileUpload fileUpload, SqlDataSource sds)
        {
            // ファイルが選ばれている場合のみ以下を実行
            if(fileUpload.HasFile == false)
            {
                // Without a chosen file the table is left untouched.
                return;
            }

            // テンポラリ
            String temp = Path.GetTempFileName();
            // The finally removes the saved upload whether the import commits or throws.
            try
            {
                // アップロードファイルを書き込み
                HttpPostedFile postedFile = fileUpload.PostedFile;
                postedFile.SaveAs(temp);

                // 削除とインポートをひとつのトランザクションで行い、途中で失敗したら元のデータに戻す
                DbProviderFactory factory = DbProviderFactories.GetFactory(sds.ProviderName);
                // The connection is opened from the data source's provider name and connection
                // string, so that the DELETE and the INSERTs can share one transaction.
                using (DbConnection connection = factory.CreateConnection())
                {
                    connection.ConnectionString = sds.ConnectionString;
                    connection.Open();
                    DbCommand command = factory.CreateCommand();
                    command.Connection = connection;
                    // The transaction is set on the single command reused for every later
                    // statement. If anything throws before Commit, the connection is disposed with
                    // the transaction still open and the provider rolls it back, so the old rows
                    // remain.
                    command.Transaction = connection.BeginTransaction();

                    // テーブルから削除
                    command.CommandText = String.Format("DELETE FROM [{0}]", tableName);
                    command.ExecuteNonQuery();

                    // インポート
                    using (TextFieldParser parser = new TextFieldParser(temp, Encoding.UTF8))
                    {
                        parser.TextFieldType = FieldType.Delimited;
                        // TextFieldParser also undoes the quoting Export writes, turning "say
                        // ""hi""" back into say "hi".
                        parser.SetDelimiters(",");
                        while (parser.EndOfData == false)
                        {
                            // レコードを文字列型配列に代入
                            string[] columns = parser.ReadFields();
                            for (Int32 i = 0; i < columns.Length; i++)
                            {
                                // シングルクォートを２つに増やしてエスケープしておく
                                columns[i] = columns[i].Replace("'", "''");
                            }
                            // Every value is sent as a string literal, so fields 12 and O'Neil
                            // become VALUES ('12','O''Neil'). An empty field becomes '' rather
                            // than NULL, and the database must convert the text to each column's
                            // type.
                            command.CommandText = String.Format("INSERT INTO [{0}] VALUES ('{1}')", tableName, String.Join("','", columns));
                            command.ExecuteNonQuery();
                        }
                    }
                    // Commit is reached only after the last line, so a line that fails to parse or
                    // insert discards the whole import, including the DELETE.
                    command.Transaction.Commit();
                }
            }
            finally
            {
                // テンポラリ消す
                File.Delete(temp);
            }
        }

        /// <summary>
        /// Empties the table through the data source's delete command in a single statement,
        /// without a confirmation step or transaction in this code.
        /// </summary>
        protected void Clear(String tableName, SqlDataSource sds)
        {
            // テーブルから削除
            sds.DeleteCommand = String.Format("DELETE FROM [{0}]", tableName);
            sds.Delete();
        }

        /// <summary>
        /// Each Export/Import/Clear trio below binds one table to its download prefix, upload
        /// control and data source, and the three methods above do the work.
        /// </summary>
        protected void ButtonCatalogExport_Click(object sender, EventArgs e)
        {
            Export("TableCatalog", "catalog", this.sdsCatalog);
        }

        protected void ButtonCatalogImport_Click(object sender, EventArgs e)
        {
            Import("TableCatalog", FileUploadCatalog, this.sdsCatalog);
        }

        protected void ButtonCatalogClear_Click(object sender, EventArgs e)
        {
            Clear("TableCatalog", this.sdsCatalog);
        }

        protected void ButtonStorageExport_Click(object sender, EventArgs e)
        {
            Export("TableStorage", "storage", this.sdsStorage);
        }

        protected void ButtonStorageImport_Click(object sender, EventArgs e)
        {
            Import("TableStorage", FileUploadStorage, this.sdsStorage);
        }

        protected void ButtonStorageClear_Click(object sender, EventArgs e)
        {
            Clear("TableStorage", this.sdsStorage);
        }

        protected void ButtonCategoryExport_Click(object sender, EventArgs e)
        {
            Export("TableCategory", "category", this.sdsCategory);
        }

        protected void ButtonCategoryImport_Click(object sender, EventArgs e)
        {
            Import("TableCategory", FileUploadCategory, this.sdsCategory);
        }

        protected void ButtonCategoryClear_Click(object sender, EventArgs e)
        {
            Clear("TableCategory", this.sdsCategory);
        }

        protected void ButtonMaybeMakerExport_Click(object sender, EventArgs e)
        {
            Export("TableMaybeMaker", "maybe_maker", this.sdsMaybeMaker);
        }

        protected void ButtonMaybeMakerImport_Click(object sender, EventArgs e)
        {
            Import("TableMaybeMaker", FileUploadMaybeMaker, this.sdsMaybeMaker);
        }

        protected void ButtonMaybeMakerClear_Click(object sender, EventArgs e)
        {
            Clear("TableMaybeMaker", this.sdsMaybeMaker);
        }

        protected void ButtonStatsExport_Click(object sender, EventArgs e)
        {
            Export("TableStats", "stats", this.sdsStats);
        }

        protected void ButtonStatsImport_Click(object sender, EventArgs e)
        {
            Import("TableStats", FileUploadStats, this.sdsStats);
        }

        protected void ButtonStatsClear_Click(object sender, EventArgs e)
        {
            Clear("TableStats", this.sdsStats);
        }
    }
}
