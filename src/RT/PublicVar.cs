using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using PublicClassLibrary;

namespace RT
{
    /// <summary>
    /// The program's globals.
    /// </summary>
    public static class PublicVar
    {
        public static readonly string AppPath = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string dirLog = Path.Combine(AppPath, "Log") + Path.DirectorySeparatorChar;
        public static readonly string ffnHotKeysGen = AppPath + "HotKeysGen.xml";
        public static readonly string ffnHotKeysDyn = AppPath + "HotKeysDyn.xml";
        public static readonly string ffnRisk = AppPath + "Risk.xml";
        public static readonly string ffnConnections = AppPath + "Connections.bin";
        public static readonly string ffnSettings = AppPath + "Settings.bin";

        public const string clientTitle = "RT";
        public static readonly string _clientVer = Application.ProductVersion;
        public static readonly string frmClientCaption = string.Format("{0} ver. {1}", clientTitle, _clientVer);
        public static string _clientTimeZone = string.Empty;

        public static ClsLoggerWorker oLoggerWorker = null;
        public static ClsTimeWorker oTimeWorker = null;
        public static frmClient oFrmClient;
        public static frmOurWebChart frmOurWebChart;
        public static frmNetPlOnDate frmNetPlOnDate;
        public static Image picConnected = My.Resources.Resources.online;
        public static Image picDisconnected = My.Resources.Resources.offline;

        public static string _machineID = string.Empty;
        public static string _machinePass = string.Empty;
        public static string _serverIP = string.Empty;
        public static string _serverPort = "22490";
        public static string connectedUser = string.Empty;
        public static string chartServer = string.Empty;
        public static string apiServer = string.Empty;
        public static int _frmx, _frmy, _frmw, _frmh, _frmscm, _frmscl, _frmscr;

        public static bool bAutoReconnect = false;
        public static bool bChartLink2Rt = false;
        public static bool bCheckUpdate = true;
        public static bool bHasLocate = false;
        public static bool bImbaLevel = false;
        public static bool bdgvOrderInit = false;
        public static bool bdgvPosInit = false;
        public static bool bdgvQtInit = false;
        public static bool gbLongUser = false;
        public static decimal gLongDepoLeverage = 0m;

        public static decimal _fee = (decimal)GeneralClasses.defaultShareFee;
        public static decimal _balanceNet = 0m;
        public static decimal _currentNetPl = 0m;
        public static int _currentBuyPower = 0;
        public static int defaultOrderQty = 100;
        public static DateTime _timeLastOrderSent = DateTime.MinValue;

        public static UserRestrictions UsrRestrict = new UserRestrictions();
        public static HashSet<string> hsShortable = new HashSet<string>();
        public static DataTable dtStatistic = new DataTable();
        public static Dictionary<string, int> dicDynamicCboSrc = new Dictionary<string, int>();
        public static Dictionary<int, decimal> dicRisk = new Dictionary<int, decimal>();
        public static Dictionary<string, DataRow> dicHotKeys = new Dictionary<string, DataRow>();
        public static Dictionary<string, ClsClOrderData> dicOrderSummary = new Dictionary<string, ClsClOrderData>();
        public static Dictionary<string, string> dicBascketStock = new Dictionary<string, string>();

        /// <summary>
        /// The channels that frmClient reads, under the names it uses; each is the
        /// GeneralClasses.Id_Channel of the same message. ErcException is RT.Client's own status
        /// channel.
        /// </summary>
        public class eClientBlockId
        {
            public enum Id_Channel : byte
            {
                ServerMessage = GeneralClasses.Id_Channel.ServerMessage,
                QLastBidAsk = GeneralClasses.Id_Channel.QLastBidAsk,
                ssQuote = GeneralClasses.Id_Channel.Qdic,
                Orders = GeneralClasses.Id_Channel.OrderInfo,
                VlrOrdrRLCY = GeneralClasses.Id_Channel.DtOrders,
                UpdateFee = GeneralClasses.Id_Channel.Qfee,
                UpdateNetBalance = GeneralClasses.Id_Channel.NetBalance,
                VlrOrdrRLCYZipped = GeneralClasses.Id_Channel.DtOrdersZipped,
                ssQuoteZipped = GeneralClasses.Id_Channel.QdicZipped,
                SrvDateTime = GeneralClasses.Id_Channel.ServerDate,
                UserRestrictions = GeneralClasses.Id_Channel.UserRestrictions,
                UpdtStatDay = GeneralClasses.Id_Channel.OnDateNetPl,
                ShortableSymbolsList = GeneralClasses.Id_Channel.ZipEtbList,
                ErcException = 255
            }
        }

