namespace RT
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmBasket : MetroFramework.Forms.MetroForm
    {

        private System.ComponentModel.IContainer components;
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btBasketTrade = new MetroFramework.Controls.MetroButton();
            this.dgvBasket = new System.Windows.Forms.DataGridView();
            this.btPaste = new MetroFramework.Controls.MetroButton();
            this.cboExchange = new MetroFramework.Controls.MetroComboBox();
            this.lbExng = new System.Windows.Forms.Label();
            this.chkHidden = new MetroFramework.Controls.MetroCheckBox();
            this.chkUseExchList = new MetroFramework.Controls.MetroCheckBox();
            this.btBascketHelp = new MetroFramework.Controls.MetroButton();
            this.chkNSDQ_OPG = new MetroFramework.Controls.MetroCheckBox();
            this.chkNSDQMOO_LOO = new MetroFramework.Controls.MetroCheckBox();
            (( System.ComponentModel.ISupportInitialize )this.dgvBasket).BeginInit();
            this.SuspendLayout();
            // 
            // btBasketTrade
            // 
            this.btBasketTrade.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) 
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btBasketTrade.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btBasketTrade.Location = new System.Drawing.Point(153, 397);
            this.btBasketTrade.Name = "btBasketTrade";
            this.btBasketTrade.Size = new System.Drawing.Size(111, 39);
            this.btBasketTrade.TabIndex = 2;
            this.btBasketTrade.Text = "Trade";
            this.btBasketTrade.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.btBasketTrade.UseSelectable = true;
            // 
            // dgvBasket
            // 
            this.dgvBasket.AllowUserToAddRows = false;
            this.dgvBasket.AllowUserToDeleteRows = false;
            this.dgvBasket.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) 
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.dgvBasket.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBasket.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvBasket.BackgroundColor = System.Drawing.Color.Black;
            this.dgvBasket.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvBasket.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBasket.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBasket.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Desktop;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBasket.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBasket.EnableHeadersVisualStyles = false;
            this.dgvBasket.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dgvBasket.Location = new System.Drawing.Point(2, 63);
            this.dgvBasket.MultiSelect = false;
            this.dgvBasket.Name = "dgvBasket";
            this.dgvBasket.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvBasket.RowHeadersVisible = false;
            this.dgvBasket.Size = new System.Drawing.Size(365, 220);
            this.dgvBasket.TabIndex = 94;
            // 
            // btPaste
            // 
            this.btPaste.ForeColor = System.Drawing.Color.Green;
            this.btPaste.Location = new System.Drawing.Point(201, 34);
            this.btPaste.Name = "btPaste";
            this.btPaste.Size = new System.Drawing.Size(154, 23);
            this.btPaste.TabIndex = 95;
            this.btPaste.Text = "Paste from Clipboard (Excel)";
            this.btPaste.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.btPaste.UseCustomForeColor = true;
            this.btPaste.UseSelectable = true;
            // 
            // cboExchange
            // 
            this.cboExchange.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.cboExchange.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.ItemHeight = 19;
            this.cboExchange.Items.AddRange(new object[] {
            "ARCA",
            "ACE",
            "BATS",
            "EDGA",
            "EDGX",
            "NSDQ",
            "NYSE"});
            this.cboExchange.Location = new System.Drawing.Point(7, 411);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(111, 25);
            this.cboExchange.TabIndex = 97;
            this.cboExchange.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.cboExchange.UseSelectable = true;
            // 
            // lbExng
            // 
            this.lbExng.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.lbExng.AutoSize = true;
            this.lbExng.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.lbExng.ForeColor = System.Drawing.Color.LightGray;
            this.lbExng.Location = new System.Drawing.Point(4, 397);
            this.lbExng.Name = "lbExng";
            this.lbExng.Size = new System.Drawing.Size(55, 13);
            this.lbExng.TabIndex = 96;
            this.lbExng.Text = "Exchange";
            // 
            // chkHidden
            // 
            this.chkHidden.AutoSize = true;
            this.chkHidden.Location = new System.Drawing.Point(271, 289);
            this.chkHidden.Name = "chkHidden";
            this.chkHidden.Size = new System.Drawing.Size(95, 15);
            this.chkHidden.TabIndex = 99;
            this.chkHidden.Text = "Hidden Order";
            this.chkHidden.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.chkHidden.UseSelectable = true;
            // 
            // chkUseExchList
            // 
            this.chkUseExchList.AutoSize = true;
            this.chkUseExchList.Location = new System.Drawing.Point(7, 289);
            this.chkUseExchList.Name = "chkUseExchList";
            this.chkUseExchList.Size = new System.Drawing.Size(217, 15);
            this.chkUseExchList.TabIndex = 100;
            this.chkUseExchList.Text = "Exchenge from list (bascketstock.txt)";
            this.chkUseExchList.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.chkUseExchList.UseSelectable = true;
            // 
            // btBascketHelp
            // 
            this.btBascketHelp.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) 
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btBascketHelp.AutoSize = true;
            this.btBascketHelp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btBascketHelp.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btBascketHelp.Location = new System.Drawing.Point(340, 420);
            this.btBascketHelp.Name = "btBascketHelp";
            this.btBascketHelp.Size = new System.Drawing.Size(23, 23);
            this.btBascketHelp.TabIndex = 101;
            this.btBascketHelp.Text = "?";
            this.btBascketHelp.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.btBascketHelp.UseSelectable = true;
            // 
            // chkNSDQ_OPG
            // 
            this.chkNSDQ_OPG.Location = new System.Drawing.Point(7, 314);
            this.chkNSDQ_OPG.Name = "chkNSDQ_OPG";
            this.chkNSDQ_OPG.Size = new System.Drawing.Size(269, 32);
            this.chkNSDQ_OPG.TabIndex = 102;
            this.chkNSDQ_OPG.Text = "NSDQ ->NSDQ  MKT OPG / NSDQ LMT OPG\r\nNYSE  -> NYSE  MKT / NYSE  LMT";
            this.chkNSDQ_OPG.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.chkNSDQ_OPG.UseSelectable = true;
            // 
            // chkNSDQMOO_LOO
            // 
            this.chkNSDQMOO_LOO.Location = new System.Drawing.Point(7, 352);
            this.chkNSDQMOO_LOO.Name = "chkNSDQMOO_LOO";
            this.chkNSDQMOO_LOO.Size = new System.Drawing.Size(303, 32);
            this.chkNSDQMOO_LOO.TabIndex = 103;
            this.chkNSDQMOO_LOO.Text = "NSDQ -> NSDQMOO MKT / NSDQLOO LMT \r\nNYSE  -> NYSEMOO MKT / NYSELOO LMT";
            this.chkNSDQMOO_LOO.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.chkNSDQMOO_LOO.UseSelectable = true;
            // 
            // frmBasket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 448);
            this.Controls.Add(this.chkNSDQMOO_LOO);
            this.Controls.Add(this.chkNSDQ_OPG);
            this.Controls.Add(this.btBascketHelp);
            this.Controls.Add(this.chkUseExchList);
            this.Controls.Add(this.chkHidden);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.lbExng);
            this.Controls.Add(this.btPaste);
            this.Controls.Add(this.dgvBasket);
            this.Controls.Add(this.btBasketTrade);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBasket";
            this.Resizable = false;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Basket Trade";
            this.Theme = MetroFramework.MetroThemeStyle.Dark;
            (( System.ComponentModel.ISupportInitialize )this.dgvBasket).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal virtual MetroFramework.Controls.MetroButton btBasketTrade
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btBasketTrade;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler valueEventHandler = btBasketTrade_Click;
                var _btBasketTrade_Temp = _btBasketTrade;
                if (_btBasketTrade_Temp != null)
                {
                    _btBasketTrade_Temp.Click -= valueEventHandler;
                }

                _btBasketTrade = value;
                _btBasketTrade_Temp = _btBasketTrade;
                if (_btBasketTrade_Temp != null)
                {
                    _btBasketTrade_Temp.Click += valueEventHandler;
                }
            }
        }

        private MetroFramework.Controls.MetroButton _btBasketTrade;

        internal virtual System.Windows.Forms.DataGridView dgvBasket
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _dgvBasket;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dgvBasket = value;
            }
        }

        private System.Windows.Forms.DataGridView _dgvBasket;

        internal virtual MetroFramework.Controls.MetroButton btPaste
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btPaste;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler valueEventHandler = btPaste_Click;
                var _btPaste_Temp = _btPaste;
                if (_btPaste_Temp != null)
                {
                    _btPaste_Temp.Click -= valueEventHandler;
                }

                _btPaste = value;
                _btPaste_Temp = _btPaste;
                if (_btPaste_Temp != null)
                {
                    _btPaste_Temp.Click += valueEventHandler;
                }
            }
        }

        private MetroFramework.Controls.MetroButton _btPaste;

        internal virtual MetroFramework.Controls.MetroComboBox cboExchange
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboExchange;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _cboExchange = value;
            }
        }

        private MetroFramework.Controls.MetroComboBox _cboExchange;

        internal virtual System.Windows.Forms.Label lbExng
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lbExng;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lbExng = value;
            }
        }

        private System.Windows.Forms.Label _lbExng;

        internal virtual MetroFramework.Controls.MetroCheckBox chkHidden
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _chkHidden;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkHidden = value;
            }
        }

        private MetroFramework.Controls.MetroCheckBox _chkHidden;

        internal virtual MetroFramework.Controls.MetroCheckBox chkUseExchList
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _chkUseExchList;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler valueEventHandler = chkUseExchList_CheckedChanged;
                var _chkUseExchList_Temp = _chkUseExchList;
                if (_chkUseExchList_Temp != null)
                {
                    _chkUseExchList_Temp.CheckedChanged -= valueEventHandler;
                }

                _chkUseExchList = value;
                _chkUseExchList_Temp = _chkUseExchList;
                if (_chkUseExchList_Temp != null)
                {
                    _chkUseExchList_Temp.CheckedChanged += valueEventHandler;
                }
            }
        }

        private MetroFramework.Controls.MetroCheckBox _chkUseExchList;

        internal virtual MetroFramework.Controls.MetroButton btBascketHelp
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btBascketHelp;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler valueEventHandler = btBascketHelp_Click;
                var _btBascketHelp_Temp = _btBascketHelp;
                if (_btBascketHelp_Temp != null)
                {
                    _btBascketHelp_Temp.Click -= valueEventHandler;
                }

                _btBascketHelp = value;
                _btBascketHelp_Temp = _btBascketHelp;
                if (_btBascketHelp_Temp != null)
                {
                    _btBascketHelp_Temp.Click += valueEventHandler;
                }
            }
        }

        private MetroFramework.Controls.MetroButton _btBascketHelp;

        internal virtual MetroFramework.Controls.MetroCheckBox chkNSDQ_OPG
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _chkNSDQ_OPG;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler valueEventHandler = chkTypeOfRoute_CheckedChanged;
                var _chkNSDQ_OPG_Temp = _chkNSDQ_OPG;
                if (_chkNSDQ_OPG_Temp != null)
                {
                    _chkNSDQ_OPG_Temp.CheckedChanged -= valueEventHandler;
                }

                _chkNSDQ_OPG = value;
                _chkNSDQ_OPG_Temp = _chkNSDQ_OPG;
                if (_chkNSDQ_OPG_Temp != null)
                {
                    _chkNSDQ_OPG_Temp.CheckedChanged += valueEventHandler;
                }
            }
        }

        private MetroFramework.Controls.MetroCheckBox _chkNSDQ_OPG;

        internal virtual MetroFramework.Controls.MetroCheckBox chkNSDQMOO_LOO
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _chkNSDQMOO_LOO;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler valueEventHandler = chkTypeOfRoute_CheckedChanged;
                var _chkNSDQMOO_LOO_Temp = _chkNSDQMOO_LOO;
                if (_chkNSDQMOO_LOO_Temp != null)
                {
                    _chkNSDQMOO_LOO_Temp.CheckedChanged -= valueEventHandler;
                }

                _chkNSDQMOO_LOO = value;
                _chkNSDQMOO_LOO_Temp = _chkNSDQMOO_LOO;
                if (_chkNSDQMOO_LOO_Temp != null)
                {
                    _chkNSDQMOO_LOO_Temp.CheckedChanged += valueEventHandler;
                }
            }
        }

        private MetroFramework.Controls.MetroCheckBox _chkNSDQMOO_LOO;
    }
}
