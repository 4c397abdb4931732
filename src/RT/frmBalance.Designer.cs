using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Microsoft.VisualBasic.CompilerServices;

namespace RT
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmBalance : MetroFramework.Forms.MetroForm
    {
        private System.ComponentModel.IContainer components;

        public frmBalance()
        {
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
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

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblUser = new MetroLabel();
            lblPrevBalance = new MetroLabel();
            lblCurrentBalance = new MetroLabel();
            MetroLabel1 = new MetroLabel();
            MetroLabel2 = new MetroLabel();
            MetroLabel3 = new MetroLabel();
            MetroLabel4 = new MetroLabel();
            lblBuyPowerMax = new MetroLabel();
            MetroLabel6 = new MetroLabel();
            lblBuyPowerBalance = new MetroLabel();
            MetroLabel5 = new MetroLabel();
            lblMaxAccShrs = new MetroLabel();
            MetroLabel8 = new MetroLabel();
            lblMaxPosShrs = new MetroLabel();
            MetroLabel10 = new MetroLabel();
            lblMaxOrdShrs = new MetroLabel();
            MetroLabel7 = new MetroLabel();
            lblMaxLoss = new MetroLabel();
            MetroLabel11 = new MetroLabel();
            lblMaxLossAction = new MetroLabel();
            SuspendLayout();
            // 
            // lblUser
            // 
            lblUser.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblUser.FontWeight = MetroLabelWeight.Bold;
            lblUser.Location = new Point(156, 60);
            lblUser.Name = "lblUser";
            lblUser.Size = new Size(120, 19);
            lblUser.TabIndex = 0;
            lblUser.Text = "NA";
            lblUser.Theme = MetroThemeStyle.Dark;
            // 
            // lblPrevBalance
            // 
            lblPrevBalance.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblPrevBalance.ForeColor = Color.White;
            lblPrevBalance.Location = new Point(156, 84);
            lblPrevBalance.Name = "lblPrevBalance";
            lblPrevBalance.Size = new Size(120, 19);
            lblPrevBalance.TabIndex = 1;
            lblPrevBalance.Text = "0";
            lblPrevBalance.Theme = MetroThemeStyle.Dark;
            lblPrevBalance.UseCustomForeColor = true;
            lblPrevBalance.Visible = false;
            // 
            // lblCurrentBalance
            // 
            lblCurrentBalance.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblCurrentBalance.ForeColor = Color.White;
            lblCurrentBalance.Location = new Point(156, 109);
            lblCurrentBalance.Name = "lblCurrentBalance";
            lblCurrentBalance.Size = new Size(120, 19);
            lblCurrentBalance.TabIndex = 2;
            lblCurrentBalance.Text = "0";
            lblCurrentBalance.Theme = MetroThemeStyle.Dark;
            lblCurrentBalance.UseCustomForeColor = true;
            // 
            // MetroLabel1
            // 
            MetroLabel1.AutoSize = true;
            MetroLabel1.Location = new Point(11, 109);
            MetroLabel1.Name = "MetroLabel1";
            MetroLabel1.Size = new Size(147, 19);
            MetroLabel1.TabIndex = 3;
            MetroLabel1.Text = "Current total balance   :";
            MetroLabel1.Theme = MetroThemeStyle.Dark;
            // 
            // MetroLabel2
            // 
            MetroLabel2.AutoSize = true;
            MetroLabel2.Location = new Point(11, 84);
            MetroLabel2.Name = "MetroLabel2";
            MetroLabel2.Size = new Size(147, 19);
            MetroLabel2.TabIndex = 4;
            MetroLabel2.Text = "Previous Acc balance   :";
            MetroLabel2.Theme = MetroThemeStyle.Dark;
            MetroLabel2.Visible = false;
            // 
            // MetroLabel3
            // 
            MetroLabel3.AutoSize = true;
            MetroLabel3.Location = new Point(11, 60);
            MetroLabel3.Name = "MetroLabel3";
            MetroLabel3.Size = new Size(146, 19);
            MetroLabel3.TabIndex = 5;
            MetroLabel3.Text = "User                           :";
            MetroLabel3.Theme = MetroThemeStyle.Dark;
            // 
            // MetroLabel4
            // 
            MetroLabel4.AutoSize = true;
            MetroLabel4.Location = new Point(10, 275);
            MetroLabel4.Name = "MetroLabel4";
            MetroLabel4.Size = new Size(148, 19);
            MetroLabel4.TabIndex = 7;
            MetroLabel4.Text = "Buy Power  maximum  :";
            MetroLabel4.Theme = MetroThemeStyle.Dark;
            MetroLabel4.Visible = false;
            // 
            // lblBuyPowerMax
            // 
            lblBuyPowerMax.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblBuyPowerMax.ForeColor = Color.White;
            lblBuyPowerMax.Location = new Point(155, 275);
            lblBuyPowerMax.Name = "lblBuyPowerMax";
            lblBuyPowerMax.Size = new Size(121, 19);
            lblBuyPowerMax.TabIndex = 6;
            lblBuyPowerMax.Text = "0";
            lblBuyPowerMax.Theme = MetroThemeStyle.Dark;
            lblBuyPowerMax.UseCustomForeColor = true;
            lblBuyPowerMax.Visible = false;
            // 
            // MetroLabel6
            // 
            MetroLabel6.AutoSize = true;
            MetroLabel6.Location = new Point(11, 304);
            MetroLabel6.Name = "MetroLabel6";
            MetroLabel6.Size = new Size(146, 19);
            MetroLabel6.TabIndex = 9;
            MetroLabel6.Text = "Buy Power balance      :";
            MetroLabel6.Theme = MetroThemeStyle.Dark;
            MetroLabel6.Visible = false;
            // 
            // lblBuyPowerBalance
            // 
            lblBuyPowerBalance.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblBuyPowerBalance.ForeColor = Color.White;
            lblBuyPowerBalance.Location = new Point(156, 304);
            lblBuyPowerBalance.Name = "lblBuyPowerBalance";
            lblBuyPowerBalance.Size = new Size(121, 19);
            lblBuyPowerBalance.TabIndex = 8;
            lblBuyPowerBalance.Text = "0";
            lblBuyPowerBalance.Theme = MetroThemeStyle.Dark;
            lblBuyPowerBalance.UseCustomForeColor = true;
            lblBuyPowerBalance.Visible = false;
            // 
            // MetroLabel5
            // 
            MetroLabel5.AutoSize = true;
            MetroLabel5.Location = new Point(11, 194);
            MetroLabel5.Name = "MetroLabel5";
            MetroLabel5.Size = new Size(146, 19);
            MetroLabel5.TabIndex = 13;
            MetroLabel5.Text = "Max account shares     :";
            MetroLabel5.Theme = MetroThemeStyle.Dark;
            // 
            // lblMaxAccShrs
            // 
            lblMaxAccShrs.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblMaxAccShrs.ForeColor = Color.White;
            lblMaxAccShrs.Location = new Point(156, 194);
            lblMaxAccShrs.Name = "lblMaxAccShrs";
            lblMaxAccShrs.Size = new Size(121, 19);
            lblMaxAccShrs.TabIndex = 12;
            lblMaxAccShrs.Text = "0";
            lblMaxAccShrs.Theme = MetroThemeStyle.Dark;
            lblMaxAccShrs.UseCustomForeColor = true;
            // 
            // MetroLabel8
            // 
            MetroLabel8.AutoSize = true;
            MetroLabel8.Location = new Point(11, 166);
            MetroLabel8.Name = "MetroLabel8";
            MetroLabel8.Size = new Size(147, 19);
            MetroLabel8.TabIndex = 11;
            MetroLabel8.Text = "Max position shares     :";
            MetroLabel8.Theme = MetroThemeStyle.Dark;
            // 
            // lblMaxPosShrs
            // 
            lblMaxPosShrs.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblMaxPosShrs.ForeColor = Color.White;
            lblMaxPosShrs.Location = new Point(156, 166);
            lblMaxPosShrs.Name = "lblMaxPosShrs";
            lblMaxPosShrs.Size = new Size(121, 19);
            lblMaxPosShrs.TabIndex = 10;
            lblMaxPosShrs.Text = "0";
            lblMaxPosShrs.Theme = MetroThemeStyle.Dark;
            lblMaxPosShrs.UseCustomForeColor = true;
            // 
            // MetroLabel10
            // 
            MetroLabel10.AutoSize = true;
            MetroLabel10.Location = new Point(11, 138);
            MetroLabel10.Name = "MetroLabel10";
            MetroLabel10.Size = new Size(146, 19);
            MetroLabel10.TabIndex = 15;
            MetroLabel10.Text = "Max order shares        :";
            MetroLabel10.Theme = MetroThemeStyle.Dark;
            // 
            // lblMaxOrdShrs
            // 
            lblMaxOrdShrs.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblMaxOrdShrs.ForeColor = Color.White;
            lblMaxOrdShrs.Location = new Point(156, 138);
            lblMaxOrdShrs.Name = "lblMaxOrdShrs";
            lblMaxOrdShrs.Size = new Size(121, 19);
            lblMaxOrdShrs.TabIndex = 14;
            lblMaxOrdShrs.Text = "0";
            lblMaxOrdShrs.Theme = MetroThemeStyle.Dark;
            lblMaxOrdShrs.UseCustomForeColor = true;
            // 
            // MetroLabel7
            // 
            MetroLabel7.AutoSize = true;
            MetroLabel7.Location = new Point(11, 221);
            MetroLabel7.Name = "MetroLabel7";
            MetroLabel7.Size = new Size(145, 19);
            MetroLabel7.TabIndex = 17;
            MetroLabel7.Text = "Max Loss                    :";
            MetroLabel7.Theme = MetroThemeStyle.Dark;
            // 
            // lblMaxLoss
            // 
            lblMaxLoss.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblMaxLoss.ForeColor = Color.White;
            lblMaxLoss.Location = new Point(156, 221);
            lblMaxLoss.Name = "lblMaxLoss";
            lblMaxLoss.Size = new Size(121, 19);
            lblMaxLoss.TabIndex = 16;
            lblMaxLoss.Text = "0";
            lblMaxLoss.Theme = MetroThemeStyle.Dark;
            lblMaxLoss.UseCustomForeColor = true;
            // 
            // MetroLabel11
            // 
            MetroLabel11.AutoSize = true;
            MetroLabel11.Location = new Point(11, 248);
            MetroLabel11.Name = "MetroLabel11";
            MetroLabel11.Size = new Size(146, 19);
            MetroLabel11.TabIndex = 19;
            MetroLabel11.Text = "Max Loss Action          :";
            MetroLabel11.Theme = MetroThemeStyle.Dark;
            // 
            // lblMaxLossAction
            // 
            lblMaxLossAction.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblMaxLossAction.ForeColor = Color.White;
            lblMaxLossAction.Location = new Point(156, 248);
            lblMaxLossAction.Name = "lblMaxLossAction";
            lblMaxLossAction.Size = new Size(121, 19);
            lblMaxLossAction.TabIndex = 18;
            lblMaxLossAction.Text = "NA";
            lblMaxLossAction.Theme = MetroThemeStyle.Dark;
            lblMaxLossAction.UseCustomForeColor = true;
            // 
            // frmBalance
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            ClientSize = new Size(299, 349);
            Controls.Add(MetroLabel11);
            Controls.Add(lblMaxLossAction);
            Controls.Add(MetroLabel7);
            Controls.Add(lblMaxLoss);
            Controls.Add(MetroLabel10);
            Controls.Add(lblMaxOrdShrs);
            Controls.Add(MetroLabel5);
            Controls.Add(lblMaxAccShrs);
            Controls.Add(MetroLabel8);
            Controls.Add(lblMaxPosShrs);
            Controls.Add(MetroLabel6);
            Controls.Add(lblBuyPowerBalance);
            Controls.Add(MetroLabel4);
            Controls.Add(lblBuyPowerMax);
            Controls.Add(MetroLabel3);
            Controls.Add(MetroLabel2);
            Controls.Add(MetroLabel1);
            Controls.Add(lblCurrentBalance);
            Controls.Add(lblPrevBalance);
            Controls.Add(lblUser);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmBalance";
            Opacity = 0.95d;
            StartPosition = FormStartPosition.Manual;
            Text = "Balance";
            Theme = MetroFramework.MetroThemeStyle.Dark;
            ResumeLayout(false);
            PerformLayout();
        }

        internal MetroLabel lblUser;

        internal MetroLabel lblPrevBalance;

        internal MetroLabel lblCurrentBalance;

        internal MetroLabel MetroLabel1;

        internal MetroLabel MetroLabel2;

        internal MetroLabel MetroLabel3;

        internal MetroLabel MetroLabel4;

        internal MetroLabel lblBuyPowerMax;

        internal MetroLabel MetroLabel6;

        internal MetroLabel lblBuyPowerBalance;

        internal MetroLabel MetroLabel5;

        internal MetroLabel lblMaxAccShrs;

        internal MetroLabel MetroLabel8;

        internal MetroLabel lblMaxPosShrs;

        internal MetroLabel MetroLabel10;

        internal MetroLabel lblMaxOrdShrs;

        internal MetroLabel MetroLabel7;

        internal MetroLabel lblMaxLoss;

        internal MetroLabel MetroLabel11;

        internal MetroLabel lblMaxLossAction;
    }
}