        /// <summary>
        /// One symbol's executed orders: shares and cost bought and sold.
        /// </summary>
        public class ClsClOrderData
        {
            public DataRow PosRow;
            public int iTotalBot, iTotalExeBot, iTotalSold, iTotalExeSold;
            public double dTotalBot, dTotalSold;

            public int nPosOpn => iTotalBot - iTotalSold;
            public double dBalanceCostExe => dTotalSold - dTotalBot;
            public int nPosExeQty => iTotalExeBot + iTotalExeSold;
            public int nPosTotalQty => iTotalBot + iTotalSold;
        }

        public class BasketOrder
        {
            public string Ticker;
            public string Side;
            public int Qtty;
            public double Price;
            public int OrderType;
            public string Exchange;
        }

        /// <summary>
        /// The user's limits from the server (0 = no limit) and the shares of live limit and stop
        /// orders per symbol.
        /// </summary>
        public class UserRestrictions
        {
            public int MaxAccShares, MaxOrdShares, MaxPosShares;
            public int MaxBuyPowerMkt, MaxBuyPowerPreMkt, MaxBuyPowerPostMkt;
            public int MaxLoss;
            public string MaxLossAction = string.Empty;
            public int AccPosQty;
            private readonly Dictionary<string, int> _dicLmtStpBuy = new Dictionary<string, int>();
            private readonly Dictionary<string, int> _dicLmtStpSell = new Dictionary<string, int>();

            /// <summary>
            /// The buying power of the session now in New York: pre-market, market or post-market.
            /// </summary>
            public int MaxBuyPowerByTime()
            {
                var now = oTimeWorker != null ? oTimeWorker.GetTimeNY().TimeOfDay : DateTime.Now.TimeOfDay;
                if (now < new TimeSpan(9, 30, 0))
                    return MaxBuyPowerPreMkt;
                return now < new TimeSpan(16, 0, 0) ? MaxBuyPowerMkt : MaxBuyPowerPostMkt;
            }

            public void ClearDicLmtStpBySymbol()
            {
                _dicLmtStpBuy.Clear();
                _dicLmtStpSell.Clear();
            }

            public void AddDicLmtStpBySymbolBuy(string symbol, int qty) => _dicLmtStpBuy[symbol] = GetLmtStpBySymbolQtyBuy(symbol) + qty;
            public void AddDicLmtStpBySymbolSell(string symbol, int qty) => _dicLmtStpSell[symbol] = GetLmtStpBySymbolQtySell(symbol) + qty;
            public int GetLmtStpBySymbolQtyBuy(string symbol) => _dicLmtStpBuy.TryGetValue(symbol, out int qty) ? qty : 0;
            public int GetLmtStpBySymbolQtySell(string symbol) => _dicLmtStpSell.TryGetValue(symbol, out int qty) ? qty : 0;

            public int GetAccOpenStpLmtQtyTotal()
            {
                int total = 0;
                foreach (int qty in _dicLmtStpBuy.Values) total += qty;
                foreach (int qty in _dicLmtStpSell.Values) total += qty;
                return total;
            }
        }

        /// <summary>
        /// The login id the server reads: user, password and version joined by tabs.
        /// </summary>
        public static string GetHid(string user, string password, string version)
        {
            return GeneralClasses.CreateOrderMessage(new[] { user, password, version });
        }

        /// <summary>
        /// Buying power in use: open positions at their average price, plus the shares still to
        /// fill of live orders at their price.
        /// </summary>
        public static int GetOpenBuyPowerTrue(ref DataTable dtOrders, ref DataTable dtPositions)
        {
            double total = 0d;
            foreach (DataRow pos in dtPositions.Rows)
                total += Math.Abs(Convert.ToInt32(pos["Pos"]) * Convert.ToDouble(pos["PosAvgPrc"]));
            var live = new[] { GeneralClasses.STIOrderStatus.New.ToString(), GeneralClasses.STIOrderStatus.PartiallyFilled.ToString(), GeneralClasses.STIOrderStatus.Replaced.ToString() };
            foreach (DataRow order in dtOrders.Rows)
            {
                if (Array.IndexOf(live, Convert.ToString(order["Status"])) >= 0)
                    total += Convert.ToInt32(order["LvsQty"]) * Math.Abs(Convert.ToDouble(order["SetPrice"]));
            }
            return (int)Math.Round(total);
        }

