/*
 * Writes a collected DataTable either to a file in one of six formats or, one row at a time, to a
 * SQLite, MySQL, SQL Server or Oracle database. ExportFile selects the format. Text, CSV and HTML
 * are built in memory by Delimited, DelimitedLine and HtmlTable, while Excel and Word go through
 * NPOI. For databases, each New*Table method makes sure the table exists through NewTable, and
 * each Export* method runs a saved statement for one row through Insert. Every database call opens
 * and closes its own connection, and the constructor keeps no state.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XWPF.UserModel;
using SoukeyResource;

namespace Soukey.publish
{
    /// <summary>
    /// 发布采集数据：写入文件或数据库
    /// </summary>
    public class cPublishData
    {
        public cPublishData(string workPath)
        {
        }

        /// <summary>
        /// 按类型写出数据文件；文件名中的{Date}替换为当天日期
        /// </summary>
        public void ExportFile(cGlobalParas.PublishType type, string taskName, string fileName, DataTable data, bool withHeader, bool append)
        {
            // Only the exact spelling {Date} is replaced, by today's local date as eight digits
            // (year, month, day).
            fileName = fileName.Replace("{Date}", DateTime.Now.ToString("yyyyMMdd"));
            string dir = Path.GetDirectoryName(fileName);
            // A bare file name has no directory part, so nothing is created and the file is
            // written relative to the current directory.
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            // A type with no case below writes nothing, although the directory above may already
            // have been created.
            switch (type)
            {
                case cGlobalParas.PublishType.Text:
                    // Fields are joined with tabs and written unquoted. Encoding.UTF8 puts a
                    // byte-order mark at the start of the file, and WriteAllText replaces any
                    // existing file.
                    File.WriteAllText(fileName, Delimited(data, withHeader, "\t", false), Encoding.UTF8);
                    break;
                case cGlobalParas.PublishType.XML:
                    // The copy lets the table be named without changing the caller's table;
                    // DataTable.WriteXml throws when TableName is empty, so "row" is used then.
                    DataTable t = data.Copy();
                    if (string.IsNullOrEmpty(t.TableName))
                        t.TableName = "row";
                    t.WriteXml(fileName);
                    break;
                case cGlobalParas.PublishType.CSV:
                    File.WriteAllText(fileName, Delimited(data, withHeader, ",", true), Encoding.UTF8);
                    break;
                case cGlobalParas.PublishType.Html:
                    File.WriteAllText(fileName, HtmlTable(taskName, data), Encoding.UTF8);
                    break;
                // Row 0 always holds the column names here, whatever withHeader says; data rows
                // start at 1 and every value is stored as text. The .xls format that HSSF writes
                // has at most 65,536 rows.
                case cGlobalParas.PublishType.Excel:
                    HSSFWorkbook book = new HSSFWorkbook();
                    ISheet sheet = book.CreateSheet(taskName);
                    IRow head = sheet.CreateRow(0);
                    for (int c = 0; c < data.Columns.Count; c++)
                        head.CreateCell(c).SetCellValue(data.Columns[c].ColumnName);
                    for (int i = 0; i < data.Rows.Count; i++)
                    {
                        IRow row = sheet.CreateRow(i + 1);
                        for (int c = 0; c < data.Columns.Count; c++)
                            row.CreateCell(c).SetCellValue(data.Rows[i][c].ToString());
                    }
                    // The finally block closes the stream even when Write throws, which can leave
                    // a partly written file.
                    FileStream xls = File.Create(fileName);
                    try
                    {
                        book.Write(xls);
                    }
                    finally
                    {
                        xls.Close();
                    }
                    break;
                case cGlobalParas.PublishType.Word:
                    XWPFDocument doc = new XWPFDocument();
                    // The table gets one extra row for the column names, which is always filled;
                    // data row i goes to table row i + 1.
                    XWPFTable table = doc.CreateTable(data.Rows.Count + 1, data.Columns.Count);
                    for (int c = 0; c < data.Columns.Count; c++)
                        table.GetRow(0).GetCell(c).SetText(data.Columns[c].ColumnName);
                    for (int i = 0; i < data.Rows.Count; i++)
                        for (int c = 0; c < data.Columns.Count; c++)
                            table.GetRow(i + 1).GetCell(c).SetText(data.Rows[i][c].ToString());
                    FileStream docx = File.Create(fileName);
                    try
                    {
                        doc.Write(docx);
                    }
                    finally
                    {
                        docx.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// 每行一条记录，字段以sep分隔；CSV的字段含分隔符、引号或换行时加引号
        /// </summary>
        private static string Delimited(DataTable data, bool withHeader, string sep, bool isCsv)
        {
            StringBuilder sb = new StringBuilder();
            if (withHeader)
                sb.Append(DelimitedLine(Columns(data), sep, isCsv));
            foreach (DataRow r in data.Rows)
                sb.Append(DelimitedLine(Array.ConvertAll<object, string>(r.ItemArray, Convert.ToString), sep, isCsv));
            return sb.ToString();
        }

        /// <summary>
        /// When isCsv is set, quoting changes the passed array in place. For example, the field
        /// a,"b becomes "a,""b" because inner quotes are doubled and the whole field is wrapped.
        /// Every line, including the last, ends with CRLF.
        /// </summary>
        private static string DelimitedLine(string[] fields, string sep, bool isCsv)
        {
            for (int i = 0; isCsv && i < fields.Length; i++)
            {
                if (fields[i].IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                    fields[i] = "\"" + fields[i].Replace("\"", "\"\"") + "\"";
            }
            return string.Join(sep, fields) + "\r\n";
        }

        private static string[] Columns(DataTable data)
        {
            string[] names = new string[data.Columns.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = data.Columns[i].ColumnName;
            return names;
        }

        private static string HtmlTable(string title, DataTable data)
        {
            // The title, column names and cell texts are all HTML-encoded. A header row is always
            // written.
            StringBuilder sb = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(title) + "</title></head><body><table border=\"1\"><tr>");
            foreach (string c in Columns(data))
                sb.Append("<th>").Append(WebUtility.HtmlEncode(c)).Append("</th>");
            sb.Append("</tr>");
            foreach (DataRow r in data.Rows)
            {
                sb.Append("<tr>");
                foreach (object v in r.ItemArray)
                    sb.Append("<td>").Append(WebUtility.HtmlEncode(v.ToString())).Append("</td>");
                sb.Append("</tr>");
            }
            return sb.Append("</table></body></html>").ToString();
        }

        /// <summary>
        /// SQLite的数据文件路径按本机的目录分隔符书写，其目录不存在时创建
        /// </summary>
        private static DbConnection Sqlite(string connString)
        {
            // Every backslash in the whole connection string is turned into the local separator,
            // so Data Source=data\a.db opens data/a.db on Linux.
            Mono.Data.Sqlite.SqliteConnectionStringBuilder b = new Mono.Data.Sqlite.SqliteConnectionStringBuilder(connString.Replace('\\', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(Path.GetDirectoryName(b.DataSource));
            return new Mono.Data.Sqlite.SqliteConnection(b.ConnectionString);
        }

        public void NewSqliteTable(DataColumnCollection columns, string connString, string tableName)
        {
            // Each dialect passes its own identifier quotes to NewTable: double quotes for SQLite
            // and Oracle, backticks for MySQL and brackets for SQL Server.
            NewTable(Sqlite(connString), columns, tableName, "\"", "\"");
        }

        public void NewMySqlTable(DataColumnCollection columns, string connString, string tableName)
        {
            NewTable(new MySqlConnector.MySqlConnection(connString), columns, tableName, "`", "`");
        }

        public void NewMSSqlServerTable(DataColumnCollection columns, string connString, string tableName)
        {
            NewTable(new System.Data.SqlClient.SqlConnection(connString), columns, tableName, "[", "]");
        }

        public void NewOracleTable(DataColumnCollection columns, string connString, string tableName)
        {
            NewTable(new System.Data.OracleClient.OracleConnection(connString), columns, tableName, "\"", "\"");
        }

        public void ExportSqlite(DataColumnCollection columns, object rowValues, string connString, string sql, string tableName, bool isTrans)
        {
            // rowValues must be an object[] in the same order as columns; any other type makes
            // this cast throw InvalidCastException.
            Insert(Sqlite(connString), columns, (object[])rowValues, sql);
        }

        public void ExportMySql(DataColumnCollection columns, object rowValues, string connString, string sql, string tableName, bool isTrans)
        {
            Insert(new MySqlConnector.MySqlConnection(connString), columns, (object[])rowValues, sql);
        }

        public void ExportMSSql(DataColumnCollection columns, object rowValues, string connString, string sql, string tableName, bool isTrans)
        {
            Insert(new System.Data.SqlClient.SqlConnection(connString), columns, (object[])rowValues, sql);
        }

        public void ExportOracle(DataColumnCollection columns, object rowValues, string connString, string sql, string tableName, bool isTrans)
        {
            Insert(new System.Data.OracleClient.OracleConnection(connString), columns, (object[])rowValues, sql);
        }

        /// <summary>
        /// 表不存在时按结果的列建表，各列为文本
        /// </summary>
        private static void NewTable(DbConnection conn, DataColumnCollection columns, string tableName, string q1, string q2)
        {
            try
            {
                conn.Open();
                DbCommand cmd = conn.CreateCommand();
                // The probe selects no rows. If it runs, the table already exists and the method
                // returns; any DbException, not only one for a missing table, leads on to the
                // create statement.
                cmd.CommandText = "select * from " + q1 + tableName + q2 + " where 1=0";
                try
                {
                    cmd.ExecuteNonQuery();
                    return;
                }
                catch (DbException)
                {
                }
                // For columns A and B with double quotes, this builds create table "t" ("A"
                // varchar(4000), "B" varchar(4000)).
                StringBuilder sb = new StringBuilder("create table " + q1 + tableName + q2 + " (");
                for (int i = 0; i < columns.Count; i++)
                    sb.Append(i == 0 ? "" : ", ").Append(q1 + columns[i].ColumnName + q2).Append(" varchar(4000)");
                cmd.CommandText = sb.Append(")").ToString();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                // Close runs even when Open or either command throws.
                conn.Close();
            }
        }

        /// <summary>
        /// 执行步骤中保存的插入语句，语句中的@列名以该行的值作为参数
        /// </summary>
        private static void Insert(DbConnection conn, DataColumnCollection columns, object[] values, string sql)
        {
            try
            {
                conn.Open();
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                for (int i = 0; i < columns.Count; i++)
                {
                    // Only columns named in the statement become parameters, and \b stops a prefix
                    // from matching. With columns Title, Url and Body, insert into t
                    // values(@Title,@Url) binds two values and skips Body, and @TitleX would not
                    // match Title.
                    if (!Regex.IsMatch(sql, "@" + Regex.Escape(columns[i].ColumnName) + @"\b"))
                        continue;
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = "@" + columns[i].ColumnName;
                    // Values are taken by position, so values must be at least as long as the
                    // index of every column the statement uses.
                    p.Value = values[i];
                    cmd.Parameters.Add(p);
                }
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
