using Microsoft.VisualBasic.CompilerServices;

namespace RT
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmRisk : MetroFramework.Forms.MetroForm
    {

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        [System.Runtime.CompilerServices.AccessedThroughProperty("dgvRisk")]
        private System.Windows.Forms.DataGridView _dgvRisk;
        [System.Runtime.CompilerServices.AccessedThroughProperty("BtSaveRisk")]
        private MetroFramework.Controls.MetroButton _BtSaveRisk;
        [System.Runtime.CompilerServices.AccessedThroughProperty("MetroLabel1")]
        private MetroFramework.Controls.MetroLabel _MetroLabel1;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var _with1 = new System.Windows.Forms.DataGridViewCellStyle();
            var _with2 = new System.Windows.Forms.DataGridViewCellStyle();
            dgvRisk = new System.Windows.Forms.DataGridView();
            BtSaveRisk = new MetroFramework.Controls.MetroButton();
            MetroLabel1 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)dgvRisk).BeginInit();
            SuspendLayout();
            // 
            // dgvRisk
            // 
            dgvRisk.AllowUserToAddRows = false;
            dgvRisk.AllowUserToDeleteRows = false;
            dgvRisk.AllowUserToResizeRows = false;
            dgvRisk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgvRisk.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvRisk.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            dgvRisk.BackgroundColor = System.Drawing.Color.Black;
            dgvRisk.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dgvRisk.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            _with1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            _with1.BackColor = System.Drawing.SystemColors.ControlDark;
            _with1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(204));
            _with1.ForeColor = System.Drawing.Color.WhiteSmoke;
            _with1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            _with1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            _with1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvRisk.ColumnHeadersDefaultCellStyle = _with1;
            dgvRisk.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _with2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            _with2.BackColor = System.Drawing.SystemColors.Desktop;
            _with2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(204));
            _with2.ForeColor = System.Drawing.Color.LightGray;
            _with2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            _with2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            _with2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvRisk.DefaultCellStyle = _with2;
            dgvRisk.EnableHeadersVisualStyles = false;
            dgvRisk.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            dgvRisk.Location = new System.Drawing.Point(1, 63);
            dgvRisk.MultiSelect = false;
            dgvRisk.Name = "dgvRisk";
            dgvRisk.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgvRisk.RowHeadersVisible = false;
            dgvRisk.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dgvRisk.Size = new System.Drawing.Size(298, 101);
            dgvRisk.TabIndex = 97;
            // 
            // BtSaveRisk
            // 
            BtSaveRisk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            BtSaveRisk.Location = new System.Drawing.Point(101, 202);
            BtSaveRisk.Name = "BtSaveRisk";
            BtSaveRisk.Size = new System.Drawing.Size(98, 25);
            BtSaveRisk.TabIndex = 98;
            BtSaveRisk.Text = "Save settings";
            BtSaveRisk.UseSelectable = true;
            // 
            // MetroLabel1
            // 
            MetroLabel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            MetroLabel1.AutoSize = true;
            MetroLabel1.ForeColor = System.Drawing.Color.LimeGreen;
            MetroLabel1.Location = new System.Drawing.Point(1, 167);
            MetroLabel1.Name = "MetroLabel1";
            MetroLabel1.Size = new System.Drawing.Size(239, 19);
            MetroLabel1.TabIndex = 100;
            MetroLabel1.Text = "MaxLoss = 0 means checking is skipped";
            MetroLabel1.Theme = MetroFramework.MetroThemeStyle.Dark;
            MetroLabel1.UseCustomForeColor = true;
            // 
            // frmRisk
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(300, 248);
            Controls.Add(MetroLabel1);
            Controls.Add(BtSaveRisk);
            Controls.Add(dgvRisk);
            Name = "frmRisk";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Risk Manager";
            this.Theme = MetroFramework.MetroThemeStyle.Dark;
            ((System.ComponentModel.ISupportInitialize)dgvRisk).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual System.Windows.Forms.DataGridView dgvRisk
        {
            get
            {
                return _dgvRisk;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _with3 = _dgvRisk;
                if (_with3 != null)
                {
                    _with3.CellFormatting -= dgvRisk_CellFormatting;
                    _with3.CellBeginEdit -= dgvRisk_CellBeginEdit;
                    _with3.DataBindingComplete -= dgvRisk_DataBindingComplete;
                }

                _dgvRisk = value;
                _with3 = _dgvRisk;
                if (_with3 != null)
                {
                    _with3.CellFormatting += dgvRisk_CellFormatting;
                    _with3.CellBeginEdit += dgvRisk_CellBeginEdit;
                    _with3.DataBindingComplete += dgvRisk_DataBindingComplete;
                }
            }
        }

        internal virtual MetroFramework.Controls.MetroButton BtSaveRisk
        {
            get
            {
                return _BtSaveRisk;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _with4 = _BtSaveRisk;
                if (_with4 != null)
                    _with4.Click -= BtSaveRisk_Click;
                _BtSaveRisk = value;
                _with4 = _BtSaveRisk;
                if (_with4 != null)
                    _with4.Click += BtSaveRisk_Click;
            }
        }

        internal virtual MetroFramework.Controls.MetroLabel MetroLabel1
        {
            get
            {
                return _MetroLabel1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _MetroLabel1 = value;
            }
        }
    }
}
