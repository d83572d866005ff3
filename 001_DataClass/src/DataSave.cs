/*
 * Reads and writes the DeviceData and web_user_setRange tables by building SQL text and passing it
 * to DataConn. String values go through SqlText and numbers are formatted with the invariant
 * culture before being spliced into the statement. Rows come back as model objects through
 * DataConn.GetListFromDataTable, which matches columns to property names. Failures are logged to
 * the console and reported as false, an empty list, "" or null instead of being thrown.
 */
using System;
using DataClass.Model;
using System.Data;
using System.Data.SQLite;
using System.Globalization;

using System.Collections.Generic;

namespace DataClass
{
    public class DataSave
    {
        /// <summary>
        /// Doubles every single quote so the value stays one SQL string literal, e.g. it's becomes
        /// it''s. Null returns null, which string concatenation writes as nothing, so the column
        /// gets ''.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null) return null;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// An ID above 0 updates the row with that Id; otherwise a new row is inserted. Returns
        /// true only when a row changed, so updating an Id that no longer exists returns false.
        /// </summary>
        public static bool UpdateDeviceData(DataClass.Model.DeviceData info)
        {
            try
            {
                // Numbers are written with the invariant culture, so 1.5 stays 1.5 under a culture
                // with a comma decimal mark.
                string sql = "Insert Into DeviceData (DeviceID,RecordName,ScaleName,Temperature,RefractiveIndex,CalcValue,resultValue,LogTime) values ('" + SqlText(info.DeviceID) + "','" + SqlText(info.RecordName) + "','" + SqlText(info.ScaleName)
                    + "'," + info.Temperature.ToString(CultureInfo.InvariantCulture) + "," + info.RefractiveIndex.ToString(CultureInfo.InvariantCulture) + ",'" + SqlText(info.CalcValue) + "'," + info.resultValue.ToString(CultureInfo.InvariantCulture)
                        + ",'" + SqlText(info.LogTime) + "')";
                if (info.ID > 0)
                {
                    sql = "update DeviceData set DeviceID='" + SqlText(info.DeviceID) + "',RecordName='" + SqlText(info.RecordName) + "',ScaleName='" + SqlText(info.ScaleName) + "',Temperature=" + info.Temperature.ToString(CultureInfo.InvariantCulture)
                        + ",RefractiveIndex=" + info.RefractiveIndex.ToString(CultureInfo.InvariantCulture) + ",CalcValue='" + SqlText(info.CalcValue) + "',resultValue=" + info.resultValue.ToString(CultureInfo.InvariantCulture) + ",LogTime='" + SqlText(info.LogTime) + "' Where Id=" + info.ID.ToString();
                }

                return DataConn.ExecuteSql(sql);
            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());


            }
            return false;
        }

        /// <summary>
        /// Returns false when no row had that Id as well as on error.
        /// </summary>
        public static bool DeleteDeviceData(long id)
        {
            try
            {
                return DataConn.ExecuteSql("Delete from DeviceData  where Id=" + id.ToString());
                
            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
            }
            return false;
        }

        /// <summary>
        /// Removes every row whose RecordName equals the text exactly. Returns false when none
        /// matched.
        /// </summary>
        public static bool deleteUserDeviceDataByRecordName(string recordName)
        {
            try
            {
                return DataConn.ExecuteSql("Delete from DeviceData  where RecordName='" + SqlText(recordName) + "'");
                
            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
            }
            return false;
        }

        /// <summary>
        /// Same query with at most 1000 rows.
        /// </summary>
        public static List<DeviceData> GetDeviceData(string Rname,string ScaleName, double Temperature1, double Temperature2, string dt1, string dt2) { return GetDeviceData(Rname, ScaleName, Temperature1, Temperature2, dt1, dt2, 1000); }
        public static List<DeviceData> GetDeviceData(string Rname, string ScaleName, double Temperature1, double Temperature2, string dt1, string dt2,int limit)
        {
            List<DeviceData> List = new List<DeviceData>();
            try
            {
                // Both temperature bounds are inclusive and always applied, so a Temperature1
                // above Temperature2 returns no rows.
                string sql = "select * from DeviceData where Temperature>=" + Temperature1.ToString(CultureInfo.InvariantCulture) + " and Temperature<=" + Temperature2.ToString(CultureInfo.InvariantCulture);
                if (!string.IsNullOrEmpty(Rname))
                {
                    // The % on both sides makes this a substring match.
                    sql += " and RecordName like '%" + SqlText(Rname) + "%'";

                }

                if (!string.IsNullOrEmpty(ScaleName))
                {
                    sql += " and ScaleName like '%" + SqlText(ScaleName) + "%'";

                }

                // LogTime is compared as text, character by character, so dt1 and dt2 only bound
                // it correctly when written in the same format as the stored values.
                if (!string.IsNullOrEmpty(dt1))
                {
                    sql += " and LogTime>='" + SqlText(dt1) + "'";

                }

                if (!string.IsNullOrEmpty(dt2))
                {
                    sql += " and LogTime<='" + SqlText(dt2) + "'";

                }

                // Newest rows, by Id, come first, and at most limit rows are returned.
                sql += " Order by Id desc";

                sql += " limit " + limit.ToString();
                // The conversion result is not checked, so the list may hold only the rows
                // converted before a failure.
                DataConn.GetListFromDataTable(DataConn.GetInfo(sql), List);
            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
            }
            return List;
        }

