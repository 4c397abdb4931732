/*
 * Holds the control properties, key-handling switches, constructor and incoming-packet entry point
 * of the client form. Each control that raises events is exposed through a property whose setter
 * holds a lock on the form while it moves the form's handlers from the old control to the new one.
 * Plain labels and fields only store the value. The constructor subscribes form events, creates
 * the network client with ClientCallback as its receiver, resets the state fields and then builds
 * the controls. Packets on locate channels go straight to the locate window, and all other packets
 * are queued to the UI thread, where HandleCallbackThreadUI processes them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

using PublicClassLibrary;
using RT.My.Resources;

namespace RT
{
    public partial class frmClient : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Quotes grid. Its setter moves seven handlers to whichever grid is assigned, so row adds,
        /// sorting, cell formatting, selection, clicks, keys and mouse-enter keep reaching this
        /// form.
        /// </summary>
        internal virtual System.Windows.Forms.DataGridView dgvQuotes
        {
            get
            {
                return _dgvQuotes;
            }

            // Synchronized takes a lock on the form instance for the whole setter, so two threads
            // assigning this property cannot interleave the detach and attach steps. The getter
            // takes no lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Handlers come off the previous grid first. Without this step the replaced grid
                // would still call into the form, and assigning the same grid again would
                // subscribe every handler twice.
                var _with = _dgvQuotes;
                if (_with != null)
                {
                    _with.RowsAdded -= dgvQuotes_RowsAdded;
                    _with.MouseEnter -= frmClient_MouseEnter;
                    _with.KeyDown -= dgvQuotes_KeyDown;
                    _with.MouseClick -= dgvQuotes_MouseClick;
                    _with.SelectionChanged -= dgvQuotes_SelectionChanged;
                    _with.CellFormatting -= dgvQuotes_CellFormatting;
                    _with.Sorted -= dgvQuotes_Sorted;
                }

                _dgvQuotes = value;
                _with = _dgvQuotes;
                // A null value leaves the property empty with nothing attached, because the old
                // grid has already been detached above.
                if (_with != null)
                {
                    _with.RowsAdded += dgvQuotes_RowsAdded;
                    _with.MouseEnter += frmClient_MouseEnter;
                    _with.KeyDown += dgvQuotes_KeyDown;
                    _with.MouseClick += dgvQuotes_MouseClick;
                    _with.SelectionChanged += dgvQuotes_SelectionChanged;
                    _with.CellFormatting += dgvQuotes_CellFormatting;
                    _with.Sorted += dgvQuotes_Sorted;
                }
            }
        }

        /// <summary>
        /// Only MouseEnter is forwarded, to the shared frmClient_MouseEnter handler. The form
        /// itself and most of the interactive controls here also use that handler.
        /// </summary>
        internal virtual NumericUpDown nudQtyReplace
        {
            get
            {
                return _nudQtyReplace;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var _with = _nudQtyReplace;
                if (_with != null)
                {
                    _with.MouseEnter -= frmClient_MouseEnter;
                }

                _nudQtyReplace = value;
                _with = _nudQtyReplace;
                if (_with != null)
                {
                    _with.MouseEnter += frmClient_MouseEnter;
                }
            }
        }

        /// <summary>
        /// This box has the shared MouseEnter handler, and toggling it runs
        /// chkHideFilled_CheckedChanged.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroCheckBox chkHideFilled
        {
            get
            {
                return _chkHideFilled;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var _with = _chkHideFilled;
                if (_with != null)
                {
                    _with.MouseEnter -= frmClient_MouseEnter;
                    _with.CheckedChanged -= chkHideFilled_CheckedChanged;
                }

                _chkHideFilled = value;
                _with = _chkHideFilled;
                if (_with != null)
                {
                    _with.MouseEnter += frmClient_MouseEnter;
                    _with.CheckedChanged += chkHideFilled_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// A click runs btReplaceOrder_Click. The remove-then-add order keeps each handler
        /// subscribed exactly once, even if the same button is assigned twice.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroButton btReplaceOrder
        {
            get
            {
                return _btReplaceOrder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var _with = _btReplaceOrder;
                if (_with != null)
                {
                    _with.MouseEnter -= frmClient_MouseEnter;
                    _with.Click -= btReplaceOrder_Click;
                }

                _btReplaceOrder = value;
                _with = _btReplaceOrder;
                if (_with != null)
                {
                    _with.MouseEnter += frmClient_MouseEnter;
                    _with.Click += btReplaceOrder_Click;
                }
            }
        }

        /// <summary>
        /// Like nudQtyReplace, this box only forwards MouseEnter to the shared handler.
        /// </summary>
        internal virtual NumericUpDown nudPriceReplace
        {
            get
            {
                return _nudPriceReplace;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var _with = _nudPriceReplace;
                if (_with != null)
                {
                    _with.MouseEnter -= frmClient_MouseEnter;
                }

                _nudPriceReplace = value;
                _with = _nudPriceReplace;
                if (_with != null)
                {
                    _with.MouseEnter += frmClient_MouseEnter;
                }
            }
        }

        /// <summary>
        /// Labels such as this one raise no handled events, so the setter only stores the control,
        /// still under the instance lock.
        /// </summary>
        internal virtual Label lbTotalOBP
        {
            get
            {
                return _lbTotalOBP;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbTotalOBP = value;
            }
        }

        internal virtual Label lbTotalOBPTitle
        {
            get
            {
                return _lbTotalOBPTitle;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbTotalOBPTitle = value;
            }
        }

        internal virtual Label lblOpenOrdersQtty
        {
            get
            {
                return _lblOpenOrdersQtty;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblOpenOrdersQtty = value;
            }
        }

        internal virtual Label lblOO
        {
            get
            {
                return _lblOO;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblOO = value;
            }
        }

        /// <summary>
        /// Orders grid. Eight handlers move with it, including CellMouseEnter and CellMouseLeave
        /// for per-cell hover and DataBindingComplete, which fires once binding to its data source
        /// has finished.
        /// </summary>
        internal virtual DataGridView dgvOrders
        {
            get
            {
                return _dgvOrders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var _with = _dgvOrders;
                if (_with != null)
                {
                    _with.MouseEnter -= frmClient_MouseEnter;
                    _with.CellFormatting -= dgvOrders_CellFormatting;
                    _with.Sorted -= dgvOrders_Sorted;
                    _with.MouseClick -= dgvOrders_MouseClick;
                    _with.CellMouseEnter -= dgvOrders_CellMouseEnter;
                    _with.CellMouseLeave -= dgvOrders_CellMouseLeave;
                    _with.SelectionChanged -= dgvOrders_SelectionChanged;
                    _with.DataBindingComplete -= dgvOrders_DataBindingComplete;
                }

                _dgvOrders = value;
                _with = _dgvOrders;
                if (_with != null)
                {
                    _with.MouseEnter += frmClient_MouseEnter;
                    _with.CellFormatting += dgvOrders_CellFormatting;
                    _with.Sorted += dgvOrders_Sorted;
                    _with.MouseClick += dgvOrders_MouseClick;
                    _with.CellMouseEnter += dgvOrders_CellMouseEnter;
                    _with.CellMouseLeave += dgvOrders_CellMouseLeave;
                    _with.SelectionChanged += dgvOrders_SelectionChanged;
                    _with.DataBindingComplete += dgvOrders_DataBindingComplete;
                }
            }
        }

        /// <summary>
        /// Connection picture. The constructor sets its image to the disconnected picture once the
        /// controls exist.
        /// </summary>
        internal virtual PictureBox picConn
        {
            get
            {
                return _picConn;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _picConn = value;
            }
        }

        internal virtual System.Windows.Forms.Timer TimerPollMbps
        {
            get
            {
                return _TimerPollMbps;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The Tick delegate is built anew on every set. Removing it still detaches the
                // earlier subscription, because delegates compare equal when their target and
                // method match.
                EventHandler _timerPollMbpsTick;
                _timerPollMbpsTick = TimerPollMbps_Tick;
                var _with = _TimerPollMbps;
                if (_with != null)
                {
                    _with.Tick -= _timerPollMbpsTick;
                }

                _TimerPollMbps = value;
                _with = _TimerPollMbps;
                if (_with != null)
                {
                    _with.Tick += _timerPollMbpsTick;
                }
            }
        }

        internal virtual ToolTip ToolTip1
        {
            get
            {
                return _ToolTip1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolTip1 = value;
            }
        }

        internal virtual MetroFramework.Controls.MetroComboBox cboSettings
        {
            get
            {
                return _cboSettings;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The Format handler is wrapped in a local delegate for the same reason as the
                // timer. Format is raised when the combo converts each item to its display text.
                ListControlConvertEventHandler _cboSettings_Format;
                _cboSettings_Format = cboSettings_Format;
                var _with = _cboSettings;
                if (_with != null)
                {
                    _with.Format -= _cboSettings_Format;
                    _with.DropDown -= cboSettings_DropDown;
                    _with.DropDownClosed -= cboSettings_DropDownClosed;
                    _with.SelectionChangeCommitted -= cboSettings_SelectionChangeCommitted;
                }

                _cboSettings = value;
                _with = _cboSettings;
                if (_with != null)
                {
                    _with.Format += _cboSettings_Format;
                    _with.DropDown += cboSettings_DropDown;
                    _with.DropDownClosed += cboSettings_DropDownClosed;
                    _with.SelectionChangeCommitted += cboSettings_SelectionChangeCommitted;
                }
            }
        }

        internal virtual MetroFramework.Controls.MetroPanel MetroPanel4CboBorder
        {
            get
            {
                return _MetroPanel4CboBorder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MetroPanel4CboBorder = value;
            }
        }

        internal virtual MetroFramework.Controls.MetroLabel lblVer
        {
            get
            {
                return _lblVer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblVer = value;
            }
        }

        internal virtual MetroFramework.Controls.MetroLabel lblClock
        {
            get
            {
                return _lblClock;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblClock = value;
            }
        }

        internal virtual Label lblStockSorter
        {
            get
            {
                return _lblStockSorter;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblStockSorter = value;
            }
        }

        /// <summary>
        /// Unlike most checkboxes here, this one has no MouseEnter handler; only CheckedChanged is
        /// wired.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroCheckBox chkAutoReconnect
        {
            get
            {
                return _chkAutoReconnect;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var _with = _chkAutoReconnect;
                if (_with != null)
                {
                    _with.CheckedChanged -= chkAutoReconnect_CheckedChanged;
                }

                _chkAutoReconnect = value;
                _with = _chkAutoReconnect;
                if (_with != null)
                {
                    _with.CheckedChanged += chkAutoReconnect_CheckedChanged;
                }
            }
        }

        internal virtual Label lbRestBP
        {
            get
            {
                return _lbRestBP;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbRestBP = value;
            }
        }

        internal virtual MetroFramework.Controls.MetroLabel lblOrders
        {
            get
            {
                return _lblOrders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblOrders = value;
            }
        }

        /// <summary>
        /// Same wiring as chkHideFilled: the shared MouseEnter handler plus its own CheckedChanged
        /// handler.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroCheckBox chkHideClosed
        {
            get
            {
                return _chkHideClosed;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var _with = _chkHideClosed;
                if (_with != null)
                {
                    _with.MouseEnter -= frmClient_MouseEnter;
                    _with.CheckedChanged -= chkHideClosed_CheckedChanged;
                }

                _chkHideClosed = value;
                _with = _chkHideClosed;
                if (_with != null)
                {
                    _with.MouseEnter += frmClient_MouseEnter;
                    _with.CheckedChanged += chkHideClosed_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// Only CheckedChanged is wired, with no MouseEnter.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroCheckBox chkSoundOn
        {
            get
            {
                return _chkSoundOn;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var _with = _chkSoundOn;
                if (_with != null)
                {
                    _with.CheckedChanged -= chkSoundOn_CheckedChanged;
                }

                _chkSoundOn = value;
                _with = _chkSoundOn;
                if (_with != null)
                {
                    _with.CheckedChanged += chkSoundOn_CheckedChanged;
                }
            }
        }

        internal virtual MetroFramework.Controls.MetroButton btOurWebChart
        {
            get
            {
                return _btOurWebChart;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var _with = _btOurWebChart;
                if (_with != null)
                {
                    _with.MouseEnter -= frmClient_MouseEnter;
                    _with.Click -= btOurWebChart_Click;
                }

                _btOurWebChart = value;
                _with = _btOurWebChart;
                if (_with != null)
                {
                    _with.MouseEnter += frmClient_MouseEnter;
                    _with.Click += btOurWebChart_Click;
                }
            }
        }

        /// <summary>
        /// Only CheckedChanged is wired, to chkLinkL2Ddc_CheckedChanged.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroCheckBox chkLinkL2Ddc
        {
            get
            {
                return _chkLinkL2Ddc;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var _with = _chkLinkL2Ddc;
                if (_with != null)
                {
                    _with.CheckedChanged -= chkLinkL2Ddc_CheckedChanged;
                }

                _chkLinkL2Ddc = value;
                _with = _chkLinkL2Ddc;
                if (_with != null)
                {
                    _with.CheckedChanged += chkLinkL2Ddc_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// These price boxes and labels have no handlers, so their setters only store the control.
        /// </summary>
        internal virtual NumericUpDown nud_LimitPrice4StopLimit
        {
            get
            {
                return _nud_LimitPrice4StopLimit;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _nud_LimitPrice4StopLimit = value;
            }
        }

        internal virtual Label lblStopLimit
        {
            get
            {
                return _lblStopLimit;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblStopLimit = value;
            }
        }

        internal virtual NumericUpDown nudLmtPrice2Replace
        {
            get
            {
                return _nudLmtPrice2Replace;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _nudLmtPrice2Replace = value;
            }
        }

        /// <summary>
        /// Each of the three key switches stores its flag, recomputes KeyPreview from all three,
        /// and logs the new value.
        /// </summary>
        private bool EnableTradeHotKeys
        {
            get
            {
                return _enableTradeHotKeys;
            }
            set
            {
                _enableTradeHotKeys = value;
                // The field is stored before this line, so the getter already returns the new
                // value. KeyPreview is on while any switch is on, which sends keys to the form's
                // KeyDown handler before the focused control. For example, with trade keys true
                // and the other two false it is true; turning trade keys off then makes it false.
                KeyPreview = (EnableTradeHotKeys | EnableSendOrderByEnter | EnableNumPadQtyHotKeys);
                PublicVar.oLoggerWorker.Print(string.Format("EnableTradeHotKeys {0}", value));
            }
        }

        /// <summary>
        /// Follows the same KeyPreview rule as EnableTradeHotKeys. Switching this off keeps key
        /// preview on while either other switch is still on.
        /// </summary>
        private bool EnableSendOrderByEnter
        {
            get
            {
                return _enableSendOrderByEnter;
            }
            set
            {
                _enableSendOrderByEnter = value;
                KeyPreview = (EnableTradeHotKeys | EnableSendOrderByEnter | EnableNumPadQtyHotKeys);
                PublicVar.oLoggerWorker.Print(string.Format("EnableSendOrderByEnter {0}", value));
            }
        }

        /// <summary>
        /// Follows the same KeyPreview rule again, so the three setters must stay in step if
        /// another switch is added.
        /// </summary>
        private bool EnableNumPadQtyHotKeys
        {
            get
            {
                return _enableNumPadQtyHotKeys;
            }
            set
            {
                _enableNumPadQtyHotKeys = value;
                KeyPreview = (EnableTradeHotKeys | EnableSendOrderByEnter | EnableNumPadQtyHotKeys);
                PublicVar.oLoggerWorker.Print(string.Format("EnableNumPadQtyHotKeys {0}", value));
            }
        }

        /// <summary>
        /// The risk switch only stores and logs its value. It has no effect on KeyPreview.
        /// </summary>
        private bool EnableRiskManager
        {
            get
            {
                return _enableRiskManager;
            }
            set
            {
                _enableRiskManager = value;
                PublicVar.oLoggerWorker.Print(string.Format("EnableRiskManager {0}", value));
            }
        }

        /// <summary>
        /// Builds the form. Event subscriptions, the network client and the state defaults are all
        /// set before InitializeComponent creates the controls.
        /// </summary>
        public frmClient()
        {
            // These subscriptions are made in the constructor, so they are in place before the
            // form is first loaded or shown.
            Load += frmClient_Load;
            base.MouseEnter += frmClient_MouseEnter;
            FormClosed += frmClient_FormClosed;
            FormClosing += frmClient_FormClosing;
            base.KeyDown += frmClient_KeyDown;


            // ClientCallback is the receiver for every incoming packet. It is passed as a method
            // group, so it is bound to this form instance.
            client = new Client(ClientCallback, false, 15);

            // The block below resets every state field explicitly. The tables and dictionaries are
            // created empty, and the settings tables and child windows start null.
            bDisabledByMe = false;
            oInserter = null;
            frmTimeAndSale = null;
            frmLocater = null;
            IsClosing = false;
            dtMnuSettings = null;
            dicDtPosSettings = null;
            dtHotKeysGen = null;
            dtHotKeysDyn = null;
            dtNonUsMkt = null;
            dtRisk = null;
            dtQuotes = new DataTable();
            dicQuotesRows = new Dictionary<string, DataRow>();
            switchSymbolQuotesWait = string.Empty;
            dtPositions = new DataTable();
            dtOrders = new DataTable();
            dicOrderSide = new Dictionary<string, string>();
            bPositionChangeQuotesSelection = false;
            bQuotesFireChangeQuotesSelection = false;
            bPositionFireChangePositionSelection = false;
            bResetLocation = false;
            dicConnections = null;
            _bHideFilled = false;
            _bSoundOn = false;
            _bShowTtlPnL = false;
            // Starts 15 seconds before construction time, so at startup it already lies 15 s in
            // the past for any elapsed-time check against it.
            _lastCoverAllTime = DateTime.Now.AddSeconds(-15);
            // The cover-time value is kept per key. The dictionary starts empty.
            dicCoveredPosition = new Dictionary<string, DateTime>();
            // The backing fields are set directly rather than through the properties, so no
            // KeyPreview recalculation or log line happens during construction.
            _enableTradeHotKeys = false;
            _enableSendOrderByEnter = false;
            _enableNumPadQtyHotKeys = false;
            _enableRiskManager = false;
            // The delegate is created once here and reused by ClientCallback for every non-locate
            // packet, instead of being allocated per packet.
            _UIdelegate = new CallbackThreadUI(HandleCallbackThreadUI);
            bCompatibileMode = false;
            MocColor = Color.DeepSkyBlue;
            zeroPosSort = -10000000;
            _bRiskNotCheck = false;
            bTcpDataLogged = false;
            TcpDataChkCnt = 0;
            // These context menu items are created before InitializeComponent runs.
            mnu_dgvQuotes_Delete = new ToolStripMenuItem();
            mnu_dgvPositions_CoverPos = new ToolStripMenuItem();
            mnu_dgvOrders_CancelAllOrderBySymbol = new ToolStripMenuItem();
            mnu_dgvOrders_CancelOrder = new ToolStripMenuItem();

            // The lines after this one use controls, so they must stay after it; the controls do
            // not exist before this call.
            InitializeComponent();
            picConn.Image = PublicVar.picDisconnected;
            // Registers the six numeric entry boxes (quantity, price, stop-limit price and the
            // three replace fields) with TakeTypedText in one call.
            PublicVar.TakeTypedText(nud_Quantity, nud_Price, nud_LimitPrice4StopLimit, nudQtyReplace, nudPriceReplace, nudLmtPrice2Replace);

        }

        /// <summary>
        /// Receives each raw packet together with its channel byte. Locate-range channels are
        /// handled directly on the calling thread. Every other channel is queued to the UI thread
        /// with BeginInvoke and the method returns without waiting.
        /// </summary>
        public void ClientCallback(byte[] bytes, byte dataChannel)
        {
            // Once the form is closing, packets are dropped, so no work is queued to a form that
            // is shutting down.
            if (IsClosing)
                return;

            // A zero-length packet is logged as an error and discarded before any channel routing.
            if (bytes.Length == 0)
            {
                PublicVar.oLoggerWorker.Print("UpdateUI: Ошибка!!! Получен нулевой размер массива (пакета)");
                return;
            }

            try
            {
                // This is an inclusive range check on the numeric values of the two channel ids.
                // Any channel whose value lies between them counts as a locate channel.
                if (dataChannel >= (byte)GeneralClasses.Id_Channel.Locate2RtReceived && dataChannel <= (byte)GeneralClasses.Id_Channel.LocateReserved3)
                {
                    // The first locate packet adds the Locater entry to the settings menu once.
                    // The flag is set at once, so later packets skip this block; the row is added
                    // on the UI thread, since the combo box is bound to its table; the row's
                    // second column holds Locater's value, 8.
                    if (!PublicVar.bHasLocate)
                    {
                        PublicVar.bHasLocate = true;
                        BeginInvoke(new Action(() => ((DataTable)cboSettings.DataSource).Rows.Add(new object[]
                        {
                            Enum.GetName(typeof(ClsDataTableHelper.eDtSettingsmnuRows), ClsDataTableHelper.eDtSettingsmnuRows.Locater),
                            (int)ClsDataTableHelper.eDtSettingsmnuRows.Locater
                        })));
                    }
                    // LocateEvents runs on the thread that delivered the packet, not through
                    // BeginInvoke. This is unlike the UI branch below.
                    frmLocater.LocateEvents(bytes, dataChannel);
                }
                else
                {
                    // BeginInvoke queues HandleCallbackThreadUI on the form's UI thread and
                    // returns at once, so UI work never blocks the delivering thread. The object
                    // array supplies the delegate's two arguments in order: bytes, then channel.
                    BeginInvoke(_UIdelegate, new object[] { bytes, dataChannel });
                }
            }
            catch (Exception ex)
            {
                // Any exception from either branch is logged with its message only, and the packet
                // is dropped. This includes BeginInvoke failing when the form's window handle is
                // unavailable.
                PublicVar.oLoggerWorker.Print(string.Format("Error in Me.Invoke(client.ClientCallbackObject, bytes, dataChannel) - {0}", ex.Message));
            }
        }
    }
}
