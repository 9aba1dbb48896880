/*
 * Builds a Jet OLE DB connection string from a database file path and runs one statement per call
 * against it. Each call opens its own connection and disposes it before returning, so no
 * connection is held between calls. Queries return a DataSet holding one named table, and commands
 * return whether any row changed.
 */
using System.Data;
using System.Data.OleDb;

namespace meterial.app
{
    /// <summary>
    /// ACCESS 数据库访问
    /// </summary>
    public class DbObject
    {
        private readonly string connectionString;

        public DbObject(string dbFile)
        {
            connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbFile;
        }

        /// <summary>
        /// 执行增删改语句，有记录被修改时返回 true
        /// </summary>
        public bool ExecuteNonQuery(string sql)
        {
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                conn.Open();
                return new OleDbCommand(sql, conn).ExecuteNonQuery() > 0;
            }
        }

        /// <summary>
        /// 执行查询，values 依次代入语句中的 ? 参数
        /// </summary>
        public DataSet ExecuteQuery(string sql, string tableName, params object[] values)
        {
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                conn.Open();
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                // Parameters are bound by position, so the first value fills the first ? and the
                // values must follow the placeholders' order.
                foreach (object value in values)
                {
                    cmd.Parameters.AddWithValue("?", value);
                }
                DataSet ds = new DataSet();
                new OleDbDataAdapter(cmd).Fill(ds, tableName);
                return ds;
            }
        }
    }
}