        /// <summary>
        /// Returns the RecordName of the row with the highest Id.
        /// </summary>
        public static string GetDeviceDataLastName()
        {
            string rs = "";
            try
            {
                long maxid = DataConn.ExecuteScalarToLong("select max(Id) from DeviceData", null);
                // An empty table gives maxid 0, so the result stays "".
                if (maxid > 0)
                    rs = DataConn.ExecuteScalarToString("select RecordName from DeviceData where Id=" + maxid.ToString(), null);

            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
            }
            return rs;
        }

        public static List<string> GetDeviceDataRecordNameList()
        {
            List<string> rs = new List<string>();
            try
            {

                // Gives one row per distinct RecordName; only the first column, the name, is read
                // below.
                DataTable dt = DataConn.GetInfo("SELECT RecordName, Count(DeviceData.[RecordName]) AS NumberOfDups FROM DeviceData GROUP BY RecordName");

                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    rs.Add(dr[0].ToString());
                }
            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
            }

            return rs;
        }

        /// <summary>
        /// Sorted by uId. An exception gives null, while a table with no rows gives an empty list.
        /// </summary>
        public static List<DataClass.Model.web_user_setRange> getUserRangeList()
        {
            List<DataClass.Model.web_user_setRange> rs = new List<Model.web_user_setRange>();
            try
            {
                DataTable dt = DataConn.GetInfo("select * from web_user_setRange order by uId");
                if (dt.Rows.Count > 0)
                {
                    DataConn.GetListFromDataTable<DataClass.Model.web_user_setRange>(dt, rs);
                }

            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
                return null;
            }

            return rs;
        }

        /// <summary>
        /// Takes the first row whose ScaleName matches exactly, or returns null when none does.
        /// </summary>
        public static DataClass.Model.web_user_setRange getUserRange(string scname)
        {
            List<DataClass.Model.web_user_setRange> l = new List<Model.web_user_setRange>();
            try
            {
                DataTable dt = DataConn.GetInfo("select * from web_user_setRange where ScaleName='" + SqlText(scname) + "'");
                if (dt.Rows.Count > 0)
                {
                    DataConn.GetListFromDataTable<DataClass.Model.web_user_setRange>(dt, l);
                }

            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
                return null;
            }
            if (l.Count > 0) return l[0];
            return null;
        }

        /// <summary>
        /// Returns true only when every statement succeeded and the transaction was committed.
        /// </summary>
        public static bool setUserRangeList(List<DataClass.Model.web_user_setRange> list)
        {
            bool rs = false;
            try
            {
                // Everything is removed first, so the lookup below only finds rows inserted
                // earlier in this loop; a repeated ScaleName therefore updates the first one
                // instead of adding a second. All of it runs in one transaction, so the old ranges
                // stay unless every statement succeeds.
                using var conn = DataConn.MyConn;
                // If Commit is not reached, because rs is false or an exception occurs, disposing
                // the transaction rolls the changes back.
                using var tran = conn.BeginTransaction();
                DataConn.ExecuteSql("delete from web_user_setRange", conn);
                // rs starts true whatever the delete returned, so clearing an already empty table,
                // which changes no row, does not block the commit.
                rs = true;
                foreach (DataClass.Model.web_user_setRange ur in list)
                {
                    // The lookup runs on the same connection, so it sees rows inserted earlier in
                    // this transaction.
                    long id = DataConn.ExecuteScalarToLong("select Id from web_user_setRange where ScaleName='" + SqlText(ur.ScaleName) + "'", conn);
                    if (id > 0)
                    {
                        // This path sets only uId and the four range values. For a repeated
                        // ScaleName, the later entry's ranges win but ScaleName_zh, ScaleUnit and
                        // ScalePoint keep the first entry's values.
                        rs &= DataConn.ExecuteSql("update web_user_setRange set uId=" + ur.uId.ToString()
                            + ",scaleMin=" + ur.scaleMin.ToString(CultureInfo.InvariantCulture)
                            + ",scaleMax=" + ur.scaleMax.ToString(CultureInfo.InvariantCulture)
                            + ",uMin=" + ur.uMin.ToString(CultureInfo.InvariantCulture)
                            + ",uMax=" + ur.uMax.ToString(CultureInfo.InvariantCulture)
                            + " where Id=" + id.ToString(), conn);
                    }
                    else
                    {
                        rs &= DataConn.ExecuteSql("insert into web_user_setRange (uId,ScaleName,ScaleName_zh,ScaleUnit,ScalePoint,scaleMin,scaleMax,uMin,uMax) values ("
                            + ur.uId.ToString()
                            + ",'" + SqlText(ur.ScaleName) + "'"
                            + ",'" + SqlText(ur.ScaleName_zh) + "'"
                            + "," + ur.ScaleUnit.ToString()
                            + "," + ur.ScalePoint.ToString()
                            + "," + ur.scaleMin.ToString(CultureInfo.InvariantCulture)
                            + "," + ur.scaleMax.ToString(CultureInfo.InvariantCulture)
                            + "," + ur.uMin.ToString(CultureInfo.InvariantCulture)
                            + "," + ur.uMax.ToString(CultureInfo.InvariantCulture) + ")", conn);
                    }
                }

                // True only when every update and insert succeeded; otherwise nothing is committed.
                if (rs) tran.Commit();
                
            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
                rs = false;
            }
            return rs;
        }
    }
}
