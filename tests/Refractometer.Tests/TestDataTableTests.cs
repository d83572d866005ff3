/*
 * Simulates instrument readings by invoking FormMain's private reading handler through reflection.
 * It then checks the TestData table in the SQLite database through DataConn. Readings use a
 * temperature of 23.17 and a concentration of 6.2941, which the queries find as the strings
 * "23.17" in Template and "6.2941" in Concentration. The first test deletes its rows afterwards,
 * and the second removes its row through the form's delete button.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Reflection;
using DataClass;
using Refractometer;
using Refractometer.Entities;
using Refractometer.Structs;
using Xunit;

namespace Tests
{
    public class TestDataTableTests
    {
        // A reading pushed by the instrument (active mode) goes to the grid and into TestData.
        [Fact]
        public void PushedReadingIsStoredInTestData()
        {
            Ui.Run(() =>
            {
                using (var form = new FormMain())
                {
                    // Reading Handle creates the form's window handle before the handler runs,
                    // without showing the form.
                    var handle = form.Handle;
                    var reading = new MeasureParaMain { RefractiveIndexOrConcentration = 1.3421f, Temperature = 23.17f, Concentration = 6.2941f };

                    // Counting before and after means rows left by earlier runs don't affect the
                    // result.
                    long before = Rows();
                    typeof(FormMain).GetMethod("Refra_MeasurePara", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { reading });

                    Assert.Equal(before + 1, Rows());
                    // This cleanup deletes every row with these values, including any left by
                    // earlier runs.
                    DataConn.ExecuteSql("delete from TestData where Template=@t and Concentration=@c", new[] { new SQLiteParameter("@t", "23.17"), new SQLiteParameter("@c", "6.2941") });
                }
            });
        }

        // "删除选中行" removes the focused reading from the grid and from TestData.
        [Fact]
        public void DeletingTheSelectedRowRemovesItFromTestData()
        {
            Ui.Run(() =>
            {
                using (var form = new FormMain())
                {
                    var handle = form.Handle;
                    // This reading has no refractive index, only the temperature and concentration
                    // that the queries match.
                    typeof(FormMain).GetMethod("Refra_MeasurePara", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new MeasureParaMain { Temperature = 23.17f, Concentration = 6.2941f } });
                    // This is the same list the form displays, so clearing it is visible through
                    // this reference.
                    var shown = (List<TestData>)typeof(FormMain).GetField("list_TestData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    // The measure time links the grid row to its stored row through TestTime.
                    string time = shown[0].MeasureTime;
                    Assert.True(RowsAt(time) >= 1);

                    Ui.Click(form, "btn_DelSelect");

                    // The delete must empty the shown list and remove the stored row. With one
                    // reading, both counts go to zero.
                    Assert.Empty(shown);
                    Assert.Equal(0, RowsAt(time));
                }
            });
        }

        /// <summary>
        /// Counts the stored rows whose TestTime equals the time given. The true argument asks
        /// ExecuteSql for a single value, and a null result counts as 0.
        /// </summary>
        private static long RowsAt(string time)
        {
            return System.Convert.ToInt64(DataConn.ExecuteSql("select count(*) from TestData where TestTime=@t", new[] { new SQLiteParameter("@t", time) }, true) ?? 0);
        }

        /// <summary>
        /// Counts the rows that match the test reading's values and have a non-empty TestTime, so
        /// rows without a time are not counted.
        /// </summary>
        private static long Rows()
        {
            object count = DataConn.ExecuteSql("select count(*) from TestData where Template=@t and Concentration=@c and TestTime<>''",
                new[] { new SQLiteParameter("@t", "23.17"), new SQLiteParameter("@c", "6.2941") }, true);
            return System.Convert.ToInt64(count ?? 0);
        }
    }
}
