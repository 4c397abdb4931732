using Microsoft.VisualBasic.CompilerServices;

namespace RT
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmSetPosColumn : MetroFramework.Forms.MetroForm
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

        [System.Runtime.CompilerServices.AccessedThroughProperty("btApply")]
        private MetroFramework.Controls.MetroButton _btApply;
        [System.Runtime.CompilerServices.AccessedThroughProperty("CheckedListBoxSet")]
        private System.Windows.Forms.CheckedListBox _CheckedListBoxSet;
        [System.Runtime.CompilerServices.AccessedThroughProperty("chkShowTtlPnL")]
        private MetroFramework.Controls.MetroCheckBox _chkShowTtlPnL;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            btApply = new MetroFramework.Controls.MetroButton();
            CheckedListBoxSet = new System.Windows.Forms.CheckedListBox();
            chkShowTtlPnL = new MetroFramework.Controls.MetroCheckBox();
            SuspendLayout();
            // 
            // btApply
            // 
            btApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btApply.Location = new System.Drawing.Point(196, 307);
            btApply.Name = "btApply";
            btApply.Size = new System.Drawing.Size(75, 23);
            btApply.TabIndex = 1;
            btApply.Text = "Apply";
            btApply.UseSelectable = true;
            // 
            // CheckedListBoxSet
            // 
            CheckedListBoxSet.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CheckedListBoxSet.BackColor = System.Drawing.Color.Black;
            CheckedListBoxSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            CheckedListBoxSet.CheckOnClick = true;
            CheckedListBoxSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(204));
            CheckedListBoxSet.ForeColor = System.Drawing.Color.LightGray;
            CheckedListBoxSet.FormattingEnabled = true;
            CheckedListBoxSet.Location = new System.Drawing.Point(0, 63);
            CheckedListBoxSet.Name = "CheckedListBoxSet";
            CheckedListBoxSet.Size = new System.Drawing.Size(284, 233);
            CheckedListBoxSet.TabIndex = 2;
            // 
            // chkShowTtlPnL
            // 
            chkShowTtlPnL.AutoSize = true;
            chkShowTtlPnL.ForeColor = System.Drawing.Color.Green;
            chkShowTtlPnL.Location = new System.Drawing.Point(9, 307);
            chkShowTtlPnL.Name = "chkShowTtlPnL";
            chkShowTtlPnL.Size = new System.Drawing.Size(100, 15);
            chkShowTtlPnL.TabIndex = 3;
            chkShowTtlPnL.Text = "ShowTotal PnL";
            chkShowTtlPnL.Theme = MetroFramework.MetroThemeStyle.Dark;
            chkShowTtlPnL.UseCustomForeColor = true;
            chkShowTtlPnL.UseSelectable = true;
            // 
            // frmSetPosColumn
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(284, 345);
            Controls.Add(chkShowTtlPnL);
            Controls.Add(CheckedListBoxSet);
            Controls.Add(btApply);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSetPosColumn";
            Resizable = false;
            ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "View Position columns";
            this.Theme = MetroFramework.MetroThemeStyle.Dark;
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual MetroFramework.Controls.MetroButton btApply
        {
            get
            {
                return _btApply;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _with5 = _btApply;
                if (_with5 != null)
                    _with5.Click -= btApply_Click;
                _btApply = value;
                _with5 = _btApply;
                if (_with5 != null)
                    _with5.Click += btApply_Click;
            }
        }

        internal virtual System.Windows.Forms.CheckedListBox CheckedListBoxSet
        {
            get
            {
                return _CheckedListBoxSet;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _CheckedListBoxSet = value;
            }
        }

        internal virtual MetroFramework.Controls.MetroCheckBox chkShowTtlPnL
        {
            get
            {
                return _chkShowTtlPnL;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _with6 = _chkShowTtlPnL;
                if (_with6 != null)
                    _with6.CheckedChanged -= chkShowTtlPnL_CheckedChanged;
                _chkShowTtlPnL = value;
                _with6 = _chkShowTtlPnL;
                if (_with6 != null)
                    _with6.CheckedChanged += chkShowTtlPnL_CheckedChanged;
            }
        }
    }
}
