/*
 * Collects static helpers used across the program: culture-aware number parsing, parsing of two
 * server time formats, tab-joined order messages, building two DataTable schemas, starting a
 * sibling executable, GZip compression of byte arrays, and a date-based daily fee factor. The
 * methods do not depend on one another, except that the two GZip test methods call Zip2ByteArray
 * and then UnZip2ByteArray. OvrntFeeDayFactor reads the shared static flag bOvrnCompability and
 * two fixed user sets. Number parsing depends on GeneralClasses.localDecSep and on the current
 * culture that Conversions.ToDecimal reads.
 */
using Microsoft.VisualBasic;

using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace PublicClassLibrary
{
    public class MyFunctions
    {
        /// <summary>
        /// Separator placed between the fields that OrderExecution2MsgFormat joins.
        /// </summary>
        private const char t = GeneralClasses.tab;
        /// <summary>
        /// Shared switch read by OvrntFeeDayFactor: while true, dates before onDateFeeFee4_75 use
        /// the per-user rules; when false, those dates fall through to the 4.75 branch.
        /// </summary>
        public static bool bOvrnCompability = true;
        /// <summary>
        /// Typed as object, so OvrntFeeDayFactor calls Contains through late binding; at run time
        /// this still reaches HashSet&lt;string&gt;.Contains, which compares names
        /// case-sensitively. Members get the 4.75 rate on dates before the first cutoff.
        /// </summary>
        private static readonly object hsExcludeCompabilityUsers = new HashSet<string>()
        {
            "TRADER01",
            "TRADER02",
            "TRADER03",
            "TRADER04",
            "TRADER05",
            "TRADER06",
            "TRADER07",
            "TRADER08"
        };
        /// <summary>
        /// Members pay no fee on dates before the first cutoff while bOvrnCompability is true.
        /// </summary>
        private static readonly object hsFreeCompabilityUsers = new HashSet<string>()
        {
            "TRADER09"
        };
        /// <summary>
        /// Each factor is its yearly percent divided by 100 and by 365, for example 10 / 36500 =
        /// 0.000273972602739726 and 4.75 / 36500 = 0.00013013698630137; the digits after the
        /// underscore match the yearRate that OvrntFeeDayFactor returns with it.
        /// </summary>
        private static readonly decimal ovrntFeeDayCompabilityFactor10_00 = 0.000273972602739726m;
        private static readonly decimal ovrntFeeDayFactor4_75 = 0.00013013698630137m;
        private static readonly decimal ovrntFeeDayFactor5_50 = 0.000150684931506849m;
        private static readonly decimal ovrntFeeDayFactor6_25 = 0.000171232876712329m;
        private static readonly decimal ovrntFeeDayFactor7_00 = 0.000191780821917808m;
        private static readonly decimal ovrntFeeDayFactor7_75 = 0.000212328767123288m;
        private static readonly decimal ovrntFeeDayFactor8_25 = 0.000226027397260274m;
        private static readonly decimal ovrntFeeDayFactor8_50 = 0.000232876712328767m;
        private static readonly decimal ovrntFeeDayFactor8_75 = 0.00023972602739726m;

        /// <summary>
        /// Cutoffs in ascending order, which OvrntFeeDayFactor depends on: a date on or after a
        /// cutoff takes the rate named by that cutoff until the next cutoff.
        /// </summary>
        private static readonly DateTime onDateFeeFee4_75 = new DateTime(2020, 5, 11);
        private static readonly DateTime onDateFeeFee5_50 = new DateTime(2022, 7, 1);
        private static readonly DateTime onDateFeeFee6_25 = new DateTime(2022, 7, 28);
        private static readonly DateTime onDateFeeFee7_00 = new DateTime(2022, 9, 21);
        private static readonly DateTime onDateFeeFee7_75 = new DateTime(2022, 11, 3);
        private static readonly DateTime onDateFeeFee8_25 = new DateTime(2022, 12, 15);
        private static readonly DateTime onDateFeeFee8_50 = new DateTime(2023, 2, 1);
        private static readonly DateTime onDateFeeFee8_75 = new DateTime(2023, 3, 23);

        /// <summary>
        /// true, if converted
        /// </summary>
        public static bool TxtNumTry2DecimalExt(string strNum, ref decimal decNum)
        {
            try
            {
                // A string that already holds the local separator is converted as it stands, read
                // in the current culture.
                if (strNum.Contains(GeneralClasses.localDecSep)) { decNum = Conversions.ToDecimal(strNum); return true; }
                // Otherwise the other separator is swapped in; a string with no separator at all,
                // such as "12", passes through unchanged and converts to 12.
                if (GeneralClasses.localDecSep.Equals(".")) { decNum = Conversions.ToDecimal(strNum.Replace(',', '.')); return true; }
                // For example, with a local comma "1.5" becomes "1,5" and yields 1.5.
                if (GeneralClasses.localDecSep.Equals(",")) { decNum = Conversions.ToDecimal(strNum.Replace('.', ',')); return true; }
            }
            catch (Exception ex)
            {
                // Any failure, including a null strNum or text that is not a number, records and
                // then clears the VB Err state and reports false; decNum keeps its previous value
                // because the assignment never ran.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return false;
            }
            // Reached only when localDecSep is neither "." nor "," and the string does not contain
            // it.
            return false;
        }
        public static System.DateTime txtSrvTime2DateTime(string strTime)
        {
            try
            {
                // A colon selects the dotted format with a time part, otherwise the compact form
                // is used, e.g. "20230323143000" gives 23 March 2023 14:30:00; both use the
                // invariant culture, so local settings do not change the result.
                return (strTime.Contains(":")) ? DateTime.ParseExact(strTime, "dd.MM.yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) : DateTime.ParseExact(strTime, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                // On bad or null input the current local time is returned, so callers cannot tell
                // a failed parse from a real timestamp.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return DateAndTime.Now;
            }
        }
        /// <summary>
        /// Pair string format for a new order execution
        /// </summary>
        public static string OrderExecution2MsgFormat(string symbol, string side, string qty, string exch, string ordtype, string price, string lmtprice2)
        {
            // Seven values joined by six tabs with no trailing tab, so splitting on t puts symbol,
            // side, qty, exch, ordtype, price and lmtprice2 at positions 0 to 6.
            return string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}", symbol, t, side, t, qty, t, exch, t, ordtype, t, price, t, lmtprice2);
        }
        public static void SetDataTablesOrders4Transfer(ref DataTable dtOrders)
        {
            DataColumn dataColumn;
            // Adds 13 columns to the given table and keys it on _ClOrderId; the table must not
            // already hold columns with these names, or Columns.Add throws.
            dtOrders.TableName = "Orders";
            DataColumnCollection Columns = dtOrders.Columns;
            dataColumn = new DataColumn
            {
                ColumnName = "_ClOrderId",
                DataType = System.Type.GetType("System.String"),
                DefaultValue = string.Empty
            };
            Columns.Add(dataColumn);
            DataColumn symbol = new DataColumn
            {
                ColumnName = "Symbol",
                DataType = System.Type.GetType("System.String"),
                DefaultValue = string.Empty
            };
            Columns.Add(symbol);
            symbol.Dispose();
            DataColumn side = new DataColumn
            {
                ColumnName = "Side",
                DataType = System.Type.GetType("System.String"),
                DefaultValue = string.Empty
            };
            Columns.Add(side);
            side.Dispose();
            DataColumn status = new DataColumn
            {
                ColumnName = "Status",
                DataType = System.Type.GetType("System.String"),
                DefaultValue = string.Empty
            };
            Columns.Add(status);
            status.Dispose();
            DataColumn qty = new DataColumn
            {
                ColumnName = "Qty",
                DataType = System.Type.GetType("System.Int32"),
                DefaultValue = 0
            };
            Columns.Add(qty);
            qty.Dispose();
            DataColumn priceType = new DataColumn
            {
                ColumnName = "PriceType",
                DataType = System.Type.GetType("System.Int32"),
                DefaultValue = 0
            };
            Columns.Add(priceType);
            priceType.Dispose();
            DataColumn setPrice = new DataColumn
            {
                ColumnName = "SetPrice",
                DataType = System.Type.GetType("System.Double"),
                DefaultValue = 0
            };
            Columns.Add(setPrice);
            setPrice.Dispose();
            DataColumn lmtPrice2 = new DataColumn
            {
                ColumnName = "LmtPrice2",
                DataType = System.Type.GetType("System.Double"),
                DefaultValue = 0
            };
            Columns.Add(lmtPrice2);
            lmtPrice2.Dispose();
            // DefaultValue is taken once, when this method runs, so rows added on a later day
            // still default to the day the schema was built; Unspecified mode stores the value
            // with no time-zone adjustment.
            DataColumn time = new DataColumn
            {
                ColumnName = "Time",
                DataType = System.Type.GetType("System.DateTime"),
                DateTimeMode = DataSetDateTime.Unspecified,
                DefaultValue = DateAndTime.Today
            };
            Columns.Add(time);
            time.Dispose();
            DataColumn avrPrice = new DataColumn
            {
                ColumnName = "AvrPrice",
                DataType = System.Type.GetType("System.Double"),
                DefaultValue = 0
            };
            Columns.Add(avrPrice);
            avrPrice.Dispose();
            DataColumn lvsQty = new DataColumn
            {
                ColumnName = "LvsQty",
                DataType = System.Type.GetType("System.Int32"),
                DefaultValue = 0
            };
            Columns.Add(lvsQty);
            lvsQty.Dispose();
            DataColumn _ExeQty = new DataColumn
            {
                ColumnName = "_ExeQty",
                DataType = System.Type.GetType("System.Int32"),
                DefaultValue = 0
            };
            Columns.Add(_ExeQty);
            _ExeQty.Dispose();
            DataColumn _ExeCost = new DataColumn
            {
                ColumnName = "_ExeCost",
                DataType = System.Type.GetType("System.Double"),
                DefaultValue = 0
            };
            Columns.Add(_ExeCost);
            _ExeCost.Dispose();

            // Making _ClOrderId the key forces it to be unique and non-null, and because its
            // default is an empty string, only one row can leave it unset before a
            // ConstraintException.
            DataColumn[] PrimaryKey = new DataColumn[1]
            {
                dataColumn
            };
            dtOrders.PrimaryKey = PrimaryKey;
        }
        public static void SetLocateDataTable4Transfer(ref DataTable dt)
        {
            DataColumn dataColumn;
            // Builds a five-column schema for locate records, keyed on Time.
            dt.TableName = "Locates4Share";
            DataColumnCollection columns = dt.Columns;
            dataColumn = new DataColumn
            {
                ColumnName = "Time",
                DataType = System.Type.GetType("System.DateTime"),
                DateTimeMode = DataSetDateTime.Unspecified,
                DefaultValue = DateAndTime.Today
            };
            columns.Add(dataColumn);
            DataColumn user = new DataColumn
            {
                ColumnName = "_User",
                DataType = System.Type.GetType("System.String"),
                DefaultValue = string.Empty
            };
            columns.Add(user);
            user.Dispose();
            DataColumn symbol = new DataColumn
            {
                ColumnName = "Sym",
                DataType = System.Type.GetType("System.String"),
                DefaultValue = string.Empty
            };
            columns.Add(symbol);
            symbol.Dispose();
            DataColumn qty = new DataColumn
            {
                ColumnName = "Qty",
                DataType = System.Type.GetType("System.Int32"),
                DefaultValue = 0
            };
            columns.Add(qty);
            qty.Dispose();
            DataColumn price = new DataColumn
            {
                ColumnName = "Price_per_Share",
                DataType = System.Type.GetType("System.Decimal"),
                DefaultValue = 0
            };
            columns.Add(price);
            price.Dispose();

            // Time is the key, so two rows with the same timestamp collide, including two rows
            // left at the default Today.
            DataColumn[] PrimaryKey = new DataColumn[1]
            {
                dataColumn
            };
            dt.PrimaryKey = PrimaryKey;
        }
        public static void StartApplication(string AppNameOnly)
        {
            // The name is passed without ".exe" because GetProcessesByName matches process names
            // without the extension; the executable is looked for in the application's base
            // directory.
            if (!ProcessIsRunning(AppNameOnly))
            {
                string sFile = AppDomain.CurrentDomain.BaseDirectory + AppNameOnly + ".exe";
                // A missing file is skipped without error, and an instance already running means
                // no second one is started.
                if ((new FileInfo(sFile)).Exists)
                {
                    ProcessStartInfo sAppInfo = new ProcessStartInfo(sFile)
                    {
                        WindowStyle = ProcessWindowStyle.Minimized
                    };
                    Process.Start(sAppInfo);
                }
            }
        }
        public static bool ProcessIsRunning(string ProcessName)
        {
            // Matches any process on the local machine with this name, whoever started it.
            return Process.GetProcessesByName(ProcessName).Length > 0;
        }
        public static byte[] Zip2ByteArray(ref byte[] ba) // compress to GZip
        {
            using (MemoryStream compressedStream = new MemoryStream())
            {
                // The GZip stream is closed before ToArray so its final block and trailer are
                // written; closing it also closes compressedStream, and MemoryStream.ToArray still
                // works after that.
                using (GZipStream zipStream = new GZipStream(compressedStream, CompressionMode.Compress))
                {
                    zipStream.Write(ba, 0, ba.Length);
                }

                return compressedStream.ToArray();
            }


        }
        public static byte[] UnZip2ByteArray(ref byte[] zba) //Decompress from GZip
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (MemoryStream compressStream = new MemoryStream(zba))
                {
                    // The input must be GZip data or reading throws; CopyTo drains every
                    // decompressed byte into stream.
                    using (GZipStream zipStream = new GZipStream(compressStream, CompressionMode.Decompress))
                    {
                        zipStream.CopyTo(stream);
                    }
                }
                return stream.ToArray();
            }
        }
        public static void TestStringGzip() // testing
        {
            string strMessage = "The MemberwiseClone method creates a shallow copy by creating a new object, and then copying the nonstatic fields of the current object to the new object. If a field is a value type, a bit-by-bit copy of the field is performed. If a field is a reference type, the reference is copied but the referred object is not; therefore, the original object and its clone refer to the same object.";
            // ASCII gives one byte per char, so after the round trip s should equal strMessage.
            byte[] arr = Encoding.ASCII.GetBytes(strMessage);

            var zarr = Zip2ByteArray(ref arr);
            var uzarr = UnZip2ByteArray(ref zarr);

            var s = Encoding.ASCII.GetString(uzarr);
        }
        public static byte[] TestDtByteArrayGzip(ref byte[] dtba)
        {
            // Compresses and then decompresses, so the result should match dtba byte for byte.
            var zarr = Zip2ByteArray(ref dtba);
            return UnZip2ByteArray(ref zarr);
        }
        public static decimal OvrntFeeDayFactor(System.DateTime transferDate, [Optional] [DefaultParameterValue("")] string user, [Optional] [DecimalConstant(0, 0, 0, 0, 0)] ref decimal yearRate)
        {
            // Only the date part counts, so any time of day on a cutoff day picks the same rate.
            DateTime xDate = transferDate.Date;
            // Branches are tested in cutoff order and the first cutoff the date falls before wins,
            // so a date equal to a cutoff gets that cutoff's rate; e.g. 2022-07-01 is not before
            // onDateFeeFee5_50 but is before onDateFeeFee6_25, giving 5.5.
            if (bOvrnCompability && DateTime.Compare(xDate, onDateFeeFee4_75) < 0)
            {
                // An empty user, the default, gets the 10 rate; user must not be null on this
                // path, since Length would throw.
                if (user.Length > 0)
                {
                    // The exclusion set is checked before the free set, so a name in both would
                    // pay 4.75.
                    if (Conversions.ToBoolean(NewLateBinding.LateGet(hsExcludeCompabilityUsers, null, "Contains", new object[] { user }, null, null, null)))
                    {
                        yearRate = 4.75m;
                        return ovrntFeeDayFactor4_75;
                    }
                    else if (Conversions.ToBoolean(NewLateBinding.LateGet(hsFreeCompabilityUsers, null, "Contains", new object[] { user }, null, null, null)))
                    {
                        // A zero factor comes with a zero yearRate, so callers charge nothing.
                        yearRate = 0m;
                        return 0m;
                    }
                    else
                    {
                        yearRate = 10m;
                        return ovrntFeeDayCompabilityFactor10_00;
                    }
                }
                else // default
                {
                    yearRate = 10m;
                    return ovrntFeeDayCompabilityFactor10_00;
                }
            }
            else if (DateTime.Compare(xDate, onDateFeeFee5_50) < 0)
            {
                yearRate = 4.75m;
                return ovrntFeeDayFactor4_75;
            } // 4.75;
            else if (DateTime.Compare(xDate, onDateFeeFee6_25) < 0)
            {
                yearRate = 5.5m;
                return ovrntFeeDayFactor5_50;
            } // 5.50;
            else if (DateTime.Compare(xDate, onDateFeeFee7_00) < 0)
            {
                yearRate = 6.25m;
                return ovrntFeeDayFactor6_25;
            } // 6.25;
            else if (DateTime.Compare(xDate, onDateFeeFee7_75) < 0)
            {
                yearRate = 7m;
                return ovrntFeeDayFactor7_00;
            } // 7.00;
            else if (DateTime.Compare(xDate, onDateFeeFee8_25) < 0)
            {
                yearRate = 7.75m;
                return ovrntFeeDayFactor7_75;
            } // 7.75;
            else if (DateTime.Compare(xDate, onDateFeeFee8_50) < 0)
            {
                yearRate = 8.25m;
                return ovrntFeeDayFactor8_25;
            } // 8.25;
            else if (DateTime.Compare(xDate, onDateFeeFee8_75) < 0)
            {
                yearRate = 8.5m;
                return ovrntFeeDayFactor8_50;
            } // 8.50;
            else
            {
                // Every date from onDateFeeFee8_75 on gets this last rate; in every branch
                // yearRate is set together with the factor it matches.
                yearRate = 8.75m;
                return ovrntFeeDayFactor8_75;
            } // 8.75;
        }
    }
}
