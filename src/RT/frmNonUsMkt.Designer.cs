using System;

namespace RT
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal class frmNonUsMkt : MetroFramework.Forms.MetroForm
    {
        private System.ComponentModel.IContainer components;

        public frmNonUsMkt()
        {
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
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

        // The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            dgvNonUsStock = new System.Windows.Forms.DataGridView();
            btSubscribe = new MetroFramework.Controls.MetroButton();
            BtSaveTable = new MetroFramework.Controls.MetroButton();
            MetroLabel1 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)dgvNonUsStock).BeginInit();
            SuspendLayout();
            // 
            // dgvNonUsStock
            // 
            dgvNonUsStock.AllowUserToAddRows = false;
            dgvNonUsStock.AllowUserToDeleteRows = false;
            dgvNonUsStock.AllowUserToResizeRows = false;
            dgvNonUsStock.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgvNonUsStock.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvNonUsStock.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            dgvNonUsStock.BackgroundColor = System.Drawing.Color.Black;
            dgvNonUsStock.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dgvNonUsStock.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvNonUsStock.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            dgvNonUsStock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Desktop;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvNonUsStock.DefaultCellStyle = dataGridViewCellStyle17;
            dgvNonUsStock.EnableHeadersVisualStyles = false;
            dgvNonUsStock.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            dgvNonUsStock.Location = new System.Drawing.Point(1, 91);
            dgvNonUsStock.MultiSelect = false;
            dgvNonUsStock.Name = "dgvNonUsStock";
            dgvNonUsStock.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgvNonUsStock.RowHeadersVisible = false;
            dgvNonUsStock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dgvNonUsStock.Size = new System.Drawing.Size(512, 282);
            dgvNonUsStock.TabIndex = 96;
            // 
            // btSubscribe
            // 
            btSubscribe.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btSubscribe.FontSize = MetroFramework.MetroButtonSize.Tall;
            btSubscribe.Location = new System.Drawing.Point(129, 424);
            btSubscribe.Name = "btSubscribe";
            btSubscribe.Size = new System.Drawing.Size(256, 60);
            btSubscribe.TabIndex = 95;
            btSubscribe.Text = "Subscribe";
            btSubscribe.UseSelectable = true;
            // 
            // BtSaveTable
            // 
            BtSaveTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            BtSaveTable.FontSize = MetroFramework.MetroButtonSize.Medium;
            BtSaveTable.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            BtSaveTable.Location = new System.Drawing.Point(416, 63);
            BtSaveTable.Name = "BtSaveTable";
            BtSaveTable.Size = new System.Drawing.Size(97, 22);
            BtSaveTable.TabIndex = 97;
            BtSaveTable.Text = "Save table";
            BtSaveTable.UseSelectable = true;
            // 
            // MetroLabel1
            // 
            MetroLabel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            MetroLabel1.AutoSize = true;
            MetroLabel1.ForeColor = System.Drawing.Color.LimeGreen;
            MetroLabel1.Location = new System.Drawing.Point(1, 376);
            MetroLabel1.Name = "MetroLabel1";
            MetroLabel1.Size = new System.Drawing.Size(449, 19);
            MetroLabel1.TabIndex = 99;
            MetroLabel1.Text = "Ask/Bid USD = ((Ask/Bid NonUS * ADR factor+Correction)*Ask/Bid Futures)";
            MetroLabel1.Theme = MetroFramework.MetroThemeStyle.Dark;
            MetroLabel1.UseCustomForeColor = true;
            // 
            // frmNonUsMkt
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(515, 507);
            Controls.Add(MetroLabel1);
            Controls.Add(BtSaveTable);
            Controls.Add(dgvNonUsStock);
            Controls.Add(btSubscribe);
            Name = "frmNonUsMkt";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Quotes on non-US stock exchanges";
            Theme = MetroFramework.MetroThemeStyle.Dark;
            ((System.ComponentModel.ISupportInitialize)dgvNonUsStock).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private global::System.Windows.Forms.DataGridView _dgvNonUsStock;

        internal virtual global::System.Windows.Forms.DataGridView dgvNonUsStock
        {
            get
            {
                return _dgvNonUsStock;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dgvNonUsStock = value;
            }
        }

        private global::MetroFramework.Controls.MetroButton _btSubscribe;

        internal virtual global::MetroFramework.Controls.MetroButton btSubscribe
        {
            get
            {
                return _btSubscribe;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _btSubscribe = value;
            }
        }

        private global::MetroFramework.Controls.MetroButton _BtSaveTable;

        internal virtual global::MetroFramework.Controls.MetroButton BtSaveTable
        {
            get
            {
                return _BtSaveTable;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _BtSaveTable = value;
            }
        }

        private global::MetroFramework.Controls.MetroLabel _MetroLabel1;

        internal virtual global::MetroFramework.Controls.MetroLabel MetroLabel1
        {
            get
            {
                return _MetroLabel1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _MetroLabel1 = value;
            }
        }
    }
}