        /// <summary>
        /// Adds the exchanges listed in exchanges.txt beside the program (one a line) to the list.
        /// </summary>
        public static void FillCboExchange(ref ComboBox cbx)
        {
            string ffn = AppPath + "exchanges.txt";
            if (!File.Exists(ffn))
                return;
            var exchanges = new List<string>();
            foreach (object item in cbx.Items)
                exchanges.Add(item.ToString());
            foreach (string line in File.ReadAllLines(ffn))
            {
                if (line.Trim().Length > 0 && !exchanges.Contains(line.Trim().ToUpper()))
                    exchanges.Add(line.Trim().ToUpper());
            }
            cbx.DataSource = exchanges.ToArray();
        }

        /// <summary>
        /// Mono's NumericUpDown takes typed text in only while its UserEdit is set, and once it
        /// has rewritten a box with unchanged text the next typed change does not set it, so the
        /// box showed one value and another went out. A typed change sets it, as on .NET.
        /// </summary>
        public static void TakeTypedText(params NumericUpDown[] boxes)
        {
            var userEdit = typeof(UpDownBase).GetProperty("UserEdit", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            foreach (var nud in boxes)
                nud.TextChanged += (s, e) => { if (nud.ContainsFocus) userEdit.SetValue(nud, true); };
        }

        /// <summary>
        /// Disposes the strip that the last right-click built for these items, then the items'
        /// fonts (Mono throws measuring a strip whose item's font is gone).
        /// </summary>
        public static void DisposeLastMenu(params ToolStripItem[] items)
        {
            if (items[0].Owner == null)
                return;
            var fonts = Array.ConvertAll(items, i => i.Font);
            items[0].Owner.Dispose();
            foreach (var font in fonts)
                font.Dispose();
        }

        public static bool IsRunning(string ffn, ref Process process)
        {
            foreach (var p in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(ffn)))
            {
                try
                {
                    if (string.Equals(p.MainModule.FileName, ffn, StringComparison.OrdinalIgnoreCase))
                    {
                        process = p;
                        return true;
                    }
                }
                catch (Exception)
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Runs after the first connect of a run and after the server's "outdated version"
        /// answer. The server's answer is the one sign of a newer version here: a connected
        /// client's version was accepted. Otherwise frmClient.UpdateMe hands over to the updater
        /// (rtupdater.exe beside the program, an outside program).
        /// </summary>
        public static void CheckUpdate()
        {
            if (connectedUser.Length > 0)
                oLoggerWorker.Print("CheckUpdate: the server accepted version " + _clientVer + ", no update");
            else if (File.Exists(AppPath + "rtupdater.exe"))
                oFrmClient.BeginInvoke(new MethodInvoker(oFrmClient.UpdateMe));
            else
                oLoggerWorker.Print("CheckUpdate: rtupdater.exe not found, no update");
        }

        /// <summary>
        /// Deletes the files that the updater left as *.old beside the program.
        /// </summary>
        public static void CleanAfterUpdate()
        {
            foreach (string ffn in Directory.GetFiles(AppPath, "*.old"))
            {
                try
                {
                    File.Delete(ffn);
                }
                catch (Exception ex)
                {
                    oLoggerWorker.Print(string.Format("CleanAfterUpdate: {0} not deleted. {1}", ffn, ex.Message));
                }
            }
        }

        public static void CreateLogDir()
        {
            Directory.CreateDirectory(dirLog);
        }

        public static double txtEnCult2double(string text)
        {
            return double.TryParse(text, NumberStyles.Any, GeneralClasses.cultEn, out double value) ? value : 0d;
        }

        public static decimal txtEnCult2decimal(string text)
        {
            return decimal.TryParse(text, NumberStyles.Any, GeneralClasses.cultEn, out decimal value) ? value : 0m;
        }
    }
}
