// Stand-in for the Access engine (Jet OLE DB), which does not run off Windows: Mono's own
// System.Data.OleDb throws "OleDb is not implemented". These classes hold only the members that
// meterial.app.DbObject calls and hand the work on to SQLite through Mono.Data.Sqlite. A missing
// data file is made from the schema file beside it (same name, .sql), and the Access SQL that the
// program sends is turned into SQLite's: #date# literals, DATEDIFF('D', a, b), and text written
// into a date field.
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private readonly string path;
        internal SqliteConnection Inner;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(DateDiff));
        }

        public OleDbConnection(string connectionString)
        {
            path = Regex.Match(connectionString, "Data Source=([^;]*)").Groups[1].Value.Replace('\\', '/');
        }

        public void Open()
        {
            bool isNew = !File.Exists(path);
            Inner = new SqliteConnection("Data Source=" + path);
            Inner.Open();
            if (isNew)
            {
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.ChangeExtension(path, ".sql")), Inner))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void Dispose()
        {
            if (Inner != null) Inner.Dispose();
        }
    }

    public class OleDbCommand
    {
        internal readonly SqliteCommand Inner;
        public readonly OleDbParameterCollection Parameters;

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            Inner = new SqliteCommand(ToSqlite(sql, connection.Inner), connection.Inner);
            Parameters = new OleDbParameterCollection(Inner);
        }

        public int ExecuteNonQuery()
        {
            return Inner.ExecuteNonQuery();
        }

        // Text outside quoted literals: #date# becomes a quoted ISO date. A quoted value that an
        // UPDATE or one-field INSERT writes into a date field is stored as an ISO date, as Jet
        // turns text into its Date/Time type; empty text stores NULL.
        private static string ToSqlite(string sql, SqliteConnection conn)
        {
            string[] parts = Regex.Split(sql, "('(?:[^']|'')*')");
            for (int i = 0; i < parts.Length; i += 2)
            {
                parts[i] = Regex.Replace(parts[i], "#([^#]*)#", m => "'" + IsoDate(m.Groups[1].Value) + "'");
            }
            sql = string.Concat(parts);
            Match set = Regex.Match(sql, @"^\s*(?:UPDATE\s+(\w+)\s+SET\s+\[?(\w+)\]?\s*=\s*|INSERT\s+INTO\s+(\w+)\s*\(\s*\[?(\w+)\]?\s*\)\s*VALUES\s*\(\s*)'((?:[^']|'')*)'", RegexOptions.IgnoreCase);
            if (set.Success && IsDateField(conn, set.Groups[1].Value + set.Groups[3].Value, set.Groups[2].Value + set.Groups[4].Value))
            {
                string text = set.Groups[5].Value;
                string value = text.Trim() == "" ? "NULL" : "'" + IsoDate(text.Replace("''", "'")) + "'";
                sql = sql.Substring(0, set.Groups[5].Index - 1) + value + sql.Substring(set.Groups[5].Index + text.Length + 1);
            }
            return sql;
        }

        private static bool IsDateField(SqliteConnection conn, string table, string field)
        {
            using (SqliteCommand cmd = new SqliteCommand("PRAGMA table_info(" + table + ")", conn))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (string.Equals(reader["name"].ToString(), field, StringComparison.OrdinalIgnoreCase))
                        return reader["type"].ToString().ToUpperInvariant().Contains("DATE");
                }
            }
            return false;
        }

        private static string IsoDate(string text)
        {
            DateTime date;
            if (!DateTime.TryParse(text, out date) && !DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                throw new InvalidOperationException("标准表达式中数据类型不匹配。");
            return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }

    public class OleDbParameterCollection
    {
        private readonly SqliteCommand command;

        internal OleDbParameterCollection(SqliteCommand command)
        {
            this.command = command;
        }

        // Jet's parameters are positional ("?"), so the name is not used.
        public void AddWithValue(string name, object value)
        {
            command.Parameters.Add(new SqliteParameter { Value = value });
        }
    }

    public class OleDbDataAdapter
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand command)
        {
            this.command = command;
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return new SqliteDataAdapter(command.Inner).Fill(dataSet, srcTable);
        }
    }

    // DATEDIFF('D', a, b): whole days from a to b, NULL when either is NULL.
    [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal class DateDiff : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[1] == null || args[1] is DBNull || args[2] == null || args[2] is DBNull)
                return DBNull.Value;
            return (long)(Convert.ToDateTime(args[2], CultureInfo.InvariantCulture).Date - Convert.ToDateTime(args[1], CultureInfo.InvariantCulture).Date).TotalDays;
        }
    }
}
