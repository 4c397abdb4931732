/*
 * Shows a small dark-themed dialog for editing the application-wide default order quantity held in
 * PublicVar.defaultOrderQty. On Load the current value is copied into the numeric box, which
 * accepts 1 to 100000 in steps of 100. Apply checks the entered number, confirms it in a message
 * box, logs the old and new values, stores the new one and closes the dialog with OK.
 */
using System;
using MetroFramework;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace RT
{
    [DesignerGenerated()]
    public class frmDefaultSettings : MetroFramework.Forms.MetroForm
    {
        public frmDefaultSettings()
        {
            // The handler only reads nud_Quantity when the form is shown, so subscribing before
            // the controls exist is fine.
            Load += new System.EventHandler(frmDefaultSettings_Load);
            InitializeComponent();
            // nud_Quantity is assigned only inside InitializeComponent, so this call must come
            // after it.
            PublicVar.TakeTypedText(nud_Quantity);
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // components stays null unless the designer added non-control components.
                if (disposing && components is object)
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

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            nud_Quantity = new System.Windows.Forms.NumericUpDown();
            Label3 = new System.Windows.Forms.Label();
            btApply = new MetroFramework.Controls.MetroButton();
            ((System.ComponentModel.ISupportInitialize)nud_Quantity).BeginInit();
            SuspendLayout();
            // 
            // nud_Quantity
            // 
            nud_Quantity.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
            nud_Quantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            nud_Quantity.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            nud_Quantity.ForeColor = System.Drawing.Color.LimeGreen;
            nud_Quantity.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            nud_Quantity.Location = new System.Drawing.Point(165, 72);
            nud_Quantity.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            nud_Quantity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nud_Quantity.Name = "nud_Quantity";
            nud_Quantity.Size = new System.Drawing.Size(62, 22);
            nud_Quantity.TabIndex = 124;
            nud_Quantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nud_Quantity.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
            Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            Label3.ForeColor = System.Drawing.Color.LimeGreen;
            Label3.Location = new System.Drawing.Point(23, 74);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(141, 16);
            Label3.TabIndex = 123;
            Label3.Text = "Default Order's qty:";
            // 
            // btApply
            // 
            btApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btApply.Location = new System.Drawing.Point(87, 128);
            btApply.Name = "btApply";
            btApply.Size = new System.Drawing.Size(77, 23);
            btApply.TabIndex = 122;
            btApply.Text = "Apply";
            btApply.UseSelectable = true;
            // 
            // frmDefaultSettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(250, 174);
            Controls.Add(nud_Quantity);
            Controls.Add(Label3);
            Controls.Add(btApply);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmDefaultSettings";
            Resizable = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "RT Default settings";
            Theme = MetroFramework.MetroThemeStyle.Dark;
            ((System.ComponentModel.ISupportInitialize)nud_Quantity).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual NumericUpDown nud_Quantity
        {
            get
            {
                return _nud_Quantity;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _nud_Quantity = value;
            }
        }

        private NumericUpDown _nud_Quantity;
        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        private Label _Label3;
        internal virtual MetroFramework.Controls.MetroButton btApply
        {
            get
            {
                return _btApply;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The old button's Click is detached before the new one is attached, so
                // btApply_Click stays bound to one button; the assignment in InitializeComponent
                // wires it.
                var withEventsField__btApply = _btApply;
                if (withEventsField__btApply is object)
                {
                    withEventsField__btApply.Click -= btApply_Click;
                }

                _btApply = value;
                withEventsField__btApply = _btApply;
                if (withEventsField__btApply is object)
                {
                    withEventsField__btApply.Click += btApply_Click;
                }
            }
        }

        private MetroFramework.Controls.MetroButton _btApply;

        private void frmDefaultSettings_Load(object sender, EventArgs e)
        {
            // NumericUpDown throws ArgumentOutOfRangeException if the stored value lies outside
            // 1..100000.
            nud_Quantity.Value = PublicVar.defaultOrderQty;
        }

        private void btApply_Click(object sender, EventArgs e)
        {
            // The box shows no decimals and its range fits in an int, so the conversion keeps the
            // displayed number.
            int qty = Convert.ToInt32(nud_Quantity.Value);
            if (qty > 0)
            {
                MetroMessageBox.Show(this, string.Format("{0}Default Order's qty is changed to {1}", "\r", qty));
                // The log runs before the assignment so it records the old value, e.g. "[100] is
                // changed to 500".
                PublicVar.oLoggerWorker.Print(string.Format("Default Order's qty [{0}] is changed to {1}", PublicVar.defaultOrderQty, qty));
                PublicVar.defaultOrderQty = qty;
                // Setting DialogResult tells a ShowDialog caller that the value was applied.
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MetroMessageBox.Show(this, string.Format("{0}You can't change default Order's qty to {1}", "\r", qty));
            }
        }
    }
}
