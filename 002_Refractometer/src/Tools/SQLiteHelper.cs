using System;
using System.Data.SQLite;
using DataClass;

namespace Tools
{
    /// <summary>
    /// The measurement table's access, over DataClass.DataConn (Refractometer\data.db in the
    /// application data folder); errors are logged there and give 0 or false.
    /// </summary>
    public class SQLiteHelper
    {
        public bool TableExists(string tableName)
        {
            object count = DataConn.ExecuteSql("select count(*) from sqlite_master where type='table' and name=@name", new[] { new SQLiteParameter("@name", tableName) }, true);
            return Convert.ToInt64(count ?? 0) > 0;
        }

        public int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, null);
        }

        public int ExecuteNonQuery(string sql, SQLiteParameter[] parameters)
        {
            return Convert.ToInt32(DataConn.ExecuteSql(sql, parameters) ?? 0);
        }
    }
}
