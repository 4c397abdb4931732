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
            lblUser.Location = new Point((int)156d, (int)60d);
            lblUser.Name = "lblUser";
            lblUser.Size = new Size((int)120d, (int)19d);
            lblUser.TabIndex = 0;
            lblUser.Text = "NA";
            lblUser.Theme = MetroThemeStyle.Dark;
            // 
            // lblPrevBalance
            // 
            lblPrevBalance.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblPrevBalance.ForeColor = Color.White;
            lblPrevBalance.Location = new Point((int)156d, (int)84d);
            lblPrevBalance.Name = "lblPrevBalance";
            lblPrevBalance.Size = new Size((int)120d, (int)19d);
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
            lblCurrentBalance.Location = new Point((int)156d, (int)109d);
            lblCurrentBalance.Name = "lblCurrentBalance";
            lblCurrentBalance.Size = new Size((int)120d, (int)19d);
            lblCurrentBalance.TabIndex = 2;
            lblCurrentBalance.Text = "0";
            lblCurrentBalance.Theme = MetroThemeStyle.Dark;
            lblCurrentBalance.UseCustomForeColor = true;
            // 
            // MetroLabel1
            // 
            MetroLabel1.AutoSize = true;
            MetroLabel1.Location = new Point((int)11d, (int)109d);
            MetroLabel1.Name = "MetroLabel1";
            MetroLabel1.Size = new Size((int)147d, (int)19d);
            MetroLabel1.TabIndex = 3;
            MetroLabel1.Text = "Current total balance   :";
            MetroLabel1.Theme = MetroThemeStyle.Dark;
            // 
            // MetroLabel2
            // 
            MetroLabel2.AutoSize = true;
            MetroLabel2.Location = new Point((int)11d, (int)84d);
            MetroLabel2.Name = "MetroLabel2";
            MetroLabel2.Size = new Size((int)147d, (int)19d);
            MetroLabel2.TabIndex = 4;
            MetroLabel2.Text = "Previous Acc balance   :";
            MetroLabel2.Theme = MetroThemeStyle.Dark;
            MetroLabel2.Visible = false;
            // 
            // MetroLabel3
            // 
            MetroLabel3.AutoSize = true;
            MetroLabel3.Location = new Point((int)11d, (int)60d);
            MetroLabel3.Name = "MetroLabel3";
            MetroLabel3.Size = new Size((int)146d, (int)19d);
            MetroLabel3.TabIndex = 5;
            MetroLabel3.Text = "User                           :";
            MetroLabel3.Theme = MetroThemeStyle.Dark;
            // 
            // MetroLabel4
            // 
            MetroLabel4.AutoSize = true;
            MetroLabel4.Location = new Point((int)10d, (int)275d);
            MetroLabel4.Name = "MetroLabel4";
            MetroLabel4.Size = new Size((int)148d, (int)19d);
            MetroLabel4.TabIndex = 7;
            MetroLabel4.Text = "Buy Power  maximum  :";
            MetroLabel4.Theme = MetroThemeStyle.Dark;
            MetroLabel4.Visible = false;
            // 
            // lblBuyPowerMax
            // 
            lblBuyPowerMax.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblBuyPowerMax.ForeColor = Color.White;
            lblBuyPowerMax.Location = new Point((int)155d, (int)275d);
            lblBuyPowerMax.Name = "lblBuyPowerMax";
            lblBuyPowerMax.Size = new Size((int)121d, (int)19d);
            lblBuyPowerMax.TabIndex = 6;
            lblBuyPowerMax.Text = "0";
            lblBuyPowerMax.Theme = MetroThemeStyle.Dark;
            lblBuyPowerMax.UseCustomForeColor = true;
            lblBuyPowerMax.Visible = false;
            // 
            // MetroLabel6
            // 
            MetroLabel6.AutoSize = true;
            MetroLabel6.Location = new Point((int)11d, (int)304d);
            MetroLabel6.Name = "MetroLabel6";
            MetroLabel6.Size = new Size((int)146d, (int)19d);
            MetroLabel6.TabIndex = 9;
            MetroLabel6.Text = "Buy Power balance      :";
            MetroLabel6.Theme = MetroThemeStyle.Dark;
            MetroLabel6.Visible = false;
            // 
            // lblBuyPowerBalance
            // 
            lblBuyPowerBalance.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblBuyPowerBalance.ForeColor = Color.White;
            lblBuyPowerBalance.Location = new Point((int)156d, (int)304d);
            lblBuyPowerBalance.Name = "lblBuyPowerBalance";
            lblBuyPowerBalance.Size = new Size((int)121d, (int)19d);
            lblBuyPowerBalance.TabIndex = 8;
            lblBuyPowerBalance.Text = "0";
            lblBuyPowerBalance.Theme = MetroThemeStyle.Dark;
            lblBuyPowerBalance.UseCustomForeColor = true;
            lblBuyPowerBalance.Visible = false;
            // 
            // MetroLabel5
            // 
            MetroLabel5.AutoSize = true;
            MetroLabel5.Location = new Point((int)11d, (int)194d);
            MetroLabel5.Name = "MetroLabel5";
            MetroLabel5.Size = new Size((int)146d, (int)19d);
            MetroLabel5.TabIndex = 13;
            MetroLabel5.Text = "Max account shares     :";
            MetroLabel5.Theme = MetroThemeStyle.Dark;
            // 
            // lblMaxAccShrs
            // 
            lblMaxAccShrs.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblMaxAccShrs.ForeColor = Color.White;
            lblMaxAccShrs.Location = new Point((int)156d, (int)194d);
            lblMaxAccShrs.Name = "lblMaxAccShrs";
            lblMaxAccShrs.Size = new Size((int)121d, (int)19d);
            lblMaxAccShrs.TabIndex = 12;
            lblMaxAccShrs.Text = "0";
            lblMaxAccShrs.Theme = MetroThemeStyle.Dark;
            lblMaxAccShrs.UseCustomForeColor = true;
            // 
            // MetroLabel8
            // 
            MetroLabel8.AutoSize = true;
            MetroLabel8.Location = new Point((int)11d, (int)166d);
            MetroLabel8.Name = "MetroLabel8";
            MetroLabel8.Size = new Size((int)147d, (int)19d);
            MetroLabel8.TabIndex = 11;
            MetroLabel8.Text = "Max position shares     :";
            MetroLabel8.Theme = MetroThemeStyle.Dark;
            // 
            // lblMaxPosShrs
            // 
            lblMaxPosShrs.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblMaxPosShrs.ForeColor = Color.White;
            lblMaxPosShrs.Location = new Point((int)156d, (int)166d);
            lblMaxPosShrs.Name = "lblMaxPosShrs";
            lblMaxPosShrs.Size = new Size((int)121d, (int)19d);
            lblMaxPosShrs.TabIndex = 10;
            lblMaxPosShrs.Text = "0";
            lblMaxPosShrs.Theme = MetroThemeStyle.Dark;
            lblMaxPosShrs.UseCustomForeColor = true;
            // 
            // MetroLabel10
            // 
            MetroLabel10.AutoSize = true;
            MetroLabel10.Location = new Point((int)11d, (int)138d);
            MetroLabel10.Name = "MetroLabel10";
            MetroLabel10.Size = new Size((int)146d, (int)19d);
            MetroLabel10.TabIndex = 15;
            MetroLabel10.Text = "Max order shares        :";
            MetroLabel10.Theme = MetroThemeStyle.Dark;
            // 
            // lblMaxOrdShrs
            // 
            lblMaxOrdShrs.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblMaxOrdShrs.ForeColor = Color.White;
            lblMaxOrdShrs.Location = new Point((int)156d, (int)138d);
            lblMaxOrdShrs.Name = "lblMaxOrdShrs";
            lblMaxOrdShrs.Size = new Size((int)121d, (int)19d);
            lblMaxOrdShrs.TabIndex = 14;
            lblMaxOrdShrs.Text = "0";
            lblMaxOrdShrs.Theme = MetroThemeStyle.Dark;
            lblMaxOrdShrs.UseCustomForeColor = true;
            // 
            // MetroLabel7
            // 
            MetroLabel7.AutoSize = true;
            MetroLabel7.Location = new Point((int)11d, (int)221d);
            MetroLabel7.Name = "MetroLabel7";
            MetroLabel7.Size = new Size((int)145d, (int)19d);
            MetroLabel7.TabIndex = 17;
            MetroLabel7.Text = "Max Loss                    :";
            MetroLabel7.Theme = MetroThemeStyle.Dark;
            // 
            // lblMaxLoss
            // 
            lblMaxLoss.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblMaxLoss.ForeColor = Color.White;
            lblMaxLoss.Location = new Point((int)156d, (int)221d);
            lblMaxLoss.Name = "lblMaxLoss";
            lblMaxLoss.Size = new Size((int)121d, (int)19d);
            lblMaxLoss.TabIndex = 16;
            lblMaxLoss.Text = "0";
            lblMaxLoss.Theme = MetroThemeStyle.Dark;
            lblMaxLoss.UseCustomForeColor = true;
            // 
            // MetroLabel11
            // 
            MetroLabel11.AutoSize = true;
            MetroLabel11.Location = new Point((int)11d, (int)248d);
            MetroLabel11.Name = "MetroLabel11";
            MetroLabel11.Size = new Size((int)146d, (int)19d);
            MetroLabel11.TabIndex = 19;
            MetroLabel11.Text = "Max Loss Action          :";
            MetroLabel11.Theme = MetroThemeStyle.Dark;
            // 
            // lblMaxLossAction
            // 
            lblMaxLossAction.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblMaxLossAction.ForeColor = Color.White;
            lblMaxLossAction.Location = new Point((int)156d, (int)248d);
            lblMaxLossAction.Name = "lblMaxLossAction";
            lblMaxLossAction.Size = new Size((int)121d, (int)19d);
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
            ClientSize = new Size((int)299d, (int)349d);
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
