/*
 * Gathers static helpers for account operations and calibration files. Regex checks cover
 * passwords, phone numbers and mail addresses. Thin wrappers over UserApi turn its returned
 * message into a success flag, where a blank message means success, and also pass the message out.
 * A CAL_PARA calibration table is converted to and from a fixed Excel layout through EPPlus, and
 * the reader and writer use the same cell positions, so a sheet written by one can be read back by
 * the other. PostLogin also stores the logged-in user in the shared GlobalParaMeter state.
 */
using Globalization;
using Refractometer.Entities;
using Refractometer.GlobalClass;
using Refractometer.Structs;
using Refractometer.Utils;
using System;
using System.IO;
using System.Text.RegularExpressions;
using WebAPI;
using WebAPI.Tables;

namespace Refractometer.GlobalClass
{
    /// <summary>
    /// 辅助类 用于检查是否是正确的格式
    /// </summary>
    public class RefractometerHelper
    {
        /// <summary>
        /// Application name sent with both mail verification requests.
        /// </summary>
        private static readonly string ApplyName = "Refractometer";

        /// <summary>
        /// Counts how many of four character classes appear: upper case, lower case, digit, and one
        /// of ._@$!%*?&amp;. Two or more are accepted, and length is not checked. For example
        /// "abc123" scores 2 and passes, while "abcdef" scores 1 and fails.
        /// </summary>
        public static bool ValidatePassword(string value)
        {
            int sum = 0;
            if (new Regex("[A-Z]").IsMatch(value))
            {
                sum++;
            }
            if (new Regex("[a-z]").IsMatch(value))
            {
                sum++;
            }
            if (new Regex("\\d").IsMatch(value))
            {
                sum++;
            }
            if (new Regex("[._@$!%*?&]").IsMatch(value))
            {
                sum++;
            }
            return sum > 1;
        }

        public static bool IsMobilePhone(string value)
        {
            // Accepts exactly 11 digits: a leading 1, a second digit from 3 to 9, then nine more.
            Regex rg = new Regex("^1[3456789]\\d{9}$");
            return rg.IsMatch(value);
        }

        public static bool IsMail(string value)
        {
            Regex rg = new Regex("^[a-z0-9A-Z]+[- | a-z0-9A-Z . _]+@([a-z0-9A-Z]+(-[a-z0-9A-Z]+)?\\.)+[a-zA-Z]{2,}$");
            return rg.IsMatch(value);
        }

        public static void Init()
        {
            GlobalApi.Platform = "refractometer";
        }

        public static bool PostLogin(string account, string password, out string message, out DateTime? expirationTime)
        {
            WebAPI.Tables.User userTmp;
            // UserApi signals failure through a non-empty message, and userTmp can then be null,
            // which the null-conditional reads below turn into null fields.
            message = UserApi.PostLogin(account, password, out userTmp);
            expirationTime = userTmp?.trial_expire_in;
            // Overwrites the shared login state on every call, failed ones included.
            GlobalParaMeter.userinfo = userTmp;
            GlobalParaMeter.UserName = userTmp?.name;
            return string.IsNullOrWhiteSpace(message);
        }

        public static bool PostRegister(string account, string verify_code, string password, out string message)
        {
            // The account is passed again as the fourth argument, and the last two arguments are
            // fixed to null and an empty string.
            message = UserApi.PostRegister(account, verify_code, password, account, null, "");
            return string.IsNullOrWhiteSpace(message);
        }

        public static bool GetMailVerificationCodeForRegister(string mail_url, out string message)
        {
            message = UserApi.GetMailVerificationCodeForRegister(mail_url, ApplyName);
            return string.IsNullOrWhiteSpace(message);
        }

        public static bool GetSmsVerificationCodeForRegister(string phone, out string message)
        {
            message = UserApi.GetSmsVerificationCodeForRegister(phone);
            return string.IsNullOrWhiteSpace(message);
        }

        public static bool GetSmsVerificationCodeForResetPassword(string phone, out string message)
        {
            message = UserApi.GetSmsVerificationCodeForResetPassword(phone);
            return string.IsNullOrWhiteSpace(message);
        }

        public static bool GetMailVerificationCodeForResetPassword(string mail_url, out string message)
        {
            message = UserApi.GetMailVerificationCodeForResetPassword(mail_url, ApplyName);
            return string.IsNullOrWhiteSpace(message);
        }

        public static bool PutResetPasswordByPhone(string phone, string verify_code, string password, out string message)
        {
            // The new password is supplied for both password arguments, so the caller gives it
            // only once.
            message = UserApi.PutResetPasswordByPhone(phone, verify_code, password, password);
            return string.IsNullOrWhiteSpace(message);
        }

