using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace RT
{
    [DesignerGenerated()]
    public class frmBascketHelp : MetroForm
    {
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("MetroLabel1")]
        private MetroFramework.Controls.MetroLabel _MetroLabel1;

        [AccessedThroughProperty("MetroLabel2")]
        private MetroFramework.Controls.MetroLabel _MetroLabel2;

        [AccessedThroughProperty("PictureBox1")]
        private System.Windows.Forms.PictureBox _PictureBox1;

        [AccessedThroughProperty("PictureBox2")]
        private System.Windows.Forms.PictureBox _PictureBox2;

        [AccessedThroughProperty("MetroLabel3")]
        private MetroFramework.Controls.MetroLabel _MetroLabel3;

        [AccessedThroughProperty("MetroLabel4")]
        private MetroFramework.Controls.MetroLabel _MetroLabel4;

        public frmBascketHelp()
        {
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBascketHelp));
            this.MetroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.MetroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.MetroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.MetroLabel4 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox2).BeginInit();
            this.SuspendLayout();
            // 
            // MetroLabel1
            // 
            this.MetroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.MetroLabel1.ForeColor = Color.ForestGreen;
            this.MetroLabel1.Location = new Point(20, 60);
            this.MetroLabel1.Name = "MetroLabel1";
            this.MetroLabel1.Size = new Size(356, 292);
            this.MetroLabel1.TabIndex = 98;
            this.MetroLabel1.Text = resources.GetString("MetroLabel1.Text");
            this.MetroLabel1.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.MetroLabel1.UseCustomForeColor = true;
            // 
            // MetroLabel2
            // 
            this.MetroLabel2.AutoSize = true;
            this.MetroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.MetroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.MetroLabel2.Location = new Point(393, 35);
            this.MetroLabel2.Name = "MetroLabel2";
            this.MetroLabel2.Size = new Size(153, 25);
            this.MetroLabel2.TabIndex = 99;
            this.MetroLabel2.Text = "Paste from Excel";
            this.MetroLabel2.Theme = MetroFramework.MetroThemeStyle.Dark;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = (Image)resources.GetObject("PictureBox1.Image");
            this.PictureBox1.Location = new Point(397, 86);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new Size(207, 74);
            this.PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 100;
            this.PictureBox1.TabStop = false;
            // 
            // PictureBox2
            // 
            this.PictureBox2.Image = (Image)resources.GetObject("PictureBox2.Image");
            this.PictureBox2.Location = new Point(397, 187);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new Size(207, 74);
            this.PictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.PictureBox2.TabIndex = 101;
            this.PictureBox2.TabStop = false;
            // 
            // MetroLabel3
            // 
            this.MetroLabel3.AutoSize = true;
            this.MetroLabel3.FontSize = MetroFramework.MetroLabelSize.Small;
            this.MetroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.MetroLabel3.Location = new Point(397, 68);
            this.MetroLabel3.Name = "MetroLabel3";
            this.MetroLabel3.Size = new Size(68, 15);
            this.MetroLabel3.TabIndex = 102;
            this.MetroLabel3.Text = "MKT orders";
            this.MetroLabel3.Theme = MetroFramework.MetroThemeStyle.Dark;
            // 
            // MetroLabel4
            // 
            this.MetroLabel4.AutoSize = true;
            this.MetroLabel4.FontSize = MetroFramework.MetroLabelSize.Small;
            this.MetroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.MetroLabel4.Location = new Point(397, 169);
            this.MetroLabel4.Name = "MetroLabel4";
            this.MetroLabel4.Size = new Size(73, 15);
            this.MetroLabel4.TabIndex = 103;
            this.MetroLabel4.Text = "LIMIT orders";
            this.MetroLabel4.Theme = MetroFramework.MetroThemeStyle.Dark;
            // 
            // frmBascketHelp
            // 
            this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(631, 362);
            this.Controls.Add(this.MetroLabel4);
            this.Controls.Add(this.MetroLabel3);
            this.Controls.Add(this.PictureBox2);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.MetroLabel2);
            this.Controls.Add(this.MetroLabel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBascketHelp";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.ShowIcon = false;
            this.Text = "Bascket Help";
            this.Theme = MetroFramework.MetroThemeStyle.Dark;
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual MetroFramework.Controls.MetroLabel MetroLabel1
        {
            get { return _MetroLabel1; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MetroLabel1 = value; }
        }

        internal virtual MetroFramework.Controls.MetroLabel MetroLabel2
        {
            get { return _MetroLabel2; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MetroLabel2 = value; }
        }

        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            get { return _PictureBox1; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _PictureBox1 = value; }
        }

        internal virtual System.Windows.Forms.PictureBox PictureBox2
        {
            get { return _PictureBox2; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _PictureBox2 = value; }
        }

        internal virtual MetroFramework.Controls.MetroLabel MetroLabel3
        {
            get { return _MetroLabel3; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MetroLabel3 = value; }
        }

        internal virtual MetroFramework.Controls.MetroLabel MetroLabel4
        {
            get { return _MetroLabel4; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MetroLabel4 = value; }
        }
    }
}
