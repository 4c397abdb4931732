using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace RT
{
	public partial class frmClient : MetroFramework.Forms.MetroForm
	{
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle CellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle CellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle CellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle CellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle CellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle CellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle CellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle CellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle CellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle CellStyle9 = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmClient));
			this.lblMbps = new MetroFramework.Controls.MetroLabel();
			this.lblStatus = new MetroFramework.Controls.MetroLabel();
			this.SplitContMain = new System.Windows.Forms.SplitContainer();
			this.SplitContainerLeft = new System.Windows.Forms.SplitContainer();
			this.cboExchange = new MetroFramework.Controls.MetroComboBox();
			this.nud_LimitPrice4StopLimit = new System.Windows.Forms.NumericUpDown();
			this.lblStopLimit = new System.Windows.Forms.Label();
			this.tbSymbol = new MetroFramework.Controls.MetroTextBox();
			this.cboSide = new MetroFramework.Controls.MetroComboBox();
			this.cboPriceType = new MetroFramework.Controls.MetroComboBox();
			this.btSendOrder = new MetroFramework.Controls.MetroButton();
			this.btBuyMKT = new MetroFramework.Controls.MetroButton();
			this.btSellMKT = new MetroFramework.Controls.MetroButton();
			this.btSubscribe = new MetroFramework.Controls.MetroButton();
			this.nud_Quantity = new System.Windows.Forms.NumericUpDown();
			this.nud_Price = new System.Windows.Forms.NumericUpDown();
			this.lblSym = new System.Windows.Forms.Label();
			this.lbOrdType = new System.Windows.Forms.Label();
			this.lbSide = new System.Windows.Forms.Label();
			this.lbExng = new System.Windows.Forms.Label();
			this.lblPrice = new System.Windows.Forms.Label();
			this.lblQuantity = new System.Windows.Forms.Label();
			this.gbPos = new MetroFramework.Controls.MetroPanel();
			this.chkHideClosed = new MetroFramework.Controls.MetroCheckBox();
			this.chkRiskManager = new MetroFramework.Controls.MetroCheckBox();
			this.lbTotalNPL = new System.Windows.Forms.Label();
			this.lbTotalNPLTitle = new System.Windows.Forms.Label();
			this.lbTotalNRL = new System.Windows.Forms.Label();
			this.lbTotalNRLTitle = new System.Windows.Forms.Label();
			this.lblPositions = new MetroFramework.Controls.MetroLabel();
			this.dgvPositions = new System.Windows.Forms.DataGridView();
			this.lbTotalQTY = new System.Windows.Forms.Label();
			this.lbTotalQTYTitle = new System.Windows.Forms.Label();
			this.lblVer = new MetroFramework.Controls.MetroLabel();
			this.lbTotalURL = new System.Windows.Forms.Label();
			this.lbTotalURLTitle = new System.Windows.Forms.Label();
			this.lbTotalGPL = new System.Windows.Forms.Label();
			this.lbTotalPlTitle = new System.Windows.Forms.Label();
			this.chkHidden = new MetroFramework.Controls.MetroCheckBox();
			this.nudLmtPrice2Replace = new System.Windows.Forms.NumericUpDown();
			this.chkSoundOn = new MetroFramework.Controls.MetroCheckBox();
			this.btCoverAllMkt = new MetroFramework.Controls.MetroButton();
			this.dgvOrders = new System.Windows.Forms.DataGridView();
			this.nudQtyReplace = new System.Windows.Forms.NumericUpDown();
			this.btCancelAll = new MetroFramework.Controls.MetroButton();
			this.lbRestBP = new System.Windows.Forms.Label();
			this.chkHideFilled = new MetroFramework.Controls.MetroCheckBox();
			this.lblOO = new System.Windows.Forms.Label();
			this.btReplaceOrder = new MetroFramework.Controls.MetroButton();
			this.lblOpenOrdersQtty = new System.Windows.Forms.Label();
			this.nudPriceReplace = new System.Windows.Forms.NumericUpDown();
			this.lbTotalOBPTitle = new System.Windows.Forms.Label();
			this.lbTotalOBP = new System.Windows.Forms.Label();
			this.lblOrders = new MetroFramework.Controls.MetroLabel();
			this.SplitContainerRight = new System.Windows.Forms.SplitContainer();
			this.lblStockSorter = new System.Windows.Forms.Label();
			this.btSaveSym = new MetroFramework.Controls.MetroButton();
			this.btLoadSym = new MetroFramework.Controls.MetroButton();
			this.lbxSavedSymbols = new System.Windows.Forms.ListBox();
			this.dgvQuotes = new System.Windows.Forms.DataGridView();
			this.rtb_inMsg = new System.Windows.Forms.RichTextBox();
			this.btConnect = new MetroFramework.Controls.MetroButton();
			this.chkOnTop = new MetroFramework.Controls.MetroCheckBox();
			this.btTimeAndSale = new MetroFramework.Controls.MetroButton();
			this.chkLinkTos = new MetroFramework.Controls.MetroCheckBox();
			this.btChart = new MetroFramework.Controls.MetroButton();
			this.btTestStockSorter = new System.Windows.Forms.Button();
			this.picConn = new System.Windows.Forms.PictureBox();
			this.TimerPollMbps = new System.Windows.Forms.Timer(this.components);
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btOurWebChart = new MetroFramework.Controls.MetroButton();
			this.chkLinkL2Ddc = new MetroFramework.Controls.MetroCheckBox();
			this.cboSettings = new MetroFramework.Controls.MetroComboBox();
			this.MetroPanel4CboBorder = new MetroFramework.Controls.MetroPanel();
			this.lblClock = new MetroFramework.Controls.MetroLabel();
			this.chkAutoReconnect = new MetroFramework.Controls.MetroCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.SplitContMain)).BeginInit();
			this.SplitContMain.Panel1.SuspendLayout();
			this.SplitContMain.Panel2.SuspendLayout();
			this.SplitContMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SplitContainerLeft)).BeginInit();
			this.SplitContainerLeft.Panel1.SuspendLayout();
			this.SplitContainerLeft.Panel2.SuspendLayout();
			this.SplitContainerLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_LimitPrice4StopLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_Quantity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_Price)).BeginInit();
			this.gbPos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvPositions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLmtPrice2Replace)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudQtyReplace)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPriceReplace)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitContainerRight)).BeginInit();
			this.SplitContainerRight.Panel1.SuspendLayout();
			this.SplitContainerRight.Panel2.SuspendLayout();
			this.SplitContainerRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvQuotes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picConn)).BeginInit();
			this.MetroPanel4CboBorder.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMbps
			// 
			this.lblMbps.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.lblMbps.FontSize = MetroFramework.MetroLabelSize.Small;
			this.lblMbps.Location = new System.Drawing.Point(897, 659);
			this.lblMbps.Name = "lblMbps";
			this.lblMbps.Size = new System.Drawing.Size(122, 23);
			this.lblMbps.TabIndex = 114;
			this.lblMbps.Text = "I/O :";
			this.lblMbps.Theme = MetroFramework.MetroThemeStyle.Dark;
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
			this.lblStatus.FontSize = MetroFramework.MetroLabelSize.Small;
			this.lblStatus.Location = new System.Drawing.Point(2, 658);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(761, 23);
			this.lblStatus.TabIndex = 113;
			this.lblStatus.Text = "Waiting for connection";
			this.lblStatus.Theme = MetroFramework.MetroThemeStyle.Dark;
			// 
			// SplitContMain
			// 
			this.SplitContMain.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
			this.SplitContMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.SplitContMain.Location = new System.Drawing.Point(0, 34);
			this.SplitContMain.Name = "SplitContMain";
			// 
			// SplitContMain.Panel1
			// 
			this.SplitContMain.Panel1.Controls.Add(this.SplitContainerLeft);
			// 
			// SplitContMain.Panel2
			// 
			this.SplitContMain.Panel2.Controls.Add(this.SplitContainerRight);
			this.SplitContMain.Size = new System.Drawing.Size(1034, 622);
			this.SplitContMain.SplitterDistance = 525;
			this.SplitContMain.SplitterWidth = 2;
			this.SplitContMain.TabIndex = 115;
			// 
			// SplitContainerLeft
			// 
			this.SplitContainerLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.SplitContainerLeft.Dock = DockStyle.Fill;
			this.SplitContainerLeft.Location = new System.Drawing.Point(0, 0);
			this.SplitContainerLeft.Name = "SplitContainerLeft";
			this.SplitContainerLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// SplitContainerLeft.Panel1
			// 
			this.SplitContainerLeft.Panel1.Controls.Add(this.cboExchange);
			this.SplitContainerLeft.Panel1.Controls.Add(this.nud_LimitPrice4StopLimit);
			this.SplitContainerLeft.Panel1.Controls.Add(this.lblStopLimit);
			this.SplitContainerLeft.Panel1.Controls.Add(this.tbSymbol);
			this.SplitContainerLeft.Panel1.Controls.Add(this.cboSide);
			this.SplitContainerLeft.Panel1.Controls.Add(this.cboPriceType);
			this.SplitContainerLeft.Panel1.Controls.Add(this.btSendOrder);
			this.SplitContainerLeft.Panel1.Controls.Add(this.btBuyMKT);
			this.SplitContainerLeft.Panel1.Controls.Add(this.btSellMKT);
			this.SplitContainerLeft.Panel1.Controls.Add(this.btSubscribe);
			this.SplitContainerLeft.Panel1.Controls.Add(this.nud_Quantity);
			this.SplitContainerLeft.Panel1.Controls.Add(this.nud_Price);
			this.SplitContainerLeft.Panel1.Controls.Add(this.lblSym);
			this.SplitContainerLeft.Panel1.Controls.Add(this.lbOrdType);
			this.SplitContainerLeft.Panel1.Controls.Add(this.lbSide);
			this.SplitContainerLeft.Panel1.Controls.Add(this.lbExng);
			this.SplitContainerLeft.Panel1.Controls.Add(this.lblPrice);
			this.SplitContainerLeft.Panel1.Controls.Add(this.lblQuantity);
			this.SplitContainerLeft.Panel1.Controls.Add(this.gbPos);
			this.SplitContainerLeft.Panel1.Controls.Add(this.chkHidden);
			// 
			// SplitContainerLeft.Panel2
			// 
			this.SplitContainerLeft.Panel2.Controls.Add(this.nudLmtPrice2Replace);
			this.SplitContainerLeft.Panel2.Controls.Add(this.chkSoundOn);
			this.SplitContainerLeft.Panel2.Controls.Add(this.btCoverAllMkt);
			this.SplitContainerLeft.Panel2.Controls.Add(this.dgvOrders);
			this.SplitContainerLeft.Panel2.Controls.Add(this.nudQtyReplace);
			this.SplitContainerLeft.Panel2.Controls.Add(this.btCancelAll);
			this.SplitContainerLeft.Panel2.Controls.Add(this.lbRestBP);
			this.SplitContainerLeft.Panel2.Controls.Add(this.chkHideFilled);
			this.SplitContainerLeft.Panel2.Controls.Add(this.lblOO);
			this.SplitContainerLeft.Panel2.Controls.Add(this.btReplaceOrder);
			this.SplitContainerLeft.Panel2.Controls.Add(this.lblOpenOrdersQtty);
			this.SplitContainerLeft.Panel2.Controls.Add(this.nudPriceReplace);
			this.SplitContainerLeft.Panel2.Controls.Add(this.lbTotalOBPTitle);
			this.SplitContainerLeft.Panel2.Controls.Add(this.lbTotalOBP);
			this.SplitContainerLeft.Panel2.Controls.Add(this.lblOrders);
			this.SplitContainerLeft.Size = new System.Drawing.Size(525, 622);
			this.SplitContainerLeft.SplitterDistance = 350;
			this.SplitContainerLeft.SplitterWidth = 2;
			this.SplitContainerLeft.TabIndex = 0;
			// 
			// cboExchange
			// 
			this.cboExchange.FontSize = MetroFramework.MetroComboBoxSize.Small;
			this.cboExchange.FormattingEnabled = true;
			this.cboExchange.ItemHeight = 19;
			this.cboExchange.Items.AddRange(new object[] {
			"ARCA",
			"ARCAMPLA",
			"BATS",
			"EDGA",
			"EDGX",
			"NSDQ",
			"NSDQTFTY",
			"NSDQSAVE",
			"NSDQMOO",
			"NSDQLOO",
			"NSDQMOC",
			"NYSE",
			"NYSEMOO",
			"NYSELOO",
			"NYSEMOC",
			"COVMID",
			"SMARTMID",
			"XFINDERMID",
			"AMEXMOO",
			"AMEXMOC",
			"AMEXLOO",
			"AMEXLOC",
			"MEMX"});
			this.cboExchange.Location = new System.Drawing.Point(253, 17);
			this.cboExchange.Name = "cboExchange";
			this.cboExchange.Size = new System.Drawing.Size(161, 25);
			this.cboExchange.TabIndex = 127;
			this.cboExchange.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.cboExchange.UseSelectable = true;
			// 
			// nud_LimitPrice4StopLimit
			// 
			this.nud_LimitPrice4StopLimit.BackColor = System.Drawing.Color.DarkGreen;
			this.nud_LimitPrice4StopLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nud_LimitPrice4StopLimit.DecimalPlaces = 2;
			this.nud_LimitPrice4StopLimit.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.nud_LimitPrice4StopLimit.ForeColor = System.Drawing.Color.LightGray;
			this.nud_LimitPrice4StopLimit.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.nud_LimitPrice4StopLimit.Location = new System.Drawing.Point(228, 17);
			this.nud_LimitPrice4StopLimit.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.nud_LimitPrice4StopLimit.Name = "nud_LimitPrice4StopLimit";
			this.nud_LimitPrice4StopLimit.Size = new System.Drawing.Size(77, 25);
			this.nud_LimitPrice4StopLimit.TabIndex = 139;
			this.nud_LimitPrice4StopLimit.TextAlign = HorizontalAlignment.Center;
			this.nud_LimitPrice4StopLimit.Visible = false;
			// 
			// lblStopLimit
			// 
			this.lblStopLimit.AutoSize = true;
			this.lblStopLimit.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lblStopLimit.ForeColor = System.Drawing.Color.LimeGreen;
			this.lblStopLimit.Location = new System.Drawing.Point(226, 2);
			this.lblStopLimit.Name = "lblStopLimit";
			this.lblStopLimit.Size = new System.Drawing.Size(55, 13);
			this.lblStopLimit.TabIndex = 138;
			this.lblStopLimit.Text = "Limit Price";
			this.lblStopLimit.Visible = false;
			// 
			// tbSymbol
			// 
			this.tbSymbol.CustomButton.Image = null;
			this.tbSymbol.CustomButton.Location = new System.Drawing.Point(25, 1);
			this.tbSymbol.CustomButton.Name = "";
			this.tbSymbol.CustomButton.Size = new System.Drawing.Size(23, 23);
			this.tbSymbol.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.tbSymbol.CustomButton.TabIndex = 1;
			this.tbSymbol.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.tbSymbol.CustomButton.UseSelectable = true;
			this.tbSymbol.CustomButton.Visible = false;
			this.tbSymbol.Lines = new string[0];
			this.tbSymbol.Location = new System.Drawing.Point(53, 60);
			this.tbSymbol.MaxLength = 32767;
			this.tbSymbol.Name = "tbSymbol";
			this.tbSymbol.PasswordChar = '\0';
			this.tbSymbol.ScrollBars = ScrollBars.None;
			this.tbSymbol.SelectedText = "";
			this.tbSymbol.SelectionLength = 0;
			this.tbSymbol.SelectionStart = 0;
			this.tbSymbol.ShortcutsEnabled = true;
			this.tbSymbol.Size = new System.Drawing.Size(49, 25);
			this.tbSymbol.TabIndex = 130;
			this.tbSymbol.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.tbSymbol.UseSelectable = true;
			this.tbSymbol.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
			this.tbSymbol.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// cboSide
			// 
			this.cboSide.FontSize = MetroFramework.MetroComboBoxSize.Small;
			this.cboSide.FormattingEnabled = true;
			this.cboSide.ItemHeight = 19;
			this.cboSide.Location = new System.Drawing.Point(253, 60);
			this.cboSide.Name = "cboSide";
			this.cboSide.Size = new System.Drawing.Size(64, 25);
			this.cboSide.TabIndex = 129;
			this.cboSide.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.cboSide.UseSelectable = true;
			// 
			// cboPriceType
			// 
			this.cboPriceType.FontSize = MetroFramework.MetroComboBoxSize.Small;
			this.cboPriceType.FormattingEnabled = true;
			this.cboPriceType.ItemHeight = 19;
			this.cboPriceType.Location = new System.Drawing.Point(321, 60);
			this.cboPriceType.Name = "cboPriceType";
			this.cboPriceType.Size = new System.Drawing.Size(93, 25);
			this.cboPriceType.TabIndex = 128;
			this.cboPriceType.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.cboPriceType.UseSelectable = true;
			// 
			// btSendOrder
			// 
			this.btSendOrder.Location = new System.Drawing.Point(419, 46);
			this.btSendOrder.Name = "btSendOrder";
			this.btSendOrder.Size = new System.Drawing.Size(50, 39);
			this.btSendOrder.TabIndex = 126;
			this.btSendOrder.Text = "ORDER";
			this.btSendOrder.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.btSendOrder.UseCustomBackColor = true;
			this.btSendOrder.UseSelectable = true;
			// 
			// btBuyMKT
			// 
			this.btBuyMKT.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.btBuyMKT.ForeColor = System.Drawing.Color.SteelBlue;
			this.btBuyMKT.Location = new System.Drawing.Point(112, 12);
			this.btBuyMKT.Name = "btBuyMKT";
			this.btBuyMKT.Size = new System.Drawing.Size(97, 25);
			this.btBuyMKT.TabIndex = 125;
			this.btBuyMKT.Text = "BUY MARKET";
			this.btBuyMKT.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.btBuyMKT.UseCustomForeColor = true;
			this.btBuyMKT.UseSelectable = true;
			// 
			// btSellMKT
			// 
			this.btSellMKT.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.btSellMKT.ForeColor = System.Drawing.Color.OrangeRed;
			this.btSellMKT.Location = new System.Drawing.Point(6, 12);
			this.btSellMKT.Name = "btSellMKT";
			this.btSellMKT.Size = new System.Drawing.Size(97, 25);
			this.btSellMKT.TabIndex = 124;
			this.btSellMKT.Text = "SELL MARKET";
			this.btSellMKT.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.btSellMKT.UseCustomForeColor = true;
			this.btSellMKT.UseSelectable = true;
			// 
			// btSubscribe
			// 
			this.btSubscribe.Location = new System.Drawing.Point(6, 46);
			this.btSubscribe.Name = "btSubscribe";
			this.btSubscribe.Size = new System.Drawing.Size(43, 39);
			this.btSubscribe.TabIndex = 122;
			this.btSubscribe.Text = "+Stock";
			this.btSubscribe.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.btSubscribe.UseSelectable = true;
			// 
			// nud_Quantity
			// 
			this.nud_Quantity.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.nud_Quantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nud_Quantity.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.nud_Quantity.ForeColor = System.Drawing.Color.LightGray;
			this.nud_Quantity.Increment = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.nud_Quantity.Location = new System.Drawing.Point(106, 60);
			this.nud_Quantity.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.nud_Quantity.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nud_Quantity.Name = "nud_Quantity";
			this.nud_Quantity.Size = new System.Drawing.Size(62, 25);
			this.nud_Quantity.TabIndex = 119;
			this.nud_Quantity.TextAlign = HorizontalAlignment.Center;
			this.nud_Quantity.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			// 
			// nud_Price
			// 
			this.nud_Price.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.nud_Price.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nud_Price.DecimalPlaces = 2;
			this.nud_Price.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.nud_Price.ForeColor = System.Drawing.Color.LightGray;
			this.nud_Price.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.nud_Price.Location = new System.Drawing.Point(172, 60);
			this.nud_Price.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.nud_Price.Name = "nud_Price";
			this.nud_Price.Size = new System.Drawing.Size(77, 25);
			this.nud_Price.TabIndex = 118;
			this.nud_Price.TextAlign = HorizontalAlignment.Center;
			// 
			// lblSym
			// 
			this.lblSym.AutoSize = true;
			this.lblSym.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lblSym.ForeColor = System.Drawing.Color.LightGray;
			this.lblSym.Location = new System.Drawing.Point(51, 45);
			this.lblSym.Name = "lblSym";
			this.lblSym.Size = new System.Drawing.Size(27, 13);
			this.lblSym.TabIndex = 117;
			this.lblSym.Text = "Sym";
			// 
			// lbOrdType
			// 
			this.lbOrdType.AutoSize = true;
			this.lbOrdType.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbOrdType.ForeColor = System.Drawing.Color.LightGray;
			this.lbOrdType.Location = new System.Drawing.Point(319, 45);
			this.lbOrdType.Name = "lbOrdType";
			this.lbOrdType.Size = new System.Drawing.Size(60, 13);
			this.lbOrdType.TabIndex = 115;
			this.lbOrdType.Text = "Order Type";
			// 
			// lbSide
			// 
			this.lbSide.AutoSize = true;
			this.lbSide.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbSide.ForeColor = System.Drawing.Color.LightGray;
			this.lbSide.Location = new System.Drawing.Point(249, 45);
			this.lbSide.Name = "lbSide";
			this.lbSide.Size = new System.Drawing.Size(28, 13);
			this.lbSide.TabIndex = 113;
			this.lbSide.Text = "Side";
			// 
			// lbExng
			// 
			this.lbExng.AutoSize = true;
			this.lbExng.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbExng.ForeColor = System.Drawing.Color.LightGray;
			this.lbExng.Location = new System.Drawing.Point(319, 2);
			this.lbExng.Name = "lbExng";
			this.lbExng.Size = new System.Drawing.Size(55, 13);
			this.lbExng.TabIndex = 114;
			this.lbExng.Text = "Exchange";
			// 
			// lblPrice
			// 
			this.lblPrice.AutoSize = true;
			this.lblPrice.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lblPrice.ForeColor = System.Drawing.Color.LightGray;
			this.lblPrice.Location = new System.Drawing.Point(169, 45);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(31, 13);
			this.lblPrice.TabIndex = 112;
			this.lblPrice.Text = "Price";
			// 
			// lblQuantity
			// 
			this.lblQuantity.AutoSize = true;
			this.lblQuantity.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lblQuantity.ForeColor = System.Drawing.Color.LightGray;
			this.lblQuantity.Location = new System.Drawing.Point(102, 45);
			this.lblQuantity.Name = "lblQuantity";
			this.lblQuantity.Size = new System.Drawing.Size(46, 13);
			this.lblQuantity.TabIndex = 111;
			this.lblQuantity.Text = "Quantity";
			// 
			// gbPos
			// 
			this.gbPos.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.gbPos.Controls.Add(this.chkHideClosed);
			this.gbPos.Controls.Add(this.chkRiskManager);
			this.gbPos.Controls.Add(this.lbTotalNPL);
			this.gbPos.Controls.Add(this.lbTotalNPLTitle);
			this.gbPos.Controls.Add(this.lbTotalNRL);
			this.gbPos.Controls.Add(this.lbTotalNRLTitle);
			this.gbPos.Controls.Add(this.lblPositions);
			this.gbPos.Controls.Add(this.dgvPositions);
			this.gbPos.Controls.Add(this.lbTotalQTY);
			this.gbPos.Controls.Add(this.lbTotalQTYTitle);
			this.gbPos.Controls.Add(this.lblVer);
			this.gbPos.Controls.Add(this.lbTotalURL);
			this.gbPos.Controls.Add(this.lbTotalURLTitle);
			this.gbPos.Controls.Add(this.lbTotalGPL);
			this.gbPos.Controls.Add(this.lbTotalPlTitle);
			this.gbPos.HorizontalScrollbarBarColor = true;
			this.gbPos.HorizontalScrollbarHighlightOnWheel = false;
			this.gbPos.HorizontalScrollbarSize = 10;
			this.gbPos.Location = new System.Drawing.Point(0, 88);
			this.gbPos.Name = "gbPos";
			this.gbPos.Size = new System.Drawing.Size(518, 253);
			this.gbPos.TabIndex = 134;
			this.gbPos.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.gbPos.VerticalScrollbarBarColor = true;
			this.gbPos.VerticalScrollbarHighlightOnWheel = false;
			this.gbPos.VerticalScrollbarSize = 10;
			// 
			// chkHideClosed
			// 
			this.chkHideClosed.ForeColor = System.Drawing.Color.DarkGray;
			this.chkHideClosed.Location = new System.Drawing.Point(191, 2);
			this.chkHideClosed.Name = "chkHideClosed";
			this.chkHideClosed.Size = new System.Drawing.Size(87, 15);
			this.chkHideClosed.Style = MetroFramework.MetroColorStyle.Green;
			this.chkHideClosed.TabIndex = 127;
			this.chkHideClosed.Text = "Hide Closed";
			this.chkHideClosed.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.chkHideClosed.UseCustomForeColor = true;
			this.chkHideClosed.UseSelectable = true;
			// 
			// chkRiskManager
			// 
			this.chkRiskManager.ForeColor = System.Drawing.Color.OrangeRed;
			this.chkRiskManager.Location = new System.Drawing.Point(81, 2);
			this.chkRiskManager.Name = "chkRiskManager";
			this.chkRiskManager.Size = new System.Drawing.Size(94, 15);
			this.chkRiskManager.Style = MetroFramework.MetroColorStyle.Orange;
			this.chkRiskManager.TabIndex = 99;
			this.chkRiskManager.Text = "Risk Manager";
			this.chkRiskManager.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.chkRiskManager.UseCustomForeColor = true;
			this.chkRiskManager.UseSelectable = true;
			// 
			// lbTotalNPL
			// 
			this.lbTotalNPL.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lbTotalNPL.AutoSize = true;
			this.lbTotalNPL.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbTotalNPL.Font = new System.Drawing.Font("Arial Narrow", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTotalNPL.ForeColor = System.Drawing.Color.LightGray;
			this.lbTotalNPL.Location = new System.Drawing.Point(137, 235);
			this.lbTotalNPL.Name = "lbTotalNPL";
			this.lbTotalNPL.Size = new System.Drawing.Size(51, 16);
			this.lbTotalNPL.TabIndex = 98;
			this.lbTotalNPL.Text = "100000,55";
			// 
			// lbTotalNPLTitle
			// 
			this.lbTotalNPLTitle.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lbTotalNPLTitle.AutoSize = true;
			this.lbTotalNPLTitle.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbTotalNPLTitle.Font = new System.Drawing.Font("Arial Narrow", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTotalNPLTitle.ForeColor = System.Drawing.Color.LightGray;
			this.lbTotalNPLTitle.Location = new System.Drawing.Point(112, 235);
			this.lbTotalNPLTitle.Name = "lbTotalNPLTitle";
			this.lbTotalNPLTitle.Size = new System.Drawing.Size(28, 16);
			this.lbTotalNPLTitle.TabIndex = 97;
			this.lbTotalNPLTitle.Text = "NPL";
			// 
			// lbTotalNRL
			// 
			this.lbTotalNRL.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lbTotalNRL.AutoSize = true;
			this.lbTotalNRL.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbTotalNRL.Font = new System.Drawing.Font("Arial Narrow", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTotalNRL.ForeColor = System.Drawing.Color.LightGray;
			this.lbTotalNRL.Location = new System.Drawing.Point(294, 235);
			this.lbTotalNRL.Name = "lbTotalNRL";
			this.lbTotalNRL.Size = new System.Drawing.Size(51, 16);
			this.lbTotalNRL.TabIndex = 96;
			this.lbTotalNRL.Text = "100000,55";
			// 
			// lbTotalNRLTitle
			// 
			this.lbTotalNRLTitle.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lbTotalNRLTitle.AutoSize = true;
			this.lbTotalNRLTitle.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbTotalNRLTitle.Font = new System.Drawing.Font("Arial Narrow", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTotalNRLTitle.ForeColor = System.Drawing.Color.LightGray;
			this.lbTotalNRLTitle.Location = new System.Drawing.Point(270, 235);
			this.lbTotalNRLTitle.Name = "lbTotalNRLTitle";
			this.lbTotalNRLTitle.Size = new System.Drawing.Size(28, 16);
			this.lbTotalNRLTitle.TabIndex = 95;
			this.lbTotalNRLTitle.Text = "NRL";
			// 
			// lblPositions
			// 
			this.lblPositions.AutoSize = true;
			this.lblPositions.Location = new System.Drawing.Point(-1, -1);
			this.lblPositions.Name = "lblPositions";
			this.lblPositions.Size = new System.Drawing.Size(59, 19);
			this.lblPositions.TabIndex = 94;
			this.lblPositions.Text = "Positions";
			this.lblPositions.Theme = MetroFramework.MetroThemeStyle.Dark;
			// 
			// dgvPositions
			// 
			this.dgvPositions.AllowUserToAddRows = false;
			this.dgvPositions.AllowUserToDeleteRows = false;
			this.dgvPositions.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.dgvPositions.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.dgvPositions.BackgroundColor = System.Drawing.Color.Black;
			this.dgvPositions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvPositions.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			CellStyle.BackColor = System.Drawing.SystemColors.ControlDark;
			CellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			CellStyle.ForeColor = System.Drawing.Color.WhiteSmoke;
			CellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			CellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			CellStyle.WrapMode = DataGridViewTriState.True;
			this.dgvPositions.ColumnHeadersDefaultCellStyle = CellStyle;
			this.dgvPositions.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			CellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			CellStyle1.BackColor = System.Drawing.SystemColors.Desktop;
			CellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			CellStyle1.ForeColor = System.Drawing.Color.LightGray;
			CellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			CellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			CellStyle1.WrapMode = DataGridViewTriState.False;
			this.dgvPositions.DefaultCellStyle = CellStyle1;
			this.dgvPositions.EnableHeadersVisualStyles = false;
			this.dgvPositions.GridColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dgvPositions.Location = new System.Drawing.Point(0, 18);
			this.dgvPositions.MultiSelect = false;
			this.dgvPositions.Name = "dgvPositions";
			this.dgvPositions.ReadOnly = true;
			this.dgvPositions.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			CellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			CellStyle2.BackColor = System.Drawing.SystemColors.Control;
			CellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			CellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			CellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			CellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			CellStyle2.WrapMode = DataGridViewTriState.True;
			this.dgvPositions.RowHeadersDefaultCellStyle = CellStyle2;
			this.dgvPositions.RowHeadersVisible = false;
			CellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			CellStyle3.BackColor = System.Drawing.SystemColors.Desktop;
			CellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			CellStyle3.ForeColor = System.Drawing.Color.LightGray;
			CellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			CellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			CellStyle3.WrapMode = DataGridViewTriState.False;
			this.dgvPositions.RowsDefaultCellStyle = CellStyle3;
			this.dgvPositions.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvPositions.Size = new System.Drawing.Size(518, 214);
			this.dgvPositions.TabIndex = 93;
			// 
			// lbTotalQTY
			// 
			this.lbTotalQTY.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lbTotalQTY.AutoSize = true;
			this.lbTotalQTY.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbTotalQTY.Font = new System.Drawing.Font("Arial Narrow", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTotalQTY.ForeColor = System.Drawing.Color.LightGray;
			this.lbTotalQTY.Location = new System.Drawing.Point(371, 235);
			this.lbTotalQTY.Name = "lbTotalQTY";
			this.lbTotalQTY.Size = new System.Drawing.Size(51, 16);
			this.lbTotalQTY.TabIndex = 92;
			this.lbTotalQTY.Text = "100000,55";
			// 
			// lbTotalQTYTitle
			// 
			this.lbTotalQTYTitle.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lbTotalQTYTitle.AutoSize = true;
			this.lbTotalQTYTitle.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbTotalQTYTitle.Font = new System.Drawing.Font("Arial Narrow", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTotalQTYTitle.ForeColor = System.Drawing.Color.LightGray;
			this.lbTotalQTYTitle.Location = new System.Drawing.Point(344, 235);
			this.lbTotalQTYTitle.Name = "lbTotalQTYTitle";
			this.lbTotalQTYTitle.Size = new System.Drawing.Size(24, 16);
			this.lbTotalQTYTitle.TabIndex = 91;
			this.lbTotalQTYTitle.Text = "Qty";
			// 
			// lblVer
			// 
			this.lblVer.FontSize = MetroFramework.MetroLabelSize.Small;
			this.lblVer.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblVer.Location = new System.Drawing.Point(329, 1);
			this.lblVer.Name = "lblVer";
			this.lblVer.Size = new System.Drawing.Size(70, 15);
			this.lblVer.TabIndex = 126;
			this.lblVer.Text = "RT VERSION";
			this.lblVer.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.lblVer.UseCustomForeColor = true;
			// 
			// lbTotalURL
			// 
			this.lbTotalURL.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lbTotalURL.AutoSize = true;
			this.lbTotalURL.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbTotalURL.Font = new System.Drawing.Font("Arial Narrow", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTotalURL.ForeColor = System.Drawing.Color.LightGray;
			this.lbTotalURL.Location = new System.Drawing.Point(220, 235);
			this.lbTotalURL.Name = "lbTotalURL";
			this.lbTotalURL.Size = new System.Drawing.Size(51, 16);
			this.lbTotalURL.TabIndex = 90;
			this.lbTotalURL.Text = "100000,55";
			// 
			// lbTotalURLTitle
			// 
			this.lbTotalURLTitle.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lbTotalURLTitle.AutoSize = true;
			this.lbTotalURLTitle.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbTotalURLTitle.Font = new System.Drawing.Font("Arial Narrow", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTotalURLTitle.ForeColor = System.Drawing.Color.LightGray;
			this.lbTotalURLTitle.Location = new System.Drawing.Point(188, 235);
			this.lbTotalURLTitle.Name = "lbTotalURLTitle";
			this.lbTotalURLTitle.Size = new System.Drawing.Size(34, 16);
			this.lbTotalURLTitle.TabIndex = 89;
			this.lbTotalURLTitle.Text = "UnRL";
			// 
			// lbTotalGPL
			// 
			this.lbTotalGPL.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lbTotalGPL.AutoSize = true;
			this.lbTotalGPL.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbTotalGPL.Font = new System.Drawing.Font("Arial Narrow", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTotalGPL.ForeColor = System.Drawing.Color.LightGray;
			this.lbTotalGPL.Location = new System.Drawing.Point(62, 235);
			this.lbTotalGPL.Name = "lbTotalGPL";
			this.lbTotalGPL.Size = new System.Drawing.Size(51, 16);
			this.lbTotalGPL.TabIndex = 88;
			this.lbTotalGPL.Text = "100000,55";
			// 
			// lbTotalPlTitle
			// 
			this.lbTotalPlTitle.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lbTotalPlTitle.AutoSize = true;
			this.lbTotalPlTitle.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbTotalPlTitle.Font = new System.Drawing.Font("Arial Narrow", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTotalPlTitle.ForeColor = System.Drawing.Color.LightGray;
			this.lbTotalPlTitle.Location = new System.Drawing.Point(2, 235);
			this.lbTotalPlTitle.Name = "lbTotalPlTitle";
			this.lbTotalPlTitle.Size = new System.Drawing.Size(61, 16);
			this.lbTotalPlTitle.TabIndex = 87;
			this.lbTotalPlTitle.Text = "Total:  GPL";
			// 
			// chkHidden
			// 
			this.chkHidden.AutoSize = true;
			this.chkHidden.Location = new System.Drawing.Point(419, 22);
			this.chkHidden.Margin = new System.Windows.Forms.Padding(2);
			this.chkHidden.Name = "chkHidden";
			this.chkHidden.Size = new System.Drawing.Size(48, 15);
			this.chkHidden.TabIndex = 137;
			this.chkHidden.Text = "Hide";
			this.chkHidden.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.chkHidden.UseSelectable = true;
			// 
			// nudLmtPrice2Replace
			// 
			this.nudLmtPrice2Replace.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.nudLmtPrice2Replace.BackColor = System.Drawing.Color.DarkGreen;
			this.nudLmtPrice2Replace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudLmtPrice2Replace.DecimalPlaces = 2;
			this.nudLmtPrice2Replace.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.nudLmtPrice2Replace.ForeColor = System.Drawing.Color.LightGray;
			this.nudLmtPrice2Replace.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.nudLmtPrice2Replace.Location = new System.Drawing.Point(243, 245);
			this.nudLmtPrice2Replace.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.nudLmtPrice2Replace.Name = "nudLmtPrice2Replace";
			this.nudLmtPrice2Replace.Size = new System.Drawing.Size(67, 21);
			this.nudLmtPrice2Replace.TabIndex = 141;
			this.nudLmtPrice2Replace.TextAlign = HorizontalAlignment.Center;
			this.ToolTip1.SetToolTip(this.nudLmtPrice2Replace, "Limit Price");
			this.nudLmtPrice2Replace.Visible = false;
			// 
			// chkSoundOn
			// 
			this.chkSoundOn.AutoSize = true;
			this.chkSoundOn.ForeColor = System.Drawing.Color.DarkGray;
			this.chkSoundOn.Location = new System.Drawing.Point(71, 2);
			this.chkSoundOn.Name = "chkSoundOn";
			this.chkSoundOn.Size = new System.Drawing.Size(78, 15);
			this.chkSoundOn.Style = MetroFramework.MetroColorStyle.Green;
			this.chkSoundOn.TabIndex = 140;
			this.chkSoundOn.Text = "Sound ON";
			this.chkSoundOn.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.ToolTip1.SetToolTip(this.chkSoundOn, "Enable play sound when Order Filled");
			this.chkSoundOn.UseCustomForeColor = true;
			this.chkSoundOn.UseSelectable = true;
			// 
			// btCoverAllMkt
			// 
			this.btCoverAllMkt.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btCoverAllMkt.ForeColor = System.Drawing.Color.DeepSkyBlue;
			this.btCoverAllMkt.Location = new System.Drawing.Point(397, 0);
			this.btCoverAllMkt.Name = "btCoverAllMkt";
			this.btCoverAllMkt.Size = new System.Drawing.Size(122, 18);
			this.btCoverAllMkt.TabIndex = 138;
			this.btCoverAllMkt.Text = "COVER ALL BY MKT";
			this.btCoverAllMkt.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.btCoverAllMkt.UseCustomForeColor = true;
			this.btCoverAllMkt.UseSelectable = true;
			// 
			// dgvOrders
			// 
			this.dgvOrders.AllowUserToAddRows = false;
			this.dgvOrders.AllowUserToDeleteRows = false;
			this.dgvOrders.AllowUserToResizeRows = false;
			this.dgvOrders.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.dgvOrders.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.dgvOrders.BackgroundColor = System.Drawing.Color.Black;
			this.dgvOrders.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvOrders.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			CellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			CellStyle4.BackColor = System.Drawing.SystemColors.ControlDark;
			CellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			CellStyle4.ForeColor = System.Drawing.SystemColors.HighlightText;
			CellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			CellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			CellStyle4.WrapMode = DataGridViewTriState.True;
			this.dgvOrders.ColumnHeadersDefaultCellStyle = CellStyle4;
			this.dgvOrders.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			CellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
			CellStyle5.BackColor = System.Drawing.SystemColors.Desktop;
			CellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			CellStyle5.ForeColor = System.Drawing.SystemColors.HighlightText;
			CellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			CellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			CellStyle5.WrapMode = DataGridViewTriState.False;
			this.dgvOrders.DefaultCellStyle = CellStyle5;
			this.dgvOrders.EnableHeadersVisualStyles = false;
			this.dgvOrders.GridColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dgvOrders.Location = new System.Drawing.Point(0, 19);
			this.dgvOrders.Name = "dgvOrders";
			this.dgvOrders.ReadOnly = true;
			CellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
			CellStyle6.BackColor = System.Drawing.SystemColors.Control;
			CellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			CellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
			CellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			CellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			CellStyle6.WrapMode = DataGridViewTriState.True;
			this.dgvOrders.RowHeadersDefaultCellStyle = CellStyle6;
			this.dgvOrders.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvOrders.Size = new System.Drawing.Size(520, 226);
			this.dgvOrders.TabIndex = 105;
			// 
			// nudQtyReplace
			// 
			this.nudQtyReplace.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.nudQtyReplace.BackColor = System.Drawing.Color.Maroon;
			this.nudQtyReplace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudQtyReplace.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.nudQtyReplace.ForeColor = System.Drawing.Color.LightGray;
			this.nudQtyReplace.Increment = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.nudQtyReplace.Location = new System.Drawing.Point(316, 245);
			this.nudQtyReplace.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.nudQtyReplace.Name = "nudQtyReplace";
			this.nudQtyReplace.Size = new System.Drawing.Size(62, 21);
			this.nudQtyReplace.TabIndex = 113;
			this.nudQtyReplace.TextAlign = HorizontalAlignment.Center;
			// 
			// btCancelAll
			// 
			this.btCancelAll.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btCancelAll.ForeColor = System.Drawing.Color.DeepSkyBlue;
			this.btCancelAll.Location = new System.Drawing.Point(258, 0);
			this.btCancelAll.Name = "btCancelAll";
			this.btCancelAll.Size = new System.Drawing.Size(124, 18);
			this.btCancelAll.TabIndex = 123;
			this.btCancelAll.Text = "CANCEL ALL ORDERS";
			this.btCancelAll.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.btCancelAll.UseCustomForeColor = true;
			this.btCancelAll.UseSelectable = true;
            // 
            // lbRestBP
            // 
            this.lbRestBP.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lbRestBP.AutoSize = true;
			this.lbRestBP.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbRestBP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbRestBP.ForeColor = System.Drawing.Color.ForestGreen;
			this.lbRestBP.Location = new System.Drawing.Point(232, 249);
			this.lbRestBP.Name = "lbRestBP";
			this.lbRestBP.Size = new System.Drawing.Size(67, 13);
			this.lbRestBP.TabIndex = 114;
			this.lbRestBP.Text = "100000,55";
			this.lbRestBP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ToolTip1.SetToolTip(this.lbRestBP, "Left BP");
			this.lbRestBP.Visible = false;
			// 
			// chkHideFilled
			// 
			this.chkHideFilled.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.chkHideFilled.AutoSize = true;
			this.chkHideFilled.Location = new System.Drawing.Point(58, 248);
			this.chkHideFilled.Name = "chkHideFilled";
			this.chkHideFilled.Size = new System.Drawing.Size(79, 15);
			this.chkHideFilled.TabIndex = 112;
			this.chkHideFilled.Text = "Hide Filled";
			this.chkHideFilled.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.chkHideFilled.UseSelectable = true;
			// 
			// lblOO
			// 
			this.lblOO.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lblOO.AutoSize = true;
			this.lblOO.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lblOO.ForeColor = System.Drawing.Color.DarkCyan;
			this.lblOO.Location = new System.Drawing.Point(5, 249);
			this.lblOO.Name = "lblOO";
			this.lblOO.Size = new System.Drawing.Size(26, 13);
			this.lblOO.TabIndex = 107;
			this.lblOO.Text = "OO:";
			// 
			// btReplaceOrder
			// 
			this.btReplaceOrder.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btReplaceOrder.BackColor = System.Drawing.Color.Maroon;
			this.btReplaceOrder.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btReplaceOrder.Location = new System.Drawing.Point(456, 246);
			this.btReplaceOrder.Name = "btReplaceOrder";
			this.btReplaceOrder.Size = new System.Drawing.Size(64, 19);
			this.btReplaceOrder.TabIndex = 111;
			this.btReplaceOrder.Text = "Replace";
			this.btReplaceOrder.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.btReplaceOrder.UseCustomBackColor = true;
			this.btReplaceOrder.UseSelectable = true;
			// 
			// lblOpenOrdersQtty
			// 
			this.lblOpenOrdersQtty.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lblOpenOrdersQtty.AutoSize = true;
			this.lblOpenOrdersQtty.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lblOpenOrdersQtty.ForeColor = System.Drawing.Color.DarkCyan;
			this.lblOpenOrdersQtty.Location = new System.Drawing.Point(32, 249);
			this.lblOpenOrdersQtty.Name = "lblOpenOrdersQtty";
			this.lblOpenOrdersQtty.Size = new System.Drawing.Size(13, 13);
			this.lblOpenOrdersQtty.TabIndex = 108;
			this.lblOpenOrdersQtty.Text = "0";
			// 
			// nudPriceReplace
			// 
			this.nudPriceReplace.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.nudPriceReplace.BackColor = System.Drawing.Color.Maroon;
			this.nudPriceReplace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudPriceReplace.DecimalPlaces = 2;
			this.nudPriceReplace.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.nudPriceReplace.ForeColor = System.Drawing.Color.LightGray;
			this.nudPriceReplace.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.nudPriceReplace.Location = new System.Drawing.Point(384, 245);
			this.nudPriceReplace.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.nudPriceReplace.Name = "nudPriceReplace";
			this.nudPriceReplace.Size = new System.Drawing.Size(67, 21);
			this.nudPriceReplace.TabIndex = 106;
			this.nudPriceReplace.TextAlign = HorizontalAlignment.Center;
			// 
			// lbTotalOBPTitle
			// 
			this.lbTotalOBPTitle.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lbTotalOBPTitle.AutoSize = true;
			this.lbTotalOBPTitle.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbTotalOBPTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTotalOBPTitle.ForeColor = System.Drawing.Color.LightGray;
			this.lbTotalOBPTitle.Location = new System.Drawing.Point(138, 249);
			this.lbTotalOBPTitle.Name = "lbTotalOBPTitle";
			this.lbTotalOBPTitle.Size = new System.Drawing.Size(27, 13);
			this.lbTotalOBPTitle.TabIndex = 109;
			this.lbTotalOBPTitle.Text = "BP:";
			this.lbTotalOBPTitle.Visible = false;
			// 
			// lbTotalOBP
			// 
			this.lbTotalOBP.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lbTotalOBP.AutoSize = true;
			this.lbTotalOBP.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbTotalOBP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTotalOBP.ForeColor = System.Drawing.Color.Brown;
			this.lbTotalOBP.Location = new System.Drawing.Point(165, 249);
			this.lbTotalOBP.Name = "lbTotalOBP";
			this.lbTotalOBP.Size = new System.Drawing.Size(67, 13);
			this.lbTotalOBP.TabIndex = 110;
			this.lbTotalOBP.Text = "100000,55";
			this.lbTotalOBP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ToolTip1.SetToolTip(this.lbTotalOBP, "Used BP");
			this.lbTotalOBP.Visible = false;
			// 
			// lblOrders
			// 
			this.lblOrders.AutoSize = true;
			this.lblOrders.Location = new System.Drawing.Point(-1, 0);
			this.lblOrders.Name = "lblOrders";
			this.lblOrders.Size = new System.Drawing.Size(50, 19);
			this.lblOrders.TabIndex = 139;
			this.lblOrders.Text = "Orders";
			this.lblOrders.Theme = MetroFramework.MetroThemeStyle.Dark;
			// 
			// SplitContainerRight
			// 
			this.SplitContainerRight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.SplitContainerRight.Dock = DockStyle.Fill;
			this.SplitContainerRight.Location = new System.Drawing.Point(0, 0);
			this.SplitContainerRight.Name = "SplitContainerRight";
			this.SplitContainerRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// SplitContainerRight.Panel1
			// 
			this.SplitContainerRight.Panel1.Controls.Add(this.lblStockSorter);
			this.SplitContainerRight.Panel1.Controls.Add(this.btSaveSym);
			this.SplitContainerRight.Panel1.Controls.Add(this.btLoadSym);
			this.SplitContainerRight.Panel1.Controls.Add(this.lbxSavedSymbols);
			this.SplitContainerRight.Panel1.Controls.Add(this.dgvQuotes);
			// 
			// SplitContainerRight.Panel2
			// 
			this.SplitContainerRight.Panel2.Controls.Add(this.rtb_inMsg);
			this.SplitContainerRight.Size = new System.Drawing.Size(507, 622);
			this.SplitContainerRight.SplitterDistance = 350;
			this.SplitContainerRight.SplitterWidth = 2;
			this.SplitContainerRight.TabIndex = 0;
			// 
			// lblStockSorter
			// 
			this.lblStockSorter.AutoSize = true;
			this.lblStockSorter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblStockSorter.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.lblStockSorter.Location = new System.Drawing.Point(54, 5);
			this.lblStockSorter.Name = "lblStockSorter";
			this.lblStockSorter.Size = new System.Drawing.Size(103, 13);
			this.lblStockSorter.TabIndex = 123;
			this.lblStockSorter.Text = "STOCK SORTER";
			// 
			// btSaveSym
			// 
			this.btSaveSym.BackColor = System.Drawing.Color.Maroon;
			this.btSaveSym.Location = new System.Drawing.Point(28, 3);
			this.btSaveSym.Margin = new System.Windows.Forms.Padding(0);
			this.btSaveSym.Name = "btSaveSym";
			this.btSaveSym.Size = new System.Drawing.Size(25, 18);
			this.btSaveSym.TabIndex = 122;
			this.btSaveSym.Text = "S";
			this.btSaveSym.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.ToolTip1.SetToolTip(this.btSaveSym, "Save Symbols of Stock Sorter");
			this.btSaveSym.UseCustomBackColor = true;
			this.btSaveSym.UseSelectable = true;
			// 
			// btLoadSym
			// 
			this.btLoadSym.BackColor = System.Drawing.Color.Green;
			this.btLoadSym.Location = new System.Drawing.Point(1, 3);
			this.btLoadSym.Margin = new System.Windows.Forms.Padding(0);
			this.btLoadSym.Name = "btLoadSym";
			this.btLoadSym.Size = new System.Drawing.Size(25, 18);
			this.btLoadSym.TabIndex = 121;
			this.btLoadSym.Text = "L";
			this.btLoadSym.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.ToolTip1.SetToolTip(this.btLoadSym, "Load strored Symbols");
			this.btLoadSym.UseCustomBackColor = true;
			this.btLoadSym.UseSelectable = true;
			// 
			// lbxSavedSymbols
			// 
			this.lbxSavedSymbols.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
			this.lbxSavedSymbols.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.lbxSavedSymbols.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbxSavedSymbols.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbxSavedSymbols.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.lbxSavedSymbols.FormattingEnabled = true;
			this.lbxSavedSymbols.Location = new System.Drawing.Point(2, 26);
			this.lbxSavedSymbols.Name = "lbxSavedSymbols";
			this.lbxSavedSymbols.Size = new System.Drawing.Size(52, 273);
			this.lbxSavedSymbols.TabIndex = 120;
			// 
			// dgvQuotes
			// 
			this.dgvQuotes.AllowUserToAddRows = false;
			this.dgvQuotes.AllowUserToDeleteRows = false;
			this.dgvQuotes.AllowUserToResizeRows = false;
			this.dgvQuotes.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.dgvQuotes.BackgroundColor = System.Drawing.Color.Black;
			this.dgvQuotes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvQuotes.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			CellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
			CellStyle7.BackColor = System.Drawing.SystemColors.ControlDark;
			CellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			CellStyle7.ForeColor = System.Drawing.Color.WhiteSmoke;
			CellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			CellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			CellStyle7.WrapMode = DataGridViewTriState.True;
			this.dgvQuotes.ColumnHeadersDefaultCellStyle = CellStyle7;
			this.dgvQuotes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			CellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
			CellStyle8.BackColor = System.Drawing.SystemColors.Desktop;
			CellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			CellStyle8.ForeColor = System.Drawing.Color.LightGray;
			CellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			CellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			CellStyle8.WrapMode = DataGridViewTriState.False;
			this.dgvQuotes.DefaultCellStyle = CellStyle8;
			this.dgvQuotes.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dgvQuotes.EnableHeadersVisualStyles = false;
			this.dgvQuotes.GridColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dgvQuotes.Location = new System.Drawing.Point(54, 21);
			this.dgvQuotes.MultiSelect = false;
			this.dgvQuotes.Name = "dgvQuotes";
			this.dgvQuotes.ReadOnly = true;
			this.dgvQuotes.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			CellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
			CellStyle9.BackColor = System.Drawing.SystemColors.Control;
			CellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			CellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
			CellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			CellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			CellStyle9.WrapMode = DataGridViewTriState.True;
			this.dgvQuotes.RowHeadersDefaultCellStyle = CellStyle9;
			this.dgvQuotes.RowHeadersVisible = false;
			this.dgvQuotes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvQuotes.Size = new System.Drawing.Size(446, 322);
			this.dgvQuotes.TabIndex = 119;
			this.ToolTip1.SetToolTip(this.dgvQuotes, "Stock Sorter");
			// 
			// rtb_inMsg
			// 
			this.rtb_inMsg.BackColor = System.Drawing.Color.Black;
			this.rtb_inMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtb_inMsg.DetectUrls = false;
			this.rtb_inMsg.Dock = DockStyle.Fill;
			this.rtb_inMsg.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.rtb_inMsg.ForeColor = System.Drawing.Color.Lime;
			this.rtb_inMsg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rtb_inMsg.Location = new System.Drawing.Point(0, 0);
			this.rtb_inMsg.Name = "rtb_inMsg";
			this.rtb_inMsg.ReadOnly = true;
			this.rtb_inMsg.Size = new System.Drawing.Size(503, 266);
			this.rtb_inMsg.TabIndex = 2;
			this.rtb_inMsg.Text = "";
			// 
			// btConnect
			// 
			this.btConnect.DisplayFocus = true;
			this.btConnect.Location = new System.Drawing.Point(156, 7);
			this.btConnect.Name = "btConnect";
			this.btConnect.Size = new System.Drawing.Size(65, 24);
			this.btConnect.TabIndex = 120;
			this.btConnect.Text = "Connect";
			this.btConnect.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.btConnect.UseSelectable = true;
			// 
			// chkOnTop
			// 
			this.chkOnTop.AutoSize = true;
			this.chkOnTop.Location = new System.Drawing.Point(357, 12);
			this.chkOnTop.Margin = new System.Windows.Forms.Padding(2);
			this.chkOnTop.Name = "chkOnTop";
			this.chkOnTop.Size = new System.Drawing.Size(61, 15);
			this.chkOnTop.TabIndex = 117;
			this.chkOnTop.Text = "On Top";
			this.chkOnTop.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.chkOnTop.UseSelectable = true;
			// 
			// btTimeAndSale
			// 
			this.btTimeAndSale.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btTimeAndSale.Location = new System.Drawing.Point(564, 8);
			this.btTimeAndSale.Name = "btTimeAndSale";
			this.btTimeAndSale.Size = new System.Drawing.Size(31, 22);
			this.btTimeAndSale.TabIndex = 122;
			this.btTimeAndSale.Text = "TS";
			this.btTimeAndSale.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.ToolTip1.SetToolTip(this.btTimeAndSale, "Time and Sale");
			this.btTimeAndSale.UseSelectable = true;
			// 
			// chkLinkTos
			// 
			this.chkLinkTos.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.chkLinkTos.AutoSize = true;
			this.chkLinkTos.Location = new System.Drawing.Point(870, 12);
			this.chkLinkTos.Name = "chkLinkTos";
			this.chkLinkTos.Size = new System.Drawing.Size(83, 15);
			this.chkLinkTos.TabIndex = 121;
			this.chkLinkTos.Text = "Link To TOS";
			this.chkLinkTos.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.ToolTip1.SetToolTip(this.chkLinkTos, "Chart\'s Window must be as single window (detached)");
			this.chkLinkTos.UseSelectable = true;
			// 
			// btChart
			// 
			this.btChart.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btChart.AutoSize = true;
			this.btChart.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.btChart.Enabled = false;
			this.btChart.Location = new System.Drawing.Point(527, 8);
			this.btChart.Name = "btChart";
			this.btChart.Size = new System.Drawing.Size(31, 23);
			this.btChart.TabIndex = 120;
			this.btChart.Text = "TV";
			this.btChart.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.ToolTip1.SetToolTip(this.btChart, btnChartDefaultText);
			this.btChart.UseSelectable = true;
			// 
			// btTestStockSorter
			// 
			this.btTestStockSorter.Font = new System.Drawing.Font("Arial Black", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btTestStockSorter.ForeColor = System.Drawing.Color.DarkOrchid;
			this.btTestStockSorter.Location = new System.Drawing.Point(442, 9);
			this.btTestStockSorter.Name = "btTestStockSorter";
			this.btTestStockSorter.Size = new System.Drawing.Size(78, 24);
			this.btTestStockSorter.TabIndex = 118;
			this.btTestStockSorter.Text = "Add Quote";
			this.btTestStockSorter.UseVisualStyleBackColor = true;
			this.btTestStockSorter.Visible = false;
			// 
			// picConn
			// 
			this.picConn.Image = global::RT.My.Resources.Resources.offline;
			this.picConn.InitialImage = global::RT.My.Resources.Resources.offline;
			this.picConn.Location = new System.Drawing.Point(89, 6);
			this.picConn.Name = "picConn";
			this.picConn.Size = new System.Drawing.Size(60, 27);
			this.picConn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picConn.TabIndex = 123;
			this.picConn.TabStop = false;
			// 
			// TimerPollMbps
			// 
			this.TimerPollMbps.Interval = 200;
			// 
			// btOurWebChart
			// 
			this.btOurWebChart.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btOurWebChart.Enabled = false;
			this.btOurWebChart.Location = new System.Drawing.Point(601, 8);
			this.btOurWebChart.Name = "btOurWebChart";
			this.btOurWebChart.Size = new System.Drawing.Size(31, 22);
			this.btOurWebChart.TabIndex = 128;
			this.btOurWebChart.Text = "RTC";
			this.btOurWebChart.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.ToolTip1.SetToolTip(this.btOurWebChart, btnChartRtDefaultText);
			this.btOurWebChart.UseSelectable = true;
			// 
			// chkLinkL2Ddc
			// 
			this.chkLinkL2Ddc.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.chkLinkL2Ddc.AutoSize = true;
			this.chkLinkL2Ddc.Location = new System.Drawing.Point(642, 12);
			this.chkLinkL2Ddc.Name = "chkLinkL2Ddc";
			this.chkLinkL2Ddc.Size = new System.Drawing.Size(67, 15);
			this.chkLinkL2Ddc.TabIndex = 130;
			this.chkLinkL2Ddc.Text = "Link RTC";
			this.chkLinkL2Ddc.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.ToolTip1.SetToolTip(this.chkLinkL2Ddc, "Chart L2 and DDC are linked to RT");
			this.chkLinkL2Ddc.UseSelectable = true;
			// 
			// cboSettings
			// 
			this.cboSettings.DropDownWidth = 124;
			this.cboSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cboSettings.FontSize = MetroFramework.MetroComboBoxSize.Small;
			this.cboSettings.FormattingEnabled = true;
			this.cboSettings.ItemHeight = 19;
			this.cboSettings.Items.AddRange(new object[] {
			"Settings",
			"Set Position",
			"Maslenious"});
			this.cboSettings.Location = new System.Drawing.Point(-1, -1);
			this.cboSettings.Name = "cboSettings";
			this.cboSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboSettings.Size = new System.Drawing.Size(75, 25);
			this.cboSettings.TabIndex = 124;
			this.cboSettings.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.cboSettings.UseSelectable = true;
			// 
			// MetroPanel4CboBorder
			// 
			this.MetroPanel4CboBorder.Controls.Add(this.cboSettings);
			this.MetroPanel4CboBorder.HorizontalScrollbarBarColor = true;
			this.MetroPanel4CboBorder.HorizontalScrollbarHighlightOnWheel = false;
			this.MetroPanel4CboBorder.HorizontalScrollbarSize = 10;
			this.MetroPanel4CboBorder.Location = new System.Drawing.Point(1, 5);
			this.MetroPanel4CboBorder.Name = "MetroPanel4CboBorder";
			this.MetroPanel4CboBorder.Size = new System.Drawing.Size(73, 23);
			this.MetroPanel4CboBorder.TabIndex = 125;
			this.MetroPanel4CboBorder.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.MetroPanel4CboBorder.VerticalScrollbarBarColor = true;
			this.MetroPanel4CboBorder.VerticalScrollbarHighlightOnWheel = false;
			this.MetroPanel4CboBorder.VerticalScrollbarSize = 10;
			// 
			// lblClock
			// 
			this.lblClock.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.lblClock.AutoSize = true;
			this.lblClock.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.lblClock.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.lblClock.ForeColor = System.Drawing.Color.OliveDrab;
			this.lblClock.Location = new System.Drawing.Point(759, 6);
			this.lblClock.Name = "lblClock";
			this.lblClock.Size = new System.Drawing.Size(82, 25);
			this.lblClock.TabIndex = 126;
			this.lblClock.Text = "23:16:53";
			this.lblClock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblClock.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.lblClock.UseCustomForeColor = true;
			// 
			// chkAutoReconnect
			// 
			this.chkAutoReconnect.AutoSize = true;
			this.chkAutoReconnect.Location = new System.Drawing.Point(239, 12);
			this.chkAutoReconnect.Margin = new System.Windows.Forms.Padding(2);
			this.chkAutoReconnect.Name = "chkAutoReconnect";
			this.chkAutoReconnect.Size = new System.Drawing.Size(105, 15);
			this.chkAutoReconnect.TabIndex = 127;
			this.chkAutoReconnect.Text = "Auto reconnect";
			this.chkAutoReconnect.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.chkAutoReconnect.UseSelectable = true;
			// 
			// frmClient
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1035, 675);
			this.Controls.Add(this.chkLinkL2Ddc);
			this.Controls.Add(this.btOurWebChart);
			this.Controls.Add(this.chkOnTop);
			this.Controls.Add(this.btConnect);
			this.Controls.Add(this.chkAutoReconnect);
			this.Controls.Add(this.lblClock);
			this.Controls.Add(this.MetroPanel4CboBorder);
			this.Controls.Add(this.picConn);
			this.Controls.Add(this.btTimeAndSale);
			this.Controls.Add(this.chkLinkTos);
			this.Controls.Add(this.btChart);
			this.Controls.Add(this.btTestStockSorter);
			this.Controls.Add(this.SplitContMain);
			this.Controls.Add(this.lblMbps);
			this.Controls.Add(this.lblStatus);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(100, 50);
			this.Name = "frmClient";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.SplitContMain.Panel1.ResumeLayout(false);
			this.SplitContMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SplitContMain)).EndInit();
			this.SplitContMain.ResumeLayout(false);
			this.SplitContainerLeft.Panel1.ResumeLayout(false);
			this.SplitContainerLeft.Panel1.PerformLayout();
			this.SplitContainerLeft.Panel2.ResumeLayout(false);
			this.SplitContainerLeft.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SplitContainerLeft)).EndInit();
			this.SplitContainerLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nud_LimitPrice4StopLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_Quantity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_Price)).EndInit();
			this.gbPos.ResumeLayout(false);
			this.gbPos.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvPositions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLmtPrice2Replace)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudQtyReplace)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPriceReplace)).EndInit();
			this.SplitContainerRight.Panel1.ResumeLayout(false);
			this.SplitContainerRight.Panel1.PerformLayout();
			this.SplitContainerRight.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SplitContainerRight)).EndInit();
			this.SplitContainerRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvQuotes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picConn)).EndInit();
			this.MetroPanel4CboBorder.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
