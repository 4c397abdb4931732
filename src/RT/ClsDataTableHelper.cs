/*
 * Builds the DataTable layouts the program keeps its hot keys, risk limits, basket, settings menu,
 * quotes and positions in, and moves tables to and from XML files and serialized payloads. Most
 * enums here do two jobs: they are column or row indices, and their member names are the text
 * written into those tables, so member order must match the order in which columns and rows are
 * created. The Create methods return new tables, while SetDtQuotes and SetDtPosition add columns
 * and a Sym primary key to a table the caller supplies. FillDicHotKeys, Fill_dicDynamicCboSrc and
 * FillDicRisk clear their lookup dictionaries and then refill them from these tables and enums.
 * File and deserialization errors are logged through PublicVar.oLoggerWorker instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace RT
{
    public class ClsDataTableHelper
    {
        /// <summary>
        /// Values double as row positions in the risk table built by CreateDtRisk and as keys in
        /// PublicVar.dicRisk, so Total_Unrealized is row 0, Total_PnL row 1 and Position_Unrealized
        /// row 2.
        /// </summary>
        public enum eMaxLoss
        {
            Total_Unrealized,
            Total_PnL,
            Position_Unrealized
        }

        /// <summary>
        /// Order must match the order columns are added in CreateDtHotKeysGen and
        /// CreateDtHotKeysDynamic, because rows are read by the member's int value. For example,
        /// HotKeys is 3, so dr[3] is the key text. The names, underscored ones included, are also
        /// the column names.
        /// </summary>
        public enum eDtHotKeyColumns
        {
            Action,
            _ActionEnum,
            Exchange,
            HotKeys,
            _HotKeysEnabled,
            Param
        }

        /// <summary>
        /// Tiker through Price name the four columns CreateDtBasket adds, in that order; count is
        /// not a column, and its value, 4, equals the number of columns.
        /// </summary>
        public enum eDtBasketColumns
        {
            Tiker,
            Qtty,
            Side,
            Price,
            count
        }

        /// <summary>
        /// Each member becomes one row of the settings menu table, with Id set to its value;
        /// Settings also names the table itself.
        /// </summary>
        public enum eDtSettingsmnuRows
        {
            Settings,
            Position_columns,
            Hot_keys,
            Basket,
            Default,
            Risk_manager,
            Balance,
            Net_PnL_on_Date,
            Locater
        }


        /// <summary>
        /// Members 0 to 11 (Go_Cancel_All_Orders through NumPad) get one row each in the general
        /// hot key table. Members from 12 (Go_Cover_Pos_partly_Mkt_PCT) to 38 are the actions
        /// Fill_dicDynamicCboSrc offers. Each row stores its int value in _ActionEnum, so inserting
        /// or reordering members changes what numbers already saved in tables stand for.
        /// </summary>
        public enum eActHK
        {
            Go_Cancel_All_Orders,
            Go_Cancel_Last_Order,
            Go_Buy_Mkt,
            Go_Sell_Mkt,
            Go_Short_Mkt,
            Load_Buy_Lmt,
            Load_Sell_Lmt,
            Load_Buy_Stp,
            Load_Sell_Stp,
            LeftRightArrows_CENTS,
            SendByEnter,
            NumPad,
            Go_Cover_Pos_partly_Mkt_PCT,
            Go_Buy_Lmt_Ask_plus_CENTS,
            Go_Buy_Lmt_Bid_plus_CENTS,
            Go_Sell_Lmt_Ask_plus_CENTS,
            Go_Sell_Lmt_Bid_plus_CENTS,
            Go_Short_Lmt_Ask_plus_CENTS,
            Go_Short_Lmt_Bid_plus_CENTS,
            Go_Buy_Mkt_QTY,
            Go_Sell_Mkt_QTY,
            Go_Short_Mkt_QTY,
            Load_Buy_Lmt_QTY,
            Load_Sell_Lmt_QTY,
            Load_Short_Lmt_QTY,
            Load_Buy_Stp_QTY,
            Load_Sell_Stp_QTY,
            Load_Short_Stp_QTY,
            Load_Buy_Lmt_Ask_plus_CENTS,
            Load_Buy_Lmt_Bid_plus_CENTS,
            Load_Sell_Lmt_Ask_plus_CENTS,
            Load_Sell_Lmt_Bid_plus_CENTS,
            Load_Buy_Stp_Ask_plus_CENTS,
            Load_Buy_Stp_Bid_plus_CENTS,
            Load_Sell_Stp_Ask_plus_CENTS,
            Load_Sell_Stp_Bid_plus_CENTS,
            Load_Short_Stp_Bid_plus_CENTS,
            Set_Shares_Qty_Only,
            Set_Shares_Qty_By_Transaction_Amount
        }

        /// <summary>
        /// Same kind of action list in a different order, with 15 members; a shared name can have
        /// another value here, e.g. Load_Buy_Lmt is 8 here but 5 in eActHK.
        /// </summary>
        public enum eActHKv6
        {
            Go_Cancel_All_Orders,
            Go_Cancel_Last_Order,
            Go_Buy_Mkt,
            Go_Sell_Mkt,
            Go_Buy_Lmt_AskPlusCents,
            Go_Buy_Lmt_BidPlusCents,
            Go_Sell_Lmt_AskPlusCents,
            Go_Sell_Lmt_BidPlusCents,
            Load_Buy_Lmt,
            Load_Sell_Lmt,
            Load_Buy_Stp,
            Load_Sell_Stp,
            LeftRightArrowsCents,
            SendByEnter,
            NumPad
        }

        public const string hotKeyGenVerOldVerImportPossiable = "HotKeys6";

        /// <summary>
        /// WriteSchema stores the table name and typed column definitions with the rows, so
        /// XmlFileRead2DataTable can rebuild the full table into an empty DataTable. A write error
        /// is only logged, so the caller gets no sign that saving failed.
        /// </summary>
        public static void XmlFileSaveDataTable(ref DataTable dt, string ffn)
        {
            try
            {
                dt.WriteXml(ffn, XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                PublicVar.oLoggerWorker.Print("SaveDataTable2XmlFile: Error - " + ex.Message);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// A missing file returns a new table with no columns or rows. On a read error the error is
        /// logged and the table is returned as it stands, so callers can't tell a missing file from
        /// a failed read by the return value alone.
        /// </summary>
        public static DataTable XmlFileRead2DataTable(string ffn)
        {
            var dt = new DataTable();
            if (File.Exists(ffn))
            {
                try
                {
                    dt.ReadXml(ffn);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    PublicVar.oLoggerWorker.Print("XmlFileRead2DataTable: Error - " + ex.Message);
                    ProjectData.ClearProjectError();
                }
            }

            return dt;
        }

        /// <summary>
        /// Maps each hot key text to the row that defines it, for lookups on key presses. Both
        /// tables must use the eDtHotKeyColumns layout, because the key is read by index. Passing
        /// false leaves dic empty, which turns off every lookup.
        /// </summary>
        public static void FillDicHotKeys(bool bEnableTradeHotKeys, ref Dictionary<string, DataRow> dic, ref DataTable dtGen, ref DataTable dtDyn)
        {
            dic.Clear();
            if (bEnableTradeHotKeys)
            {
                // general hotkeys; a key bound twice keeps its first row
                foreach (DataRow dr in dtGen.Rows)
                {
                    var k = Conversions.ToString(dr[(int)eDtHotKeyColumns.HotKeys]);
                    if (!string.IsNullOrWhiteSpace(k) && !dic.ContainsKey(k))
                    {
                        dic.Add(k, dr);
                    }
                }

                // dynamic hotkeys
                foreach (DataRow dr in dtDyn.Rows)
                {
                    var k = Conversions.ToString(dr[(int)eDtHotKeyColumns.HotKeys]);
                    if (!string.IsNullOrWhiteSpace(k) && !dic.ContainsKey(k))
                    {
                        dic.Add(k, dr);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the shared combo source with the display name of each dynamic action, mapped to
        /// its eActHK value, for members from Go_Cover_Pos_partly_Mkt_PCT (12) up to the last
        /// member (38).
        /// </summary>
        public static void Fill_dicDynamicCboSrc()
        {
            if (PublicVar.dicDynamicCboSrc.Count != 0)
            {
                PublicVar.dicDynamicCboSrc.Clear();
            }

            string[] en = Enum.GetNames(typeof(eActHK));
            int ub = checked(en.GetUpperBound(0));
            // Indexing en by the enum value works because Enum.GetNames returns the names sorted
            // by value, and the values run 0 to 38 without gaps.
            for (int i = (int)eActHK.Go_Cover_Pos_partly_Mkt_PCT, loopTo = ub; i <= loopTo; i = checked(i + 1))
            {
                // For a long-only user, every action whose name contains "Short" is left out, e.g.
                // Go_Short_Mkt_QTY (21) and Load_Short_Lmt_QTY.
                if (!PublicVar.gbLongUser || !en[i].Contains("Short"))
                {
                    // Underscores become spaces for display, e.g. Go_Buy_Lmt_Ask_plus_CENTS
                    // becomes "Go Buy Lmt Ask plus CENTS" mapped to 13; the indexer overwrites
                    // rather than throws on a repeated name.
                    PublicVar.dicDynamicCboSrc[Enum.GetName(typeof(eActHK), i).Replace('_', ' ')] = i;
                }
            }
        }

        /// <summary>
        /// Builds the six-column hot key table and adds one row per general action. All rows start
        /// with _HotKeysEnabled false and an empty HotKeys value.
        /// </summary>
        public static DataTable CreateDtHotKeysGen()
        {
            var dt = new DataTable();
            // The table name becomes the root element of the written XML and comes back when the
            // file is read with its schema.
            dt.TableName = "HotKeys9";
            DataColumnCollection dcs = dt.Columns;
            var dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtHotKeyColumns), eDtHotKeyColumns.Action);
            dc.DataType = typeof(string);
            dc.DefaultValue = string.Empty;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtHotKeyColumns), eDtHotKeyColumns._ActionEnum);
            dc.DataType = typeof(int);
            dc.DefaultValue = -1;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtHotKeyColumns), eDtHotKeyColumns.Exchange);
            dc.DataType = typeof(string);
            dc.DefaultValue = string.Empty;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtHotKeyColumns), eDtHotKeyColumns.HotKeys);
            dc.DataType = typeof(string);
            dc.DefaultValue = string.Empty;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtHotKeyColumns), eDtHotKeyColumns._HotKeysEnabled);
            dc.DataType = typeof(bool);
            dc.DefaultValue = false;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtHotKeyColumns), eDtHotKeyColumns.Param);
            dc.DataType = typeof(int);
            dcs.Add(dc);
            dc.Dispose();
            int i = 0;
            do
            {
                DataRow dr = dt.NewRow();
                dr[(int)eDtHotKeyColumns.Action] = Enum.GetName(typeof(eActHK), i);
                dr[(int)eDtHotKeyColumns._ActionEnum] = i;
                // Values 0 to 8 (cancel, market and load orders) get exchange ARCA, and 9
                // (LeftRightArrows_CENTS) gets Param 2. The values 10 (SendByEnter) and 11
                // (NumPad) keep an empty Exchange, and their Param is null because that column has
                // no default.
                if (i < (int)eActHK.LeftRightArrows_CENTS)
                {
                    dr[(int)eDtHotKeyColumns.Exchange] = "ARCA";
                }
                else if (i == (int)eActHK.LeftRightArrows_CENTS)
                {
                    dr[(int)eDtHotKeyColumns.Param] = 2;
                }

                dr[(int)eDtHotKeyColumns._HotKeysEnabled] = false;
                dt.Rows.Add(dr);
                i = checked(i + 1);
            }
            while (i <= (int)eActHK.NumPad);
            return dt;
        }

        /// <summary>
        /// Same six columns and defaults as the general table, but it starts with no rows.
        /// </summary>
        public static DataTable CreateDtHotKeysDynamic()
        {
            var localDtHotKeysDynamic = new DataTable();
            localDtHotKeysDynamic.TableName = "HotKeysDynamic4";
            DataColumnCollection dcs = localDtHotKeysDynamic.Columns;
            var dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtHotKeyColumns), eDtHotKeyColumns.Action);
            dc.DataType = typeof(string);
            dc.DefaultValue = string.Empty;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtHotKeyColumns), eDtHotKeyColumns._ActionEnum);
            dc.DataType = typeof(int);
            dc.DefaultValue = -1;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtHotKeyColumns), eDtHotKeyColumns.Exchange);
            dc.DataType = typeof(string);
            dc.DefaultValue = string.Empty;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtHotKeyColumns), eDtHotKeyColumns.HotKeys);
            dc.DataType = typeof(string);
            dc.DefaultValue = string.Empty;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtHotKeyColumns), eDtHotKeyColumns._HotKeysEnabled);
            dc.DataType = typeof(bool);
            dc.DefaultValue = false;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtHotKeyColumns), eDtHotKeyColumns.Param);
            dc.DataType = typeof(int);
            dcs.Add(dc);
            dc.Dispose();
            return localDtHotKeysDynamic;
        }

        /// <summary>
        /// dt must have the Description and MaxLoss columns from CreateDtRisk. Each row's position
        /// becomes its dicRisk key, matching eMaxLoss.
        /// </summary>
        public static void FillDicRisk(ref DataTable dt)
        {
            PublicVar.dicRisk.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                var key = dt.Rows.IndexOf(dr);
                PublicVar.dicRisk.Add(key, Conversions.ToDecimal(dr["MaxLoss"]));
                // For a row position past the last eMaxLoss member, GetName gives null and the
                // logged name is empty.
                PublicVar.oLoggerWorker.Print(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("FillDicRisk: dicRisk.Add - Key [" + Enum.GetName(typeof(eMaxLoss), key) + "] Value: [", dr["MaxLoss"]), "]")));
            }

            // Fires only when the table has exactly two rows. For example, a saved table with
            // Total_Unrealized and Total_PnL gives keys 0 and 1 in the loop; here row 2 is
            // appended with limit 0 and key 2. The row is added after the loop, because adding
            // rows while enumerating them would throw.
            if (checked(dt.Rows.Count - 1) == 1)
            {
                DataRow dr = dt.NewRow();
                dr["Description"] = Enum.GetName(typeof(eMaxLoss), eMaxLoss.Position_Unrealized);
                dr["MaxLoss"] = 0;
                PublicVar.dicRisk.Add((int)eMaxLoss.Position_Unrealized, Conversions.ToDecimal(dr["MaxLoss"]));
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Creates one row per eMaxLoss name in value order, so three rows at limit 0, with each
        /// row's index equal to its member's value.
        /// </summary>
        public static DataTable CreateDtRisk()
        {
            DataTable dt = new DataTable();
            dt.TableName = "Risk1";
            DataColumnCollection dcs = dt.Columns;
            DataColumn dc = new DataColumn();
            dc.ColumnName = "Description";
            dc.DataType = typeof(string);
            dc.DefaultValue = string.Empty;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "MaxLoss";
            dc.DataType = typeof(decimal);
            dc.DefaultValue = 0;
            dcs.Add(dc);
            dc.Dispose();
            string[] MaxLossEnumNames = Enum.GetNames(typeof(eMaxLoss));
            for (int elementPerRow = 0, loopTo = MaxLossEnumNames.Length; elementPerRow <= loopTo - 1; elementPerRow = checked(elementPerRow + 1))
            {
                var dr = dt.NewRow();
                dr["Description"] = MaxLossEnumNames[elementPerRow];
                dr["MaxLoss"] = 0;
                dt.Rows.Add(dr);
            }

            return dt;
        }

        public static DataTable CreateDtBasket()
        {
            var localDtBasket = new DataTable();
            localDtBasket.TableName = "basket";
            DataColumnCollection dcs = localDtBasket.Columns;
            var dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtBasketColumns), eDtBasketColumns.Tiker);
            dc.DataType = typeof(string);
            dc.DefaultValue = string.Empty;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtBasketColumns), eDtBasketColumns.Qtty);
            dc.DataType = typeof(int);
            dc.DefaultValue = -1;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtBasketColumns), eDtBasketColumns.Side);
            dc.DataType = typeof(string);
            dc.DefaultValue = string.Empty;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = Enum.GetName(typeof(eDtBasketColumns), eDtBasketColumns.Price);
            dc.DataType = typeof(double);
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            return localDtBasket;
        }

        /// <summary>
        /// Rows hold each menu entry's name and enum value; Locater is dropped unless
        /// PublicVar.bHasLocate is set.
        /// </summary>
        public static DataTable CreateDtSettingsMnu()
        {
            var dtSettingsMnu = new DataTable();
            DataColumnCollection dcs = dtSettingsMnu.Columns;
            var dc = new DataColumn();
            dc.ColumnName = "Description";
            dc.DataType = typeof(string);
            dc.DefaultValue = string.Empty;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "Id";
            dc.DataType = typeof(int);
            dc.DefaultValue = -1;
            dcs.Add(dc);
            dc.Dispose();
            dtSettingsMnu.TableName = Enum.GetName(typeof(eDtSettingsmnuRows), eDtSettingsmnuRows.Settings);
            string[] enumNames = Enum.GetNames(typeof(eDtSettingsmnuRows));
            for (int i = 0, loopTo = checked(enumNames.Length - 1); i <= loopTo; i = checked(i + 1))
            {
                string enumName = enumNames[i];
                // Enum.Parse turns the name back into its value, e.g. "Hot_keys" gives 2.
                int enumValue = (int)Enum.Parse(typeof(eDtSettingsmnuRows), enumName);
                // Without locate access the table has eight rows, Settings through Net_PnL_on_Date
                // (Id 0 to 7), and Locater (8) is left out.
                if (PublicVar.bHasLocate || enumValue != (int)eDtSettingsmnuRows.Locater)
                {
                    dtSettingsMnu.Rows.Add(new object[] { enumName, enumValue });
                }
            }

            return dtSettingsMnu;
        }

        /// <summary>
        /// Adds columns to the table the caller passes in, so it is meant to run once per table; a
        /// second call would fail on the duplicate column names.
        /// </summary>
        public static void SetDtQuotes(ref DataTable dtQuotes)
        {
            dtQuotes.TableName = "Quotes";
            DataColumnCollection dcs = dtQuotes.Columns;
            var dc = new DataColumn();
            dc.ColumnName = "Sym";
            dc.DataType = typeof(string);
            dc.DefaultValue = string.Empty;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "Chg";
            dc.DataType = typeof(double);
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "Chg%";
            dc.DataType = typeof(double);
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "Last";
            dc.DataType = typeof(double);
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "Bid";
            dc.DataType = typeof(double);
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "Ask";
            dc.DataType = typeof(double);
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "_Bid";
            dc.DataType = typeof(double);
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "_Ask";
            dc.DataType = typeof(double);
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            // With Sym as the primary key, Rows.Find(symbol) works, and a second row with the same
            // symbol or a null symbol is rejected.
            DataColumn[] pk = new DataColumn[] { dtQuotes.Columns["Sym"] };
            dtQuotes.PrimaryKey = pk;
        }

        /// <summary>
        /// Same contract as SetDtQuotes: adds the position columns to the caller's table once and
        /// keys rows by Sym.
        /// </summary>
        public static void SetDtPosition(ref DataTable dtPositions)
        {
            dtPositions.TableName = "Positions";
            DataColumnCollection dcs = dtPositions.Columns;
            var dc = new DataColumn();
            dc.ColumnName = "Sym";
            dc.DataType = Type.GetType("System.String");
            dc.DefaultValue = string.Empty;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "Pos";
            dc.DataType = Type.GetType("System.Int32");
            dc.DefaultValue = 0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "Last";
            dc.DataType = Type.GetType("System.Double");
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "PosAvgPrc";
            dc.DataType = Type.GetType("System.Double");
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "_BalanceCostExecuted";
            dc.DataType = Type.GetType("System.Double");
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "$Unreal";
            dc.DataType = Type.GetType("System.Double");
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "$Real";
            dc.DataType = Type.GetType("System.Double");
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "$RealNet";
            dc.DataType = Type.GetType("System.Double");
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "$GPL";
            dc.DataType = Type.GetType("System.Double");
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "$ShGPL";
            dc.DataType = Type.GetType("System.Double");
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "$NPL";
            dc.DataType = Type.GetType("System.Double");
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "$ShNPL";
            dc.DataType = Type.GetType("System.Double");
            dc.DefaultValue = 0.0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "Exe Qty";
            dc.DataType = Type.GetType("System.Int32");
            dc.DefaultValue = 0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "_TotalQty";
            dc.DataType = Type.GetType("System.Int32");
            dc.DefaultValue = 0;
            dcs.Add(dc);
            dc.Dispose();
            dc = new DataColumn();
            dc.ColumnName = "_SortPos";
            dc.DataType = Type.GetType("System.Int32");
            dc.DefaultValue = 0;
            dcs.Add(dc);
            dc.Dispose();
            DataColumn[] pk = new DataColumn[] { dtPositions.Columns["Sym"] };
            dtPositions.PrimaryKey = pk;
        }

        /// <summary>
        /// Lets through only the types a DataTable is serialized as (the table and its remoting
        /// version), so received bytes build no other objects.
        /// </summary>
        private sealed class DataTableBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                var t = Type.GetType(typeName + ", " + assemblyName, false);
                if (t == typeof(DataTable) || t == typeof(Version))
                {
                    return t;
                }
                throw new System.Runtime.Serialization.SerializationException(string.Format("Unexpected type in table data: {0}", typeName));
            }
        }

        /// <summary>
        /// Rebuilds a DataTable from a binary-formatted payload; the binder stops any payload type
        /// other than the table and Version.
        /// </summary>
        public static void dt_DeserializationByteArray(ref DataTable dtSample, ref byte[] bytes)
        {
            try
            {
                using (var ms = new MemoryStream(bytes))
                {
                    System.Runtime.Serialization.IFormatter br = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new DataTableBinder() };
                    // The caller's reference is replaced only after a successful read, so on
                    // failure it still points to the old table.
                    dtSample = (DataTable)br.Deserialize(ms);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                PublicVar.oLoggerWorker.Print(string.Format("dt_DeserializationByteArray: Error dt_DeserializationByteArray: {0}", ex.Message));
                // On failure the old table is emptied instead of replaced; the null check covers a
                // caller that passed no table.
                dtSample?.Clear();
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The serializer is built from dtSample's runtime type, so dtSample must not be null, and
        /// the XML must be in the form XmlSerializer writes for that type. On failure the old table
        /// is kept and emptied.
        /// </summary>
        public static void dt_DeserializationXML(ref DataTable dtSample, ref string stringXML)
        {
            try
            {
                using (var sr = new StringReader(stringXML))
                {
                    var serializer = new System.Xml.Serialization.XmlSerializer(dtSample.GetType());
                    dtSample = (DataTable)serializer.Deserialize(sr);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                PublicVar.oLoggerWorker.Print(string.Format("dt_DeserializationXML: Error dt_Deserialization: {0}", ex.Message));
                dtSample.Clear();
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns false when pk is empty, no table row has that key, or no grid row is bound to
        /// the match; it returns true only after selecting the row.
        /// </summary>
        public static bool FndDtRowPkAndSelectBoundDgvRow(ref DataGridView dgv, ref DataTable dt, string pk)
        {
            if (string.IsNullOrEmpty(pk))
            {
                return false;
            }

            // Rows.Find needs a primary key on dt; for the tables SetDtQuotes and SetDtPosition
            // build, pk is a symbol.
            var fndSymDtRow = dt.Rows.Find(pk);
            if (fndSymDtRow is null)
            {
                return false;
            }

            var fndSymDgvRow = GetDgvRowBoundDtRow(ref dgv, ref fndSymDtRow);
            if (fndSymDgvRow is null)
            {
                return false;
            }

            // Only marks the row selected; it does not move the current cell or scroll the grid.
            fndSymDgvRow.Selected = true;
            return true;
        }

        /// <summary>
        /// Scans the grid rows in order and returns the first whose bound DataRowView wraps this
        /// same DataRow. It returns null if either argument is null or no row matches. The grid
        /// must be bound to a DataTable or DataView so that each DataBoundItem is a DataRowView.
        /// </summary>
        public static DataGridViewRow GetDgvRowBoundDtRow(ref DataGridView dgv, ref DataRow dtRow)
        {
            if (dgv is object && dtRow is object)
            {
                foreach (DataGridViewRow dgvRow in dgv.Rows)
                {
                    if (dtRow.Equals(((DataRowView)dgvRow.DataBoundItem).Row))
                        return dgvRow;
                }
            }

            return null;
        }

    }
}
