/*
 * Loads and saves the main trading window's state, and handles its start-up, shutdown and quotes
 * grid clicks and keys. On load, frmClient_Load creates the shared logger and clock workers and
 * asks for connection data. It then fills the order-entry combo boxes and builds the grids, and
 * restores window geometry, splitter positions, column widths and check-box flags from one
 * registry subkey under LocalMachine. On closing, frmClient_FormClosing writes those values back
 * to the same subkey, stops the automation worker and the client and disposes the secondary
 * windows; frmClient_FormClosed then waits for the client to stop and stops the logger last. The
 * quotes grid methods switch, select and delete symbols through dicQuotesRows, which maps a symbol
 * to its DataRow or to null while the quote is pending.
 */
using Microsoft.VisualBasic.CompilerServices;
using PublicClassLibrary;
using RT.My;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RT
{
    public partial class frmClient : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Created near the end of frmClient_Load, told the new ticker on each left click in the
        /// quotes grid, and closed, disposed and set to null in frmClient_FormClosing.
        /// </summary>
        public frmLocater frmLocater;

        /// <summary>
        /// Can be called from any thread: BeginInvoke only posts the switch to the UI thread and
        /// returns at once, so the symbol box and selection change later. SwitchTickerExtUI takes a
        /// string, so the object passed must be one at run time.
        /// </summary>
        public void SwitchTickerExt(object symbol)
        {
            // WARNING!!! Код может работать Асинхронно - нужен Invoke
            BeginInvoke(new SwitchTickerExtUIdlg(SwitchTickerExtUI), symbol);
        }

        /// <summary>
        /// Chooses among three cases by dicQuotesRows. If the symbol has a row, it clears the wait
        /// marker and selects the row. If it is present but null, the quote is still pending, so
        /// the symbol is kept in switchSymbolQuotesWait. If it is absent, SubscribeQuote is tried.
        /// </summary>
        private void SwitchTickerExtUI(string symbol)
        {
            string iqsymbol;
            // Incoming symbols are converted first, so dictionary lookups and the symbol box both
            // use the converted form.
            iqsymbol = Sti2IqFeedTikerFormat(symbol);
            DataRow dr = null;
            if (dicQuotesRows.TryGetValue(iqsymbol, out dr))
            {
                if (dr is object)
                {
                    switchSymbolQuotesWait = "";
                    // Пишем 
                    tbSymbol.Text = iqsymbol;
                    var grid = dgvQuotes;
                    // The helper takes the grid by ref, so it goes through a local and is written
                    // back afterwards.
                    var drQuotes = ClsDataTableHelper.GetDgvRowBoundDtRow(ref grid, ref dr);
                    dgvQuotes = grid;
                    {
                        if (drQuotes is object)
                        {
                            // Mono keeps the other rows selected when code selects one, though
                            // MultiSelect is off, so the old selection goes first.
                            dgvQuotes.ClearSelection();
                            drQuotes.Selected = true;
                        }
                    }
                }
                else
                {
                    switchSymbolQuotesWait = iqsymbol;
                    tbSymbol.Text = iqsymbol;
                }
            }
            else
            {
                // When SubscribeQuote returns false the wait marker is emptied and the symbol box
                // is left as it was.
                switchSymbolQuotesWait = SubscribeQuote(iqsymbol) ? iqsymbol : "";
                if (switchSymbolQuotesWait.Length > 0)
                {
                    tbSymbol.Text = iqsymbol;
                }
            }
        }
        /// <summary>
        /// Applies widths from a string such as "Sym:80;Bid:60". It splits on ';', then splits each
        /// item on ':', so Sym gets width 80 and Bid 60. Items naming a column the grid lacks are
        /// skipped without a log entry.
        /// </summary>
        private void SetClmnsWidthOfGrid(ref DataGridView dgv, string strdata)
        {

            // Both separators are required, so a string holding one item with no ';', such as
            // "Sym:80", is rejected as a whole.
            if (strdata.IndexOf(':') < 0 || strdata.IndexOf(';') < 0)
            {
                PublicVar.oLoggerWorker.Print(string.Format("SetClmnsWidthOfGrid.Error: Format of {0} unknown.", strdata));
                return;
            }

            // RemoveEmptyEntries drops empty items, so "Sym:80;;Bid:60" still yields two items.
            string[] nameSplitArr = strdata.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0, loopTo = nameSplitArr.Length - 1; i <= loopTo; i++)
            {
                string[] clmnNameWidthArr = nameSplitArr[i].Split(new[] { ':' }, System.StringSplitOptions.RemoveEmptyEntries);
                // An item such as "Sym:80:1" splits into three parts and is logged and skipped.
                if (clmnNameWidthArr.Length == 2)
                {
                    // The try is per item, so a non-numeric width like "Sym:abc" throws in
                    // Conversions.ToInteger, is logged, and the loop goes on with the next item.
                    try
                    {
                        string clmnName = clmnNameWidthArr[0];
                        if (dgv.Columns.Contains(clmnName))
                        {
                            int clmnWidth = Conversions.ToInteger(clmnNameWidthArr[1]);
                            // Zero or negative widths are logged and the column keeps its width.
                            if (clmnWidth > 0)
                            {
                                dgv.Columns[clmnName].Width = clmnWidth;
                            }
                            else
                            {
                                PublicVar.oLoggerWorker.Print(string.Format("SetClmnsWidthOfGrid.Error: Item skipped. Format of {0} wrong. clmnWidth={1}", strdata, clmnWidth));
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        PublicVar.oLoggerWorker.Print(string.Format("SetClmnsWidthOfGrid.Error: {0}", ex.Message));
                    }
                }
                else
                {
                    PublicVar.oLoggerWorker.Print(string.Format("SetClmnsWidthOfGrid.Error: Item skipped. Format of {0} unknown. clmnNameWidthArr.Length={1}", strdata, clmnNameWidthArr.Length));
                }
            }
        }
        /// <summary>
        /// Reads the FRMPOS, FRMQOU and FRMORD values for the positions, quotes and orders grids.
        /// It must run after the grids have their columns, so frmClient_Load calls it once
        /// SetDataTablesAndBind2Grids has run.
        /// </summary>
        private void LoadDataTableColumsWidth()
        {

            try
            {
                // Opened writable; OpenSubKey returns null when the subkey does not exist yet, and
                // then nothing is restored.
                var regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ValdaTec\\DC\\", true);
                if (!(regKey is null))
                {
                    DataGridView grid;
                    {
                        // A missing value gives an empty or null string, which IsNullOrEmpty
                        // skips, so that grid keeps its designer widths.
                        string FRMPOS = Conversions.ToString(regKey.GetValue("FRMPOS"));
                        if (!string.IsNullOrEmpty(FRMPOS))
                        {
                            // A value holding a comma is read as plain widths by column position.
                            // For example, "80,60,60" sets three columns, and only when the grid
                            // has exactly three.
                            if (FRMPOS.IndexOf(',') > -1)
                            {
                                string[] arrWidth = FRMPOS.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                                if (arrWidth.Length == dgvPositions.Columns.Count)
                                {
                                    for (int i = 0, loopTo = arrWidth.Length - 1; i <= loopTo; i++)
                                        dgvPositions.Columns[i].Width = Conversions.ToInteger(arrWidth[i]);
                                }
                            }
                            else
                            {
                                // Without a comma the value is taken as the "Name:Width;..." form
                                // written by SaveDataTableColumsWidth.
                                grid = dgvPositions;
                                SetClmnsWidthOfGrid(ref grid, FRMPOS);
                                dgvPositions = grid;
                            }
                        }
                    }
                    {
                        string FRMQOU = Conversions.ToString(regKey.GetValue("FRMQOU"));
                        if (!string.IsNullOrEmpty(FRMQOU))
                        {
                            if (FRMQOU.IndexOf(',') > -1)
                            {
                                string[] arrWidth = FRMQOU.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                                if (arrWidth.Length == dgvQuotes.Columns.Count)
                                {
                                    for (int i = 0, loopTo1 = arrWidth.Length - 1; i <= loopTo1; i++)
                                        dgvQuotes.Columns[i].Width = Conversions.ToInteger(arrWidth[i]);
                                }
                            }
                            else
                            {
                                grid = dgvQuotes;
                                SetClmnsWidthOfGrid(ref grid, FRMQOU);
                                dgvQuotes = grid;
                            }
                        }
                    }
                    {
                        string FRMORD = Conversions.ToString(regKey.GetValue("FRMORD"));
                        if (!string.IsNullOrEmpty(FRMORD))
                        {
                            if (FRMORD.IndexOf(',') > -1)
                            {
                                string[] arrWidth = FRMORD.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                                if (arrWidth.Length == dgvOrders.Columns.Count)
                                {
                                    for (int i = 0, loopTo2 = arrWidth.Length - 1; i <= loopTo2; i++)
                                        dgvOrders.Columns[i].Width = Conversions.ToInteger(arrWidth[i]);
                                }
                            }
                            else
                            {
                                grid = dgvOrders;
                                SetClmnsWidthOfGrid(ref grid, FRMORD);
                                dgvOrders = grid;
                            }
                        }
                    }
                    // Any exception above jumps to the catch, so the remaining grids are not
                    // restored in that run.
                    regKey.Close();
                }
            }
            catch (System.Exception ex)
            {
                PublicVar.oLoggerWorker.Print("LoadDataTableColumsWidth: Read regestry keys is fail. " + ex.Message);
            }
        }
        /// <summary>
        /// Builds one "Name:Width" list per grid in column index order, joined by ';'. A grid with
        /// columns Sym 80 and Bid 60 gives "Sym:80;Bid:60". Only this named form is written; the
        /// comma form is only read.
        /// </summary>
        private void SaveDataTableColumsWidth()
        {
            string FRMORD = string.Empty;
            int loopTo = dgvOrders.Columns.Count - 1;
            for (int i = 0; i <= loopTo; i++)
            {
                var clmn = dgvOrders.Columns[i];
                // The first item gets no leading ';', so the string never starts with a separator.
                FRMORD = FRMORD + ((FRMORD.Length == 0) ? string.Format("{0}:{1}", clmn.Name, clmn.Width) : string.Format(";{0}:{1}", clmn.Name, clmn.Width));
            }

            string FRMPOS = string.Empty;
            int loopTo1 = dgvPositions.Columns.Count - 1;
            for (int i = 0; i <= loopTo1; i++)
            {
                var clmn = dgvPositions.Columns[i];
                FRMPOS = FRMPOS + ((FRMPOS.Length == 0) ? string.Format("{0}:{1}", clmn.Name, clmn.Width) : string.Format(";{0}:{1}", clmn.Name, clmn.Width));
            }

            string FRMQOU = string.Empty;
            int loopTo2 = dgvQuotes.Columns.Count - 1;
            for (int i = 0; i <= loopTo2; i++)
            {
                var clmn = dgvQuotes.Columns[i];
                FRMQOU = FRMQOU + ((FRMQOU.Length == 0) ? string.Format("{0}:{1}", clmn.Name, clmn.Width) : string.Format(";{0}:{1}", clmn.Name, clmn.Width));
            }

            try
            {
                // CreateSubKey opens the subkey or creates it. Any failure, such as denied access,
                // is logged and the widths are not saved.
                var regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\ValdaTec\\DC\\");
                regKey.SetValue("FRMPOS", FRMPOS);
                regKey.SetValue("FRMQOU", FRMQOU);
                regKey.SetValue("FRMORD", FRMORD);
                regKey.Close();
            }
            catch (System.Exception ex)
            {
                PublicVar.oLoggerWorker.Print(string.Format("frmClient_FormClosing: Access to Windows registry denied. ({0})", ex.Message));
            }
        }

        /// <summary>
        /// Each of the two steps has its own try, so a failure saving the connections dictionary
        /// does not stop the registry write. The password is not written to the registry here.
        /// </summary>
        private void SaveConnData()
        {
            try
            {
                // _serverPort is kept as a string; a non-numeric port throws here and is only
                // logged.
                CreateAndOrSaveConnectionsDictionary(PublicVar._serverIP, Conversions.ToInteger(PublicVar._serverPort));
            }
            catch (System.Exception ex)
            {
                PublicVar.oLoggerWorker.Print("SaveConnData: CreateAndOrSaveConnectionsDictionary fail. " + ex.Message);
            }

            try
            {
                var regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\ValdaTec\\DC\\");
                regKey.SetValue("IP", PublicVar._serverIP);
                regKey.SetValue("USER", PublicVar._machineID);
                regKey.SetValue("PORT", PublicVar._serverPort);
                regKey.Close();
            }
            catch (System.Exception)
            {
                PublicVar.oLoggerWorker.Print("SaveConnData: Access to Windows registry denied");
            }
        }

        /// <summary>
        /// Pre-fills the entrance dialog from PublicVar and copies its fields back after it closes.
        /// It returns false when the dialog reports UserClose.
        /// </summary>
        private bool GetConnectionData()
        {
            bool proceed;
            var frmEntrance = new frmEntrance();
            frmEntrance.tbServerIP.Text = PublicVar._serverIP;
            frmEntrance.tbTrader.Text = PublicVar._machineID;
            frmEntrance.tbPass.Text = PublicVar._machinePass;
            frmEntrance.tbServerPort.Text = PublicVar._serverPort.ToString();
            // The saved-connections combo is bound only when the dictionary has entries; each
            // entry shows its Key and selects its Value.
            if (dicConnections.Count > 0)
            {
                var dcb = frmEntrance.cboSavedIpAndPort;
                dcb.DataSource = new BindingSource(dicConnections, null);
                dcb.DisplayMember = "Key";
                dcb.ValueMember = "Value";
            }

            // ShowDialog blocks until the dialog closes, so the reads below see the user's final
            // input.
            frmEntrance.ShowDialog();
            // The fields are copied back however the dialog was closed, so trimmed values replace
            // the stored ones even when the user cancelled.
            PublicVar._serverIP = frmEntrance.tbServerIP.Text.Trim();
            PublicVar._serverPort = frmEntrance.tbServerPort.Text.Trim();
            PublicVar._machinePass = frmEntrance.tbPass.Text.Trim();
            PublicVar._machineID = frmEntrance.tbTrader.Text.Trim();
            bResetLocation = frmEntrance.chkResetLocation.Checked;
            proceed = !frmEntrance.UserClose;
            frmEntrance.Close();
            frmEntrance.Dispose();
            frmEntrance = null;
            // Activate brings the main form forward again after the modal dialog.
            Activate();
            return proceed;
        }

        private void BindingListBoxSymblList()
        {
            // The list box shows whatever ReadStockSorter returns.
            lbxSavedSymbols.DataSource = ReadStockSorter();
        }

        /// <summary>
        /// The order of steps matters. The logger and clock workers are created first because
        /// almost every later step logs. The grids must exist before column widths and colours are
        /// read from them. Window geometry is applied before the form is shown at the end.
        /// </summary>
        private void frmClient_Load(object sender, EventArgs e)
        {
            PublicVar.oFrmClient = this;
            PublicVar.oLoggerWorker = new ClsLoggerWorker();
            PublicVar.oTimeWorker = new ClsTimeWorker();
            PublicVar.oTimeWorker.TimeTick += ShowTime;

            // The form stays hidden while it is set up and is shown at the end of this method.
            Hide();
            lblVer.Text = PublicVar.frmClientCaption;
            // The designer size is recorded in _frmw and _frmh before the stored settings are
            // read; when the location is not reset, the form is later sized from whatever those
            // fields hold.
            PublicVar._frmh = Size.Height;
            PublicVar._frmw = Size.Width;
            PublicVar.CreateLogDir();
            PublicVar.oLoggerWorker.Print("<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
            PublicVar.oLoggerWorker.Print(string.Format(" ver. {0} [{1}]) loaded.{2}AppPath: {3}{2}", Application.ProductVersion, PublicVar.frmClientCaption, "\r\n", PublicVar.AppPath));

            SetConnectionStatusEnviroment(false);
            ReadConnData();

            Load_dicConnections();

            string[] args = Environment.GetCommandLineArgs();
            // args[0] is the program path, so the first real argument is checked. Any text
            // containing "UPDATE" in any case runs CleanAfterUpdate and skips the connection
            // dialog, leaving bResetLocation as it was.
            if (args.Length > 1 && args[1].Trim().ToUpper().Contains("UPDATE"))
            {
                // is update mode. нужно отключить показ окна с коннектом
                PublicVar.oLoggerWorker.Print("Start application in update mode - Call CleanAfterUpdate ()");
                PublicVar.CleanAfterUpdate();
            }
            else
            {
                // The result is not used here, so a cancelled dialog does not stop loading.
                GetConnectionData();
            }

            dtMnuSettings = ClsDataTableHelper.CreateDtSettingsMnu();
            cboSettings.DisplayMember = "Description";
            cboSettings.ValueMember = "Id";
            cboSettings.DataSource = dtMnuSettings;

            // The array order is the order shown in the price-type combo.
            var arrPriceType = new GeneralClasses.enmOrderPriceTypes[] { GeneralClasses.enmOrderPriceTypes.MARKET_OPG, GeneralClasses.enmOrderPriceTypes.MARKET, GeneralClasses.enmOrderPriceTypes.MARKET_CLO, GeneralClasses.enmOrderPriceTypes.LIMIT_OPG, GeneralClasses.enmOrderPriceTypes.LIMIT, GeneralClasses.enmOrderPriceTypes.STOP, GeneralClasses.enmOrderPriceTypes.STOP_LIMIT, GeneralClasses.enmOrderPriceTypes.STOP_LIMIT_SMART };

            cboPriceType.DataSource = arrPriceType;
            // SelectedIndex -1 leaves no price type chosen after binding.
            cboPriceType.SelectedIndex = -1;
            var dcb = cboExchange;
            dcb.Items.Clear();
            dcb.DataSource = new[] { "ARCA", "ASROUX", "ATMID", "BAOLIT", "BAOMID", "BAOPOST", "BYX", "BZX", "CHX", "DARKVPS", "EDGA", "EDGX", "JOVV", "JPMMIDDARK", "JPMSMART", "LTSEDMA", "MEMX", "MIAX", "MID88", "NSDQ", "NSDQSCAN", "NYSE", "SMARTMID", "VMID", "VPOST" };
            // The helper takes a ComboBox by ref, so the control goes through a local. The cast
            // back needs the helper to leave a MetroComboBox there.
            ComboBox cbx = cboExchange;
            PublicVar.FillCboExchange(ref cbx);
            cboExchange = (MetroFramework.Controls.MetroComboBox)cbx;
            // With no BATS entry the first item is picked, but only when there are at least two
            // items; with one item nothing is selected.
            if (dcb.Items.Contains("BATS"))
            {
                dcb.Text = "BATS";  // <<<<<<<<<< Performans. Default exchange is "BATS"
            }
            else if (dcb.Items.Count > 1)
            {
                dcb.SelectedIndex = 0;
            }

            dcb = null;

            // The side combo shows BUY, SELL or SSHRT and its value is the one-letter code beside
            // each.
            var dic = dicOrderSide;
            dic.Add("BUY", "B");
            dic.Add("SELL", "S");
            dic.Add("SSHRT", "T");
            var dc = cboSide;
            dc.DisplayMember = "Key";
            dc.ValueMember = "Value";
            dc.DataSource = new BindingSource(dicOrderSide, null);
            dc.SelectedIndex = -1;

            BindingListBoxSymblList();

            // Create tables and bind it to grid controls
            SetDataTablesAndBind2Grids();
            Load_DtRisk();
            ClsDataTableHelper.Fill_dicDynamicCboSrc();
            Load_DtHotKeys();
            defaultCellFontColor = dgvOrders.DefaultCellStyle.ForeColor;
            // The selected-cell colours are derived from the Bid and Ask columns' own back
            // colours, so those columns must already exist.
            ColorBidSelected = GetShadowColor(dgvQuotes.Columns["Bid"].DefaultCellStyle.BackColor);
            ColorAskSelected = GetShadowColor(dgvQuotes.Columns["Ask"].DefaultCellStyle.BackColor);

            // All totals and the open-order count start at "0" until data arrives.
            string strVal = "0";
            lbTotalGPL.Text = strVal;
            lbTotalNPL.Text = strVal;
            lbTotalURL.Text = strVal;
            lbTotalNRL.Text = strVal;
            lbTotalQTY.Text = strVal;
            lbTotalOBP.Text = strVal;
            lbRestBP.Text = strVal;

            lblOpenOrdersQtty.Text = strVal;

            TimerPollMbps.Enabled = true;
            TimerPollMbps.Start();
            // Is main screen resed?
            if (Conversions.ToBoolean(bResetLocation))
            {
                StartPosition = FormStartPosition.CenterScreen;
                Size = new Size(1035, 675);

                // reset Level2 form location
                try
                {
                    var regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\ValdaTec\\DC\\");
                    regKey.SetValue("FRMLVL2W", 800);
                    regKey.SetValue("FRMLVL2H", 644);
                    regKey.SetValue("FRMLVL2X", 10);
                    regKey.SetValue("FRMLVL2Y", 10);
                    regKey.Close();
                }
                catch (System.Exception ex)
                {
                    PublicVar.oLoggerWorker.Print(string.Format("frmTimeAndSale_ResetLocationOnLoadMainForm: Access to Windows registry denied. ({0})", ex.Message));
                }
            }
            else
            {
                // Now we are ready and can correctly set main form size and location 
                StartPosition = FormStartPosition.Manual;
                Location = new Point(PublicVar._frmx, PublicVar._frmy);
                Size = new Size(PublicVar._frmw, PublicVar._frmh);
                // Each splitter distance is applied only when it is positive and smaller than the
                // form dimension it is compared with (width for the main splitter, height for the
                // other two). Other stored values leave the designer distance.
                if (PublicVar._frmscm > 0 && PublicVar._frmscm < PublicVar._frmw)
                {
                    SplitContMain.SplitterDistance = PublicVar._frmscm;
                }

                if (PublicVar._frmscl > 0 && PublicVar._frmscl < PublicVar._frmh)
                {
                    SplitContainerLeft.SplitterDistance = PublicVar._frmscl;
                }

                if (PublicVar._frmscr > 0 && PublicVar._frmscr < PublicVar._frmh)
                {
                    SplitContainerRight.SplitterDistance = PublicVar._frmscr;
                }
            }

            LoadStockSorterCache();
            var self = this;
            // The worker gets this form by ref through a local, then starts right away.
            oInserter = new ClsAutomationWorker(ref self);
            oInserter.Start();
            // Widths are restored only now, after the grids have been created and bound above.
            LoadDataTableColumsWidth();

            // Check is exist registry record, which specify is 
            // "Hide filled rows on Order panel" checker must set or not set

            chkHideFilled.Checked = GetBoolRegestryParametrRT("HIDEFILLED", false);
            // Each flag falls back to its given default when the registry has no value; sound and
            // total PnL default to on, the rest to off.
            chkSoundOn.Checked = GetBoolRegestryParametrRT("SOUNDON", true);
            chkRiskManager.Checked = GetBoolRegestryParametrRT("RISKON", false);
            chkLinkL2Ddc.Checked = GetBoolRegestryParametrRT("CHARTLINK2RT", false);
            // The global chart-link flag is brought into line with the restored check box.
            if (chkLinkL2Ddc.Checked != PublicVar.bChartLink2Rt)
            {
                PublicVar.bChartLink2Rt = chkLinkL2Ddc.Checked;
            }

            _bShowTtlPnL = GetBoolRegestryParametrRT("SHOWTTLPNL", true);
            // The default order quantity falls back to 100 and also seeds the quantity control.
            PublicVar.defaultOrderQty = GetIntRegestryParametrRT("DefaultOrderQty", 100);
            nud_Quantity.Value = PublicVar.defaultOrderQty;
            string startConfig;
            // Logs a block of the start settings, one "Name=value" per line between dashed rules.
            startConfig = string.Format("\r\n" + new string('-', 10) + "START CONFIGURATION" + new string('-', 10) + "" + "\r\n") + string.Format("EnableTradeHotKeys={0}{1}EnableSendOrderByEnter={2}{1}", EnableTradeHotKeys, "\r\n", EnableSendOrderByEnter) + string.Format("EnableNumPadQtyHotKeys={0}{1}EnableRiskManager={2}{1}", EnableNumPadQtyHotKeys, "\r\n", EnableRiskManager) + string.Format("ShowTtlPnL={0}{1}defaultOrderQty={2}{1}", _bShowTtlPnL, "\r\n", PublicVar.defaultOrderQty) + string.Format("{0}", new string('-', 39));
            PublicVar.oLoggerWorker.Print(startConfig);
            Pub._gMainForm = this;
            frmLocater = new frmLocater(client);
            // The Show/Hide pair makes frmLocater's Shown event fire without leaving the window on
            // screen. Under Mono the window manager could map the top-level window after Hide had
            // run (an empty LOCATER left on screen), so the pair runs on a child window, out of its
            // reach; the top-level handle is then made for LocateEvents' BeginInvoke.
            frmLocater.TopLevel = false;
            frmLocater.Show(); // Must show and hide. Event Shown MUST BE ENABLED!    
            frmLocater.Hide(); // Must show and hide. Event Shown MUST BE ENABLED!
            frmLocater.TopLevel = true;
            _ = frmLocater.Handle;
            // The form is shown only now, after geometry is set, and focus goes to the connect
            // button.
            Show();
            btConnect.Focus();
        }

        /// <summary>
        /// Handler for the time worker's TimeTick, which may fire off the UI thread, so the label
        /// is updated through BeginInvoke.
        /// </summary>
        private void ShowTime(System.DateTime tm)
        {
            lblClock.BeginInvoke(new Action(() =>
            {
                // Milliseconds use a three-digit pattern, e.g. 7 ms shows as "007".
                lblClock.Text = string.Format("{0}:{1}:{2}.{3}", tm.Hour.ToString("00"), tm.Minute.ToString("00"), tm.Second.ToString("00"), tm.Millisecond.ToString("000"));
            }));
        }

        /// <summary>
        /// Shows the client's throughput with two decimals and watches for silent connections. The
        /// connected state is judged only by the connect button reading "Disconnect".
        /// </summary>
        private void TimerPollMbps_Tick(object sender, EventArgs e)
        {
            decimal dblMbps = client.GetMbpsDec();
            lblMbps.Text = "I/O : " + dblMbps.ToString("N2");

            // тестируем, есть ли трафик когда подключились
            if (btConnect.Text.Equals("Disconnect"))
            {
                // Если трафика нет 5 с подряд - логируем об этом
                if (dblMbps != 0m)
                {
                    if (bTcpDataLogged)
                        bTcpDataLogged = false;
                    TcpDataChkCnt = 0;
                }
                else
                    TcpDataChkCnt += 1;
                // After 25 zero readings in a row the message is logged once and the counter
                // restarts. Later runs of 25 zeros only reset the counter, since bTcpDataLogged
                // stays set until traffic returns.
                if (TcpDataChkCnt == 25)
                {
                    if (!bTcpDataLogged)
                    {
                        PublicVar.oLoggerWorker.Print("No incoming data during 5 sec. Seems lost connection");
                        bTcpDataLogged = true;
                        TcpDataChkCnt = 0;
                    }

                    TcpDataChkCnt = 0;
                }

            }
            else
            {
                // не подключен

                if (bTcpDataLogged)
                {
                    bTcpDataLogged = false;
                    TcpDataChkCnt = 0;
                }
                else if (TcpDataChkCnt != 0)
                {
                    TcpDataChkCnt = 0;
                } // not connected
            }
        }

        private void frmClient_MouseEnter(object sender, System.EventArgs e)
        {
            // Entering the form with the mouse moves focus to it through FocusMe when it does not
            // have focus.
            if (!Focused)
            {
                FocusMe();
            }
        }

        private void frmClient_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after FormClosing, which has already asked the client to close. If it is still
            // running, this waits, pumping messages with DoEvents so its UI callbacks can finish.
            IsClosing = true;
            if (client != null)
            {
                if (client.isClientRunning())
                {
                    client.Close(true); // True
                    while (client.isClientRunning())
                    {
                        Application.DoEvents();
                        // Join on the current thread with a timeout just blocks for 10 ms between
                        // checks.
                        System.Threading.Thread.CurrentThread.Join(System.TimeSpan.FromMilliseconds(10));
                    }
                }
            }

            System.Threading.Thread.Sleep(100);
            // The logger is stopped last so every earlier shutdown step can still log.
            PublicVar.oLoggerWorker.Stop();
        }

        /// <summary>
        /// Teardown order: the chart window and clock worker go first and ShowTime is unhooked so
        /// no more ticks post to the label. The poll timer stops, then stock, geometry, widths and
        /// flags are saved. The automation worker and the client are stopped next, and the
        /// secondary windows are closed and disposed.
        /// </summary>
        private void frmClient_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (PublicVar.frmOurWebChart != null)
            {
                PublicVar.frmOurWebChart.Close();
            }

            PublicVar.oTimeWorker.Stop();
            PublicVar.oTimeWorker.TimeTick -= ShowTime;
            TimerPollMbps.Stop();
            TimerPollMbps.Enabled = false;
            IsClosing = true;
            System.Threading.Thread.CurrentThread.Join(System.TimeSpan.FromMilliseconds(100));
            SaveStock();
            // The window is restored to Normal first, so Size and Location give the restored
            // bounds rather than the maximized or minimized ones.
            WindowState = FormWindowState.Normal;
            if (WindowState != FormWindowState.Minimized)
            {
                try
                {
                    var regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\ValdaTec\\DC\\");
                    regKey.SetValue("FRMW", Size.Width);
                    regKey.SetValue("FRMH", Size.Height);
                    regKey.SetValue("FRMX", Location.X);
                    regKey.SetValue("FRMY", Location.Y);
                    regKey.SetValue("FRMSCM", SplitContMain.SplitterDistance);
                    regKey.SetValue("FRMSCL", SplitContainerLeft.SplitterDistance);                  
                    regKey.SetValue("FRMSCR", SplitContainerRight.SplitterDistance);
                    regKey.Close();
                    PublicVar.oLoggerWorker.Print(string.Format("frmClient_FormClosing: Width={0} Heght={1} X={2} Y={3} saved to registry.", Size.Width, Size.Height, Location.X, Location.Y));
                }
                catch (System.Exception ex)
                {
                    PublicVar.oLoggerWorker.Print(string.Format("frmClient_FormClosing: Access to Windows registry denied. ({0})", ex.Message));
                }
            }

            SaveDataTableColumsWidth();
            SaveBoolRegestryParametrRT("HIDEFILLED", chkHideFilled.Checked);
            SaveBoolRegestryParametrRT("SOUNDON", chkSoundOn.Checked);
            SaveBoolRegestryParametrRT("RISKON", chkRiskManager.Checked);
            SaveBoolRegestryParametrRT("CHARTLINK2RT", chkLinkL2Ddc.Checked);
            SaveBoolRegestryParametrRT("SHOWTTLPNL", _bShowTtlPnL);
            if (oInserter != null)
            {
                Debug.Print("1. oInserter.Prepare2Stop");
                // The worker is asked to prepare, given 300 ms, and only then stopped.
                oInserter.Prepare2Stop();
            }

            System.Threading.Thread.CurrentThread.Join(System.TimeSpan.FromMilliseconds(300));
            oInserter.Stop();
            PublicVar.oLoggerWorker.Print("Call client.Close(True)");
            // Closes the client without waiting; frmClient_FormClosed waits for it to stop.
            client.Close(true);
            if (frmTimeAndSale != null)
            {
                frmTimeAndSale.Close();
                var f = frmTimeAndSale as frmTimeAndSale;
                if (f != null)
                    f.Dispose();
                frmTimeAndSale = null;
            }

            if (frmLocater != null)
            {
                frmLocater.Close();
                var f = frmLocater as frmLocater;
                if (f != null)
                    f.Dispose();
                frmLocater = null;
            }
        }
        /// <summary>
        /// Backing field for the quotes grid's Delete menu item; set only through the property
        /// below so its click handler stays wired.
        /// </summary>
        private ToolStripMenuItem _mnu_dgvQuotes_Delete;

        /// <summary>
        /// The setter unhooks the click handler from the old item and hooks it to the new one, so
        /// each item has exactly one handler. The handler is kept in a local so the same delegate
        /// is removed and added.
        /// </summary>
        private ToolStripMenuItem mnu_dgvQuotes_Delete
        {
            get
            {
                return _mnu_dgvQuotes_Delete;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __mnu_dgvQuotes_Delete_Click = mnu_dgvQuotes_Delete_Click;
                if (_mnu_dgvQuotes_Delete != null)
                {
                    _mnu_dgvQuotes_Delete.Click -= __mnu_dgvQuotes_Delete_Click;
                }

                _mnu_dgvQuotes_Delete = value;
                if (_mnu_dgvQuotes_Delete != null)
                {
                    _mnu_dgvQuotes_Delete.Click += __mnu_dgvQuotes_Delete_Click;
                }
            }
        }

        private void mnu_dgvQuotes_Delete_Click(object sender, EventArgs e)
        {
            // The item's Tag holds the symbol of the row that was right-clicked.
            DeleteQuote(((ToolStripMenuItem)sender).Tag.ToString());
        }

        private void dgvQuotes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Only the first selected row's Sym value is deleted.
                if (dgvQuotes.SelectedRows.Count > 0)
                {
                    string sym = Conversions.ToString(dgvQuotes.SelectedRows[0].Cells["Sym"].Value);
                    DeleteQuote(sym);
                }
            }
        }

        /// <summary>
        /// A null or empty symbol does nothing.
        /// </summary>
        private void DeleteQuote(string symbol)
        {
            if (!string.IsNullOrEmpty(symbol))
            {
                // The indexer throws KeyNotFoundException for an unknown symbol, and throws when
                // the stored row is null, as it is for a pending quote. The row is deleted before
                // the key is removed.
                // Mono moves the current cell onto the row while it goes, so the current cell goes first.
                dgvQuotes.CurrentCell = null;
                dicQuotesRows[symbol].Delete();
                dicQuotesRows.Remove(symbol);
            }
        }

        /// <summary>
        /// HitTest gives row index -1 over the header or empty space, and then the click is
        /// ignored.
        /// </summary>
        private void dgvQuotes_MouseClick(object sender, MouseEventArgs e)
        {
            int hoveredRow = dgvQuotes.HitTest(e.X, e.Y).RowIndex;
            if (hoveredRow != -1)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The symbol is read from the DataRow behind the clicked grid row, not from
                    // the current selection.
                    var dr = ((DataRowView)dgvQuotes.Rows[hoveredRow].DataBoundItem).Row;
                    // The previous item is passed to DisposeLastMenu before a new strip and item
                    // are built.
                    PublicVar.DisposeLastMenu(mnu_dgvQuotes_Delete);
                    var cms = new ContextMenuStrip();
                    // A new item for each strip: Mono draws an item that an earlier strip showed
                    // blank and gives it no clicks. The property wires its click handler.
                    mnu_dgvQuotes_Delete = new ToolStripMenuItem();
                    int idx = cms.Items.Add(mnu_dgvQuotes_Delete);
                    var menuItem = cms.Items[idx];
                    menuItem.Text = string.Format("Delete quotes for Symbol '{0}'", RuntimeHelpers.GetObjectValue(dr["Sym"]));
                    menuItem.ForeColor = Color.Red;
                    menuItem.Font = new Font(this.Font, FontStyle.Bold);
                    menuItem.Image = My.Resources.Resources.Trade1;
                    menuItem.Tag = RuntimeHelpers.GetObjectValue(dr["Sym"]);
                    // The menu opens 22 pixels left of the cursor.
                    cms.Show(dgvQuotes, new Point(e.Location.X - 22, e.Location.Y));
                }
                else if (e.Button == MouseButtons.Left)
                {
                    // Unless bQuotesFireChangeQuotesSelection is set, a left click converts the
                    // selected row's symbol with IqFeed2StiTikerFormat, the reverse of the
                    // conversion in SwitchTickerExtUI. It writes the result to the symbol box,
                    // passes it to frmLocater and calls SetPriceTextBox.
                    if (!bQuotesFireChangeQuotesSelection)
                    {
                        tbSymbol.Text = IqFeed2StiTikerFormat(Conversions.ToString(dgvQuotes.SelectedRows[0].Cells["Sym"].Value));
                        frmLocater.SwitchLocateTicker(tbSymbol.Text);
                        SetPriceTextBox();
                    }
                }
            }
        }
    }
}