        public static bool PutResetPasswordByEmail(string email, string verify_code, string password, out string message)
        {
            message = UserApi.PutResetPasswordByEmail(email, verify_code, password, password);
            return string.IsNullOrWhiteSpace(message);
        }

        /// <summary>
        /// 从Excel中读出定标参数
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        public static CAL_PARA ReadCAL_PARAFromExcel(string filepath)
        {
            try
            {
                // Layout read here: row 1 holds each group's average temperature, and rows 3 to 22
                // hold up to 20 calibration rows. Rows 25 to 29 of column B hold type, version,
                // name, solution counts and temperature count.
                CAL_PARA calPara = new CAL_PARA();
                using (OfficeOpenXml.ExcelPackage excelPackage = new OfficeOpenXml.ExcelPackage(new FileInfo(filepath)))
                {
                    OfficeOpenXml.ExcelWorksheet sheet1 = excelPackage.Workbook.Worksheets[0];
                    // The 0x55 marker is set in code, and the text in row 24 of the sheet is never
                    // read.
                    calPara.flag1 = 0x55;
                    // The unboxing cast expects a numeric cell holding a double; a text or empty
                    // cell makes it throw, and the exception is rethrown to the caller.
                    calPara.type = (byte)(double)sheet1.Cells[25, 2].Value;
                    calPara.InstrumentVersion = (byte)(double)sheet1.Cells[26, 2].Value;
                    // The name is packed into a 30-byte field by CmdHelper.String2Bytes.
                    calPara.name = CmdHelper.String2Bytes(sheet1.Cells[27, 2].Value.ToString(), 30);
                    byte[] nums = new byte[10];
                    // Row 28 must hold at least ten comma-separated integers. Fewer raise
                    // IndexOutOfRangeException, a non-number raises FormatException, and extra
                    // entries are ignored.
                    string[] numTexts = sheet1.Cells[28, 2].Value.ToString().Split(',');
                    for (int i = 0; i < 10; i++)
                    {
                        nums[i] = (byte)int.Parse(numTexts[i]);
                    }
                    calPara.Num = nums;
                    calPara.TemperatureNum = (byte)(double)sheet1.Cells[29, 2].Value;

                    calPara.Temperature = new float[10];
                    // Twenty slots are allocated, but only the first ten can be filled, one per
                    // temperature group; the rest stay null.
                    calPara.wendu = new CAL_PARA.Temperature_Values[20];
                    calPara.zheshelv = new CAL_PARA.Temperature_Values[20];
                    calPara.nongdu = new CAL_PARA.Temperature_Values[20];
                    float[] wenduValues = new float[20];
                    float[] zheshelvValues = new float[20];
                    float[] nongduValues = new float[20];
                    // Group j uses columns 4j+2 to 4j+4, which the writer heads temperature,
                    // refractive index and concentration (wendu, zheshelv, nongdu). For j = 1 that
                    // is columns 6, 7 and 8, with the group's average temperature in row 1 of
                    // column 6.
                    for (int j = 0; j < 10; j++)
                    {
                        // A blank average-temperature cell skips the group, leaving its
                        // Temperature entry at 0 and its three value slots null.
                        if (sheet1.Cells[1, j * 4 + 2].Value != null)
                        {
                            calPara.Temperature[j] = (float)((double)sheet1.Cells[1, j * 4 + 2].Value);
                            for (int k = 0; k < 20; k++)
                            {
                                // Blank cells read as 0. The shared buffers are fully rewritten
                                // for each group before being copied, so values never carry over
                                // from one group to the next.
                                wenduValues[k] = (float)(double)((sheet1.Cells[k + 3, j * 4 + 2].Value == null) ? 0.0 : sheet1.Cells[k + 3, j * 4 + 2].Value);
                                zheshelvValues[k] = (float)(double)((sheet1.Cells[k + 3, j * 4 + 3].Value == null) ? 0.0 : sheet1.Cells[k + 3, j * 4 + 3].Value);
                                nongduValues[k] = (float)(double)((sheet1.Cells[k + 3, j * 4 + 4].Value == null) ? 0.0 : sheet1.Cells[k + 3, j * 4 + 4].Value);
                            }
                            // Copying into fresh arrays gives each group its own 20-value buffer
                            // instead of sharing the reused temporaries.
                            calPara.wendu[j] = new CAL_PARA.Temperature_Values() { Values = new float[20] };
                            Array.Copy(wenduValues, calPara.wendu[j].Values, 20);
                            calPara.zheshelv[j] = new CAL_PARA.Temperature_Values() { Values = new float[20] };
                            Array.Copy(zheshelvValues, calPara.zheshelv[j].Values, 20);
                            calPara.nongdu[j] = new CAL_PARA.Temperature_Values() { Values = new float[20] };
                            Array.Copy(nongduValues, calPara.nongdu[j].Values, 20);
                        }
                    }
                }
                return calPara;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 从CAL_PARA产生Excel表格
        /// </summary>
        /// <param name="cAL_PARA"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static bool CreateExcelFronCAL_PARA(CAL_PARA cAL_PARA, string filePath)
        {
            try
            {
                OfficeOpenXml.ExcelPackage.LicenseContext = OfficeOpenXml.LicenseContext.Commercial;
                using (OfficeOpenXml.ExcelPackage excelPackage = new OfficeOpenXml.ExcelPackage())
                {
                    // The sheet is named from type and name; for example, type 3 with name "Sugar"
                    // gives "3-Sugar".
                    OfficeOpenXml.ExcelWorksheet sheet1 = excelPackage.Workbook.Worksheets.Add(cAL_PARA.type + "-" + CmdHelper.Bytes2String(cAL_PARA.name));
                    sheet1.Cells[1, 1].Value = "平均温度".ToMultiLanguage();
                    sheet1.Cells[24, 1].Value = "固定值".ToMultiLanguage();
                    // Row 24 is written as text for display only, because ReadCAL_PARAFromExcel
                    // sets the marker itself.
                    sheet1.Cells[24, 2].Value = "0x55";
                    sheet1.Cells[25, 1].Value = "物质序号".ToMultiLanguage();
                    // Written as a numeric cell so that the reader's (double) casts can read it
                    // back.
                    sheet1.Cells[25, 2].Value = (int)cAL_PARA.type;
                    sheet1.Cells[26, 1].Value = "版本".ToMultiLanguage();
                    sheet1.Cells[26, 2].Value = cAL_PARA.InstrumentVersion;
                    sheet1.Cells[27, 1].Value = "物质名称".ToMultiLanguage();
                    sheet1.Cells[27, 2].Value = CmdHelper.Bytes2String(cAL_PARA.name);
                    sheet1.Cells[28, 1].Value = "定标溶液个数".ToMultiLanguage();
                    string numsText = "";
                    // Builds the list the reader splits again; for example, {2,3} becomes "2,3"
                    // once the trailing comma is removed.
                    foreach (byte b in cAL_PARA.Num)
                    {
                        numsText += b.ToString();
                        numsText += ',';
                    }
                    // An empty Num array leaves an empty string, so Remove gets -1 and throws, and
                    // the catch then returns false.
                    numsText = numsText.Remove(numsText.Length - 1, 1);
                    sheet1.Cells[28, 2].Value = numsText;
                    sheet1.Cells[29, 1].Value = "定标温度个数".ToMultiLanguage();
                    sheet1.Cells[29, 2].Value = cAL_PARA.TemperatureNum;
                    // Column A of rows 3 to 22 numbers the calibration rows 1 to 20.
                    for (int j = 1; j <= 20; j++)
                    {
                        sheet1.Cells[j + 2, 1].Value = j;
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        // A zero temperature marks an unused group. It is left blank here, and the
                        // reader skips blank groups in the same way.
                        if (cAL_PARA.Temperature[i] != 0)
                        {
                            // Temperatures are rounded to 2 decimals and refractive index to 5,
                            // while concentration is written unrounded.
                            sheet1.Cells[1, i * 4 + 2].Value = Math.Round(cAL_PARA.Temperature[i], 2);
                            sheet1.Cells[2, i * 4 + 2].Value = "标准机温度".ToMultiLanguage();
                            sheet1.Cells[2, i * 4 + 3].Value = "折射率".ToMultiLanguage();
                            sheet1.Cells[2, i * 4 + 4].Value = "浓度".ToMultiLanguage();
                            for (int j = 0; j < 20; j++)
                            {
                                sheet1.Cells[j + 3, i * 4 + 2].Value = Math.Round(cAL_PARA.wendu[i].Values[j], 2);
                                sheet1.Cells[j + 3, i * 4 + 3].Value = Math.Round(cAL_PARA.zheshelv[i].Values[j], 5);
                                sheet1.Cells[j + 3, i * 4 + 4].Value = cAL_PARA.nongdu[i].Values[j];
                            }
                        }
                    }
                    // Dimension spans every written cell, so all used columns are auto-sized.
                    sheet1.Cells[sheet1.Dimension.Address].AutoFitColumns();
                    excelPackage.SaveAs(new FileInfo(filePath));
                }
                return true;
            }
            catch
            {
                // Any failure, including file errors on save, is reported as false rather than
                // thrown.
                return false;
            }
        }
    }

}
