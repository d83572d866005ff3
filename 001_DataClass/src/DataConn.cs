/*
 * Gives the rest of the library its SQLite access. The static constructor fixes the database path
 * under the user's application-data folder and seeds the file once from a copy beside the
 * executable. MyConn opens a new connection on every read. The one-argument helpers open, close
 * and dispose their own connection, while the forms taking a connection leave it open, so several
 * calls can share one connection and one transaction. Query errors are caught and become an empty
 * table, false, null, zero or "", mostly with a console log. GetObjectInfo and
 * GetListFromDataTable copy result columns into same-named public properties by reflection.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Reflection;

namespace DataClass
{
    public class DataConn
    {
        /// <summary>
        /// Set once by the static constructor; every connection MyConn opens points at this file.
        /// </summary>
        private static string dbFileName;
        static DataConn()
        {
            string appDataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), sys_Parameter.AppDirName);
            dbFileName = Path.Combine(appDataDir, "data.db");

            // The copy happens only when no database exists yet, so a database the user already
            // has is never replaced by the file beside the executable.
            if (!File.Exists(dbFileName))
            {
                string dataSrc = Path.Combine(Application.StartupPath, "data.db");
                Directory.CreateDirectory(appDataDir);
                // When there is no file to copy, nothing is copied and only the directory is
                // created.
                if (File.Exists(dataSrc)) System.IO.File.Copy(dataSrc, dbFileName);
            }
        }

        /// <summary>
        /// Each read builds and opens a separate connection, so the caller owns it and must close
        /// and dispose it. Reading the property twice gives two connections. A failure to open is
        /// thrown from the getter itself, before any of the helpers' try blocks.
        /// </summary>
        public static System.Data.IDbConnection MyConn
        {
            get
            {
                SQLiteConnection SQLconn = new SQLiteConnection("Data Source=" + dbFileName + ";Version=3;");

                SQLconn.Open();

                return SQLconn;
            }
        }

        /// <summary>
        /// Opens one connection and closes it at once. On failure it logs the error, shows an error
        /// message box and returns false.
        /// </summary>
        public static bool TestConnect()
        {
            bool rs = false;
            try
            {
                MyConn.Close();
                rs = true;
            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
                System.Windows.Forms.MessageBox.Show("打开数据库失败。", "错误");
            }

            return rs;
        }

        /// <summary>
        /// The table can still be returned after the connection is disposed, because a filled
        /// DataTable holds its rows in memory.
        /// </summary>
        public static System.Data.DataTable GetInfo(string sql)
        {
            using (var conn = MyConn)
            {
                if (conn == null) return new System.Data.DataTable();
                try
                {
                    return GetInfo(sql, conn);
                }
                catch (Exception E)
                {
                    Console.WriteLine(E.ToString());
                }
                finally
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                    {
                        conn.Close();
                    }
                    conn.Dispose();
                }

                return new System.Data.DataTable();
            }
        }

        /// <summary>
        /// The connection is cast to SQLiteConnection, so any other connection type throws inside
        /// the try and gives an empty table. Only the first result set is returned. A statement
        /// with no result set, such as an UPDATE, also gives an empty table.
        /// </summary>
        public static System.Data.DataTable GetInfo(string sql, System.Data.IDbConnection Conn)
        {
            DataSet ds = new DataSet();
            if (Conn == null) return new System.Data.DataTable();
            try
            {
                SQLiteDataAdapter sda = new SQLiteDataAdapter(sql, (SQLiteConnection)Conn);
                sda.Fill(ds);
                sda.Dispose();

            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
            }
            if (ds.Tables.Count > 0) return ds.Tables[0];
            return new System.Data.DataTable();
        }

        /// <summary>
        /// Maps only the first row onto a new T, which needs a public parameterless constructor. If
        /// it has none, Invoke fails, the error is caught and default(T) is returned. No row also
        /// gives default(T), which is null for a class.
        /// </summary>
        public static T GetObjectInfo<T>(string sql)
        {
            var conn = MyConn;
            if (conn == null) return default(T);
            try
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                var reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    Type type = typeof(T);
                    object info = type.GetConstructor(Type.EmptyTypes).Invoke(null);
                    foreach (PropertyInfo p in type.GetProperties())
                    {
                        // Each property is set on its own. A property with no matching column, or
                        // one whose value cannot be assigned, is skipped and keeps its constructor
                        // value.
                        try
                        {
                            int Index = reader.GetOrdinal(p.Name);
                            if (Index >= 0)
                            {
                                object value = reader[Index];

                                if (p.PropertyType.FullName == "System.String")
                                {
                                    // A NULL column becomes "" for string properties. For other
                                    // types, assigning DBNull fails and the property keeps its
                                    // default.
                                    if (object.Equals(value, DBNull.Value))
                                        p.SetValue(info, "", null);
                                    else
                                        p.SetValue(info, reader[Index], null);
                                }
                                else
                                    p.SetValue(info, reader[Index], null);
                            }
                        }
                        catch { }
                    }
                    reader.Close();
                    return (T)info;
                }
                else
                {
                    reader.Close();
                }
            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
            }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                }
                conn.Dispose();
            }
            return default(T);
        }

        /// <summary>
        /// True only when the statement changed at least one row. Deleting an Id that does not
        /// exist therefore returns false, the same as an error.
        /// </summary>
        public static bool ExecuteSql(string sql)
        {
            bool Rs = false;
            using (var conn = MyConn)
            {
                if (conn == null) return Rs;
                try
                {
                    Rs = ExecuteSql(sql, conn);
                }
                catch (Exception E)
                {
                    Console.WriteLine(E.ToString());
                }
                finally
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                    {
                        conn.Close();
                    }
                    conn.Dispose();
                }
            }
            return Rs;
        }

        /// <summary>
        /// Same rule as above, but the caller's connection is left open, so further statements can
        /// run on it, for example inside a transaction.
        /// </summary>
        public static bool ExecuteSql(string sql, System.Data.IDbConnection Conn)
        {
            bool Rs = false;
            if (Conn == null) return Rs;
            try
            {
                var comm = Conn.CreateCommand();
                comm.Connection = Conn;
                comm.CommandText = sql;
                if (comm.ExecuteNonQuery() > 0)
                {
                    Rs = true;
                }
                comm.Dispose();
            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
            }
            return Rs;
        }

        /// <summary>
        /// Runs the SQL with its parameters on a fresh connection: scalar gives the first value,
        /// otherwise the count of rows changed; errors are logged and give null.
        /// </summary>
        public static Object ExecuteSql(string sql, SQLiteParameter[] parameters, bool scalar = false)
        {
            try
            {
                using (var conn = (SQLiteConnection)MyConn)
                using (var comm = new SQLiteCommand(sql, conn))
                {
                    // With null parameters the SQL runs as written.
                    if (parameters != null) comm.Parameters.AddRange(parameters);
                    // The non-scalar branch gives the changed-row count as a boxed int. A scalar
                    // query that finds no row gives null, which cannot be told apart from the null
                    // returned on error.
                    return scalar ? comm.ExecuteScalar() : comm.ExecuteNonQuery();
                }
            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
            }
            return null;
        }

        /// <summary>
        /// With a null connection it opens its own and disposes it afterwards. With a caller's
        /// connection it leaves that connection open. Errors are not logged and give null.
        /// </summary>
        public static Object ExecuteScalar(string sql, System.Data.IDbConnection tConn)
        {
            Object Rs = null;
            System.Data.IDbConnection Conn = tConn;
            if (tConn == null) Conn = MyConn;
            if (Conn == null) return Rs;
            try
            {
                var comm = Conn.CreateCommand();
                comm.Connection = Conn;
                comm.CommandText = sql;
                Rs = comm.ExecuteScalar();
                comm.Dispose();
            }
            catch
            {
                Rs = null;
            }
            finally
            {
                // Only a connection opened here is closed, so a caller's connection and its
                // transaction survive the call.
                if (tConn == null)
                {
                    if (Conn.State == System.Data.ConnectionState.Open)
                    {
                        Conn.Close();
                    }
                    Conn.Dispose();
                }
            }
            return Rs;
        }

        /// <summary>
        /// Null or an unconvertible value gives 0. For example, "select max(Id)" on an empty table
        /// yields DBNull, Convert.ToInt64 throws, and the result is 0, so 0 also means "no value".
        /// </summary>
        public static long ExecuteScalarToLong(string sql, System.Data.IDbConnection Conn)
        {
            object obj = DataConn.ExecuteScalar(sql, Conn);
            long rs = 0;
            if (obj != null)
                try { rs = Convert.ToInt64(obj); } catch { }
            return rs;
        }

        /// <summary>
        /// Same fallback as ExecuteScalarToLong: null, DBNull or unconvertible values give 0.
        /// </summary>
        public static double ExecuteScalarToDouble(string sql, System.Data.IDbConnection Conn)
        {
            object obj = DataConn.ExecuteScalar(sql, Conn);
            double rs = 0;
            if (obj != null)
                try { rs = Convert.ToDouble(obj); } catch { }
            return rs;
        }

        /// <summary>
        /// Null gives "", and DBNull.ToString() is also "", so a NULL column reads as an empty
        /// string.
        /// </summary>
        public static string ExecuteScalarToString(string sql, System.Data.IDbConnection Conn)
        {
            object obj = DataConn.ExecuteScalar(sql, Conn);
            string rs = "";
            if (obj != null) rs = obj.ToString();
            return rs;
        }

        /// <summary>
        /// Builds one T per row, using only the properties whose names are also column names.
        /// Returns true when every row converted. Rows added before a failure stay in retList.
        /// </summary>
        public static bool GetListFromDataTable<T>(System.Data.DataTable dt, System.Collections.Generic.List<T> retList)
        {
            try
            {
                Type type = typeof(T);

                System.Reflection.PropertyInfo[] properties = type.GetProperties();

                System.Collections.Generic.List<string> collist = new System.Collections.Generic.List<string>();

                foreach (PropertyInfo property in properties)
                {
                    // The check against collist keeps each property name from being listed twice.
                    if (dt.Columns.Contains(property.Name) && (!collist.Contains(property.Name)))
                    {
                        collist.Add(property.Name);
                    }
                }

                foreach (System.Data.DataRow srow in dt.Rows)
                {
                    object cinfo = type.GetConstructor(Type.EmptyTypes).Invoke(null);

                    foreach (string colname in collist)
                    {
                        // NULL cells are skipped, so those properties keep the values set by T's
                        // constructor.
                        if (!srow.IsNull(colname))
                        {
                            // The cell value must already be of the property's type, for example
                            // Int64 for a long property. A mismatch throws, ends the loop and
                            // returns false.
                            type.GetProperty(colname).SetValue(cinfo, srow[colname], null);
                        }
                    }
                    retList.Add((T)cinfo);
                }
                return true;

            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
            }
            return false;
        }
    }
}
