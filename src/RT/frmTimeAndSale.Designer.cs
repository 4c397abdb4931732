using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MetroFramework.Controls;
using Microsoft.VisualBasic.CompilerServices;

namespace RT
{
    [DesignerGenerated()]
    public partial class frmTimeAndSale : MetroFramework.Forms.MetroForm {

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("dgvQbid")]
        private MetroFramework.Controls.MetroGrid _dgvQbid;
        [AccessedThroughProperty("dgvQask")]
        private MetroFramework.Controls.MetroGrid _dgvQask;
        [AccessedThroughProperty("dgvQlast")]
        private MetroFramework.Controls.MetroGrid _dgvQlast;
        [AccessedThroughProperty("btSubscribeQouteTest")]
        private MetroFramework.Controls.MetroButton _btSubscribeQouteTest;
        [AccessedThroughProperty("tbSymbol2")]
        private MetroFramework.Controls.MetroTextBox _tbSymbol2;
        [AccessedThroughProperty("btSubscribe2")]
        private MetroFramework.Controls.MetroButton _btSubscribe2;
        [AccessedThroughProperty("btTestShadows")]
        private MetroFramework.Controls.MetroButton _btTestShadows;
        [AccessedThroughProperty("ToolStripStatusLabel1")]
        private MetroFramework.Controls.MetroLabel _ToolStripStatusLabel1;
        [AccessedThroughProperty("chkLinkToRt")]
        private MetroFramework.Controls.MetroCheckBox _chkLinkToRt;
        [AccessedThroughProperty("dgv2Qlast")]
        private MetroFramework.Controls.MetroGrid _dgv2Qlast;
        [AccessedThroughProperty("dgv2Qask")]
        private MetroFramework.Controls.MetroGrid _dgv2Qask;
        [AccessedThroughProperty("dgv2Qbid")]
        private MetroFramework.Controls.MetroGrid _dgv2Qbid;
        [AccessedThroughProperty("lblCrntSym")]
        private MetroFramework.Controls.MetroLabel _lblCrntSym;
        [AccessedThroughProperty("lblCrntSym2")]
        private MetroFramework.Controls.MetroLabel _lblCrntSym2;
        [AccessedThroughProperty("cboFilterPrintByQty")]
        private MetroFramework.Controls.MetroComboBox _cboFilterPrintByQty;

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if ((disposing && (this.components != null))) {
                    this.components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }
        
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTimeAndSale));
            this.dgvQbid = new MetroFramework.Controls.MetroGrid();
            this.dgvQask = new MetroFramework.Controls.MetroGrid();
            this.dgvQlast = new MetroFramework.Controls.MetroGrid();
            this.btSubscribeQouteTest = new MetroFramework.Controls.MetroButton();
            this.tbSymbol2 = new MetroFramework.Controls.MetroTextBox();
            this.btSubscribe2 = new MetroFramework.Controls.MetroButton();
            this.btTestShadows = new MetroFramework.Controls.MetroButton();
            this.ToolStripStatusLabel1 = new MetroFramework.Controls.MetroLabel();
            this.chkLinkToRt = new MetroFramework.Controls.MetroCheckBox();
            this.dgv2Qlast = new MetroFramework.Controls.MetroGrid();
            this.dgv2Qask = new MetroFramework.Controls.MetroGrid();
            this.dgv2Qbid = new MetroFramework.Controls.MetroGrid();
            this.lblCrntSym = new MetroFramework.Controls.MetroLabel();
            this.lblCrntSym2 = new MetroFramework.Controls.MetroLabel();
            this.cboFilterPrintByQty = new MetroFramework.Controls.MetroComboBox();
            ((System.ComponentModel.ISupportInitialize)this.dgvQbid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dgvQask).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dgvQlast).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dgv2Qlast).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dgv2Qask).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dgv2Qbid).BeginInit();
            this.SuspendLayout();

            // 
            // dgvQbid
            // 
            this.dgvQbid.AllowUserToAddRows = false;
            this.dgvQbid.AllowUserToDeleteRows = false;
            this.dgvQbid.AllowUserToResizeRows = false;
            this.dgvQbid.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.dgvQbid.BackgroundColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.dgvQbid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvQbid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvQbid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvQbid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvQbid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvQbid.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvQbid.EnableHeadersVisualStyles = false;
            this.dgvQbid.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvQbid.GridColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.dgvQbid.Location = new System.Drawing.Point(9, 63);
            this.dgvQbid.Name = "dgvQbid";
            this.dgvQbid.ReadOnly = true;
            this.dgvQbid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvQbid.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvQbid.RowHeadersWidthSizeMode =
                System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvQbid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvQbid.Size = new System.Drawing.Size(260, 278);
            this.dgvQbid.TabIndex = 0;
            this.dgvQbid.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.dgvQbid.UseCustomBackColor = true;
            this.dgvQbid.UseCustomForeColor = true;
            this.dgvQbid.UseStyleColors = true;

            // 
            // dgvQask
            // 
            this.dgvQask.AllowUserToAddRows = false;
            this.dgvQask.AllowUserToDeleteRows = false;
            this.dgvQask.AllowUserToResizeRows = false;
            this.dgvQask.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom |
                                   System.Windows.Forms.AnchorStyles.Left);
            this.dgvQask.BackgroundColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.dgvQask.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvQask.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvQask.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvQask.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvQask.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvQask.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgvQask.EnableHeadersVisualStyles = false;
            this.dgvQask.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvQask.GridColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.dgvQask.Location = new System.Drawing.Point(271, 63);
            this.dgvQask.Name = "dgvQask";
            this.dgvQask.ReadOnly = true;
            this.dgvQask.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvQask.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvQask.RowHeadersWidthSizeMode =
                System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvQask.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvQask.Size = new System.Drawing.Size(260, 278);
            this.dgvQask.TabIndex = 1;
            this.dgvQask.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.dgvQask.UseCustomBackColor = true;
            this.dgvQask.UseCustomForeColor = true;
            this.dgvQask.UseStyleColors = true;

            // 
            // dgvQlast
            // 
            this.dgvQlast.AllowUserToAddRows = false;
            this.dgvQlast.AllowUserToDeleteRows = false;
            this.dgvQlast.AllowUserToResizeRows = false;
            this.dgvQlast.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom |
                                    System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dgvQlast.BackgroundColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.dgvQlast.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvQlast.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvQlast.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvQlast.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvQlast.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvQlast.DefaultCellStyle = dataGridViewCellStyle18;
            this.dgvQlast.EnableHeadersVisualStyles = false;
            this.dgvQlast.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvQlast.GridColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.dgvQlast.Location = new System.Drawing.Point(534, 63);
            this.dgvQlast.Name = "dgvQlast";
            this.dgvQlast.ReadOnly = true;
            this.dgvQlast.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvQlast.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvQlast.RowHeadersWidthSizeMode =
                System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvQlast.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvQlast.Size = new System.Drawing.Size(256, 278);
            this.dgvQlast.TabIndex = 2;
            this.dgvQlast.Theme = MetroFramework.MetroThemeStyle.Dark;

            // 
            // btSubscribeQouteTest
            // 
            this.btSubscribeQouteTest.Location = new System.Drawing.Point(316, 15);
            this.btSubscribeQouteTest.Name = "btSubscribeQouteTest";
            this.btSubscribeQouteTest.Size = new System.Drawing.Size(75, 23);
            this.btSubscribeQouteTest.TabIndex = 3;
            this.btSubscribeQouteTest.Text = "QQQ";
            this.btSubscribeQouteTest.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.btSubscribeQouteTest.UseSelectable = true;
            this.btSubscribeQouteTest.Visible = false;

            // 
            // tbSymbol2
            // 
            // 
            // 
            // 
            this.tbSymbol2.CustomButton.Image = null;
            this.tbSymbol2.CustomButton.Location = new System.Drawing.Point(41, 1);
            this.tbSymbol2.CustomButton.Name = "";
            this.tbSymbol2.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.tbSymbol2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.tbSymbol2.CustomButton.TabIndex = 1;
            this.tbSymbol2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tbSymbol2.CustomButton.UseSelectable = true;
            this.tbSymbol2.CustomButton.Visible = false;
            this.tbSymbol2.Lines = new string[] {};
            this.tbSymbol2.Location = new System.Drawing.Point(727, 28);
            this.tbSymbol2.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.tbSymbol2.MaxLength = 32767;
            this.tbSymbol2.Name = "tbSymbol2";
            this.tbSymbol2.PasswordChar = '\0';
            this.tbSymbol2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbSymbol2.SelectedText = "";
            this.tbSymbol2.SelectionLength = 0;
            this.tbSymbol2.SelectionStart = 0;
            this.tbSymbol2.ShortcutsEnabled = true;
            this.tbSymbol2.Size = new System.Drawing.Size(63, 23);
            this.tbSymbol2.TabIndex = 6;
            this.tbSymbol2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbSymbol2.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tbSymbol2.UseSelectable = true;
            this.tbSymbol2.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.tbSymbol2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);

            // 
            // btSubscribe2
            // 
            this.btSubscribe2.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btSubscribe2.Location = new System.Drawing.Point(635, 28);
            this.btSubscribe2.Name = "btSubscribe2";
            this.btSubscribe2.Size = new System.Drawing.Size(87, 23);
            this.btSubscribe2.TabIndex = 5;
            this.btSubscribe2.Text = "Add to stock II";
            this.btSubscribe2.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.btSubscribe2.UseSelectable = true;
            // 
            // btTestShadows
            // 
            this.btTestShadows.Location = new System.Drawing.Point(316, 28);
            this.btTestShadows.Name = "btTestShadows";
            this.btTestShadows.Size = new System.Drawing.Size(75, 23);
            this.btTestShadows.TabIndex = 8;
            this.btTestShadows.Text = "TestShadows";
            this.btTestShadows.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.btTestShadows.UseSelectable = true;
            this.btTestShadows.Visible = false;
            // 
            // ToolStripStatusLabel1
            // 
            this.ToolStripStatusLabel1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.ToolStripStatusLabel1.AutoSize = true;
            this.ToolStripStatusLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.ToolStripStatusLabel1.Location = new System.Drawing.Point(9, 624);
            this.ToolStripStatusLabel1.Name = "ToolStripStatusLabel1";
            this.ToolStripStatusLabel1.Size = new System.Drawing.Size(67, 19);
            this.ToolStripStatusLabel1.TabIndex = 9;
            this.ToolStripStatusLabel1.Text = "Loading...";
            this.ToolStripStatusLabel1.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.ToolStripStatusLabel1.UseCustomForeColor = true;
            // 
            // chkLinkToRt
            // 
            this.chkLinkToRt.AutoSize = true;
            this.chkLinkToRt.Checked = true;
            this.chkLinkToRt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLinkToRt.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.chkLinkToRt.Location = new System.Drawing.Point(397, 26);
            this.chkLinkToRt.Name = "chkLinkToRt";
            this.chkLinkToRt.Size = new System.Drawing.Size(105, 25);
            this.chkLinkToRt.TabIndex = 10;
            this.chkLinkToRt.Text = "Link to RT";
            this.chkLinkToRt.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.chkLinkToRt.UseSelectable = true;
            // 
            // dgv2Qlast
            // 
            this.dgv2Qlast.AllowUserToAddRows = false;
            this.dgv2Qlast.AllowUserToDeleteRows = false;
            this.dgv2Qlast.AllowUserToResizeRows = false;
            this.dgv2Qlast.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dgv2Qlast.BackgroundColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.dgv2Qlast.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv2Qlast.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv2Qlast.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgv2Qlast.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv2Qlast.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgv2Qlast.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv2Qlast.EnableHeadersVisualStyles = false;
            this.dgv2Qlast.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv2Qlast.GridColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.dgv2Qlast.Location = new System.Drawing.Point(534, 343);
            this.dgv2Qlast.Name = "dgv2Qlast";
            this.dgv2Qlast.ReadOnly = true;
            this.dgv2Qlast.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgv2Qlast.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv2Qlast.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv2Qlast.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv2Qlast.Size = new System.Drawing.Size(256, 278);
            this.dgv2Qlast.TabIndex = 13;
            this.dgv2Qlast.Theme = MetroFramework.MetroThemeStyle.Dark;
            // 
            // dgv2Qask
            // 
            this.dgv2Qask.AllowUserToAddRows = false;
            this.dgv2Qask.AllowUserToDeleteRows = false;
            this.dgv2Qask.AllowUserToResizeRows = false;
            this.dgv2Qask.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.dgv2Qask.BackgroundColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.dgv2Qask.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv2Qask.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv2Qask.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgv2Qask.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv2Qask.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.False;
            this.dgv2Qask.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgv2Qask.EnableHeadersVisualStyles = false;
            this.dgv2Qask.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv2Qask.GridColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.dgv2Qask.Location = new System.Drawing.Point(271, 343);
            this.dgv2Qask.Name = "dgv2Qask";
            this.dgv2Qask.ReadOnly = true;
            this.dgv2Qask.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle15.WrapMode = DataGridViewTriState.True;
            this.dgv2Qask.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgv2Qask.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv2Qask.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv2Qask.Size = new System.Drawing.Size(260, 278);
            this.dgv2Qask.TabIndex = 12;
            this.dgv2Qask.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.dgv2Qask.UseCustomBackColor = true;
            this.dgv2Qask.UseCustomForeColor = true;
            this.dgv2Qask.UseStyleColors = true;
            // 
            // dgv2Qbid
            // 
            this.dgv2Qbid.AllowUserToAddRows = false;
            this.dgv2Qbid.AllowUserToDeleteRows = false;
            this.dgv2Qbid.AllowUserToResizeRows = false;
            this.dgv2Qbid.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.dgv2Qbid.BackgroundColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.dgv2Qbid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv2Qbid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv2Qbid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle16.WrapMode = DataGridViewTriState.True;
            this.dgv2Qbid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dgv2Qbid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            this.dgv2Qbid.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgv2Qbid.EnableHeadersVisualStyles = false;
            this.dgv2Qbid.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv2Qbid.GridColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.dgv2Qbid.Location = new System.Drawing.Point(9, 343);
            this.dgv2Qbid.Name = "dgv2Qbid";
            this.dgv2Qbid.ReadOnly = true;
            this.dgv2Qbid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            this.dgv2Qbid.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgv2Qbid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv2Qbid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv2Qbid.Size = new System.Drawing.Size(260, 278);
            this.dgv2Qbid.TabIndex = 11;
            this.dgv2Qbid.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.dgv2Qbid.UseCustomBackColor = true;
            this.dgv2Qbid.UseCustomForeColor = true;
            this.dgv2Qbid.UseStyleColors = true;
            // 
            // lblCrntSym
            // 
            this.lblCrntSym.AutoSize = true;
            this.lblCrntSym.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblCrntSym.ForeColor = System.Drawing.Color.Orange;
            this.lblCrntSym.Location = new System.Drawing.Point(271, 13);
            this.lblCrntSym.Name = "lblCrntSym";
            this.lblCrntSym.Size = new System.Drawing.Size(30, 19);
            this.lblCrntSym.TabIndex = 14;
            this.lblCrntSym.Text = "NA";
            this.lblCrntSym.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCrntSym.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.lblCrntSym.UseCustomForeColor = true;
            // 
            // lblCrntSym2
            // 
            this.lblCrntSym2.AutoSize = true;
            this.lblCrntSym2.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblCrntSym2.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblCrntSym2.Location = new System.Drawing.Point(271, 37);
            this.lblCrntSym2.Name = "lblCrntSym2";
            this.lblCrntSym2.Size = new System.Drawing.Size(30, 19);
            this.lblCrntSym2.TabIndex = 15;
            this.lblCrntSym2.Text = "NA";
            this.lblCrntSym2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCrntSym2.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.lblCrntSym2.UseCustomForeColor = true;

            // 
            // cboFilterPrintByQty
            // 
            this.cboFilterPrintByQty.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.cboFilterPrintByQty.FontWeight = MetroFramework.MetroComboBoxWeight.Light;
            this.cboFilterPrintByQty.FormattingEnabled = true;
            this.cboFilterPrintByQty.ItemHeight = 23;
            this.cboFilterPrintByQty.Location = new System.Drawing.Point(508, 22);
            this.cboFilterPrintByQty.Name = "cboFilterPrintByQty";
            this.cboFilterPrintByQty.Size = new System.Drawing.Size(121, 29);
            this.cboFilterPrintByQty.TabIndex = 16;
            this.cboFilterPrintByQty.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.cboFilterPrintByQty.UseSelectable = true;

            // 
            // frmTimeAndSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 644);
            this.Controls.Add(this.cboFilterPrintByQty);
            this.Controls.Add(this.lblCrntSym2);
            this.Controls.Add(this.lblCrntSym);
            this.Controls.Add(this.dgv2Qlast);
            this.Controls.Add(this.dgv2Qask);
            this.Controls.Add(this.dgv2Qbid);
            this.Controls.Add(this.chkLinkToRt);
            this.Controls.Add(this.ToolStripStatusLabel1);
            this.Controls.Add(this.btTestShadows);
            this.Controls.Add(this.tbSymbol2);
            this.Controls.Add(this.btSubscribe2);
            this.Controls.Add(this.btSubscribeQouteTest);
            this.Controls.Add(this.dgvQlast);
            this.Controls.Add(this.dgvQask);
            this.Controls.Add(this.dgvQbid);
            this.Icon = (System.Drawing.Icon) (resources.GetObject("$this.Icon"));
            this.MinimumSize = new System.Drawing.Size(175, 45);
            this.Name = "frmTimeAndSale";
            this.Text = "NBBO";
            this.Theme = MetroFramework.MetroThemeStyle.Dark;
            ((System.ComponentModel.ISupportInitialize) this.dgvQbid).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.dgvQask).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.dgvQlast).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.dgv2Qlast).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.dgv2Qask).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.dgv2Qbid).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        internal virtual MetroFramework.Controls.MetroGrid dgvQbid {
            get {
                return this._dgvQbid;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                System.Windows.Forms.DataGridViewRowsAddedEventHandler rowsAddedHandler;
                rowsAddedHandler = this.dgvQbid_RowsAdded;
                System.EventHandler selectionChangedHandler;
                selectionChangedHandler = this.dgvQbid_SelectionChanged;
                EventHandler mouseEnterHandler = this.frmTimeAndSale_MouseEnter;
                MetroGrid dgvQbid = this._dgvQbid;
                if (dgvQbid != null) {
                    dgvQbid.RowsAdded -= rowsAddedHandler;
                    dgvQbid.SelectionChanged -= selectionChangedHandler;
                    dgvQbid.MouseEnter -= mouseEnterHandler;
                }
                this._dgvQbid = value;
                dgvQbid = this._dgvQbid;
                if (dgvQbid != null) {
                    dgvQbid.RowsAdded += rowsAddedHandler;
                    dgvQbid.SelectionChanged += selectionChangedHandler;
                    dgvQbid.MouseEnter += mouseEnterHandler;
                }
            }
        }
        
        internal virtual MetroFramework.Controls.MetroGrid dgvQask {
            get {
                return this._dgvQask;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                System.Windows.Forms.DataGridViewRowsAddedEventHandler rowsAddedHandler;
                rowsAddedHandler = this.dgvQask_RowsAdded;
                System.EventHandler selectionChangedHandler;
                selectionChangedHandler = this.dgvQask_SelectionChanged;
                EventHandler mouseEnterHandler = this.frmTimeAndSale_MouseEnter;
                MetroGrid dgvQask = this._dgvQask;
                if (dgvQask != null) {
                    dgvQask.RowsAdded -= rowsAddedHandler;
                    dgvQask.SelectionChanged -= selectionChangedHandler;
                    dgvQask.MouseEnter -= mouseEnterHandler;
                }
                this._dgvQask = value;
                dgvQask = this._dgvQask;
                if (dgvQask != null) {
                    dgvQask.RowsAdded += rowsAddedHandler;
                    dgvQask.SelectionChanged += selectionChangedHandler;
                    dgvQask.MouseEnter += mouseEnterHandler;
                }
            }
        }
        
        internal virtual MetroFramework.Controls.MetroGrid dgvQlast {
            get {
                return this._dgvQlast;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler selectionChangedHandler = this.dgvQlast_SelectionChanged;
                System.Windows.Forms.DataGridViewRowsAddedEventHandler rowsAddedHandler;
                rowsAddedHandler = this.dgvQlast_RowsAdded;
                EventHandler mouseEnterHandler = this.frmTimeAndSale_MouseEnter;
                MetroGrid dgvQlast = this._dgvQlast;
                if (dgvQlast != null) {
                    dgvQlast.SelectionChanged -= selectionChangedHandler;
                    dgvQlast.RowsAdded -= rowsAddedHandler;
                    dgvQlast.MouseEnter -= mouseEnterHandler;
                }
                this._dgvQlast = value;
                dgvQlast = this._dgvQlast;
                if (dgvQlast != null) {
                    dgvQlast.SelectionChanged += selectionChangedHandler;
                    dgvQlast.RowsAdded += rowsAddedHandler;
                    dgvQlast.MouseEnter += mouseEnterHandler;
                }
            }
        }
        
        internal virtual MetroFramework.Controls.MetroButton btSubscribeQouteTest {
            get {
                return this._btSubscribeQouteTest;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler clickHandler = this.btSubscribeQouteTest_Click;
                MetroButton btSubscribeQouteTest = this._btSubscribeQouteTest;
                if (btSubscribeQouteTest != null) {
                    btSubscribeQouteTest.Click -= clickHandler;
                }
                this._btSubscribeQouteTest = value;
                btSubscribeQouteTest = this._btSubscribeQouteTest;
                if (btSubscribeQouteTest != null) {
                    btSubscribeQouteTest.Click += clickHandler;
                }
            }
        }
        
        internal virtual MetroFramework.Controls.MetroTextBox tbSymbol2 {
            get {
                return this._tbSymbol2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                System.Windows.Forms.KeyEventHandler keyDownHandler;
                keyDownHandler = this.tbSymbol2_KeyDown;
                System.Windows.Forms.KeyPressEventHandler keyPressHandler;
                keyPressHandler = this.tbSymbol2_KeyPress;
                EventHandler mouseEnterHandler = this.frmTimeAndSale_MouseEnter;
                MetroTextBox tbSymbol;
                tbSymbol = this._tbSymbol2;
                if (tbSymbol != null) {
                    tbSymbol.KeyDown -= keyDownHandler;
                    tbSymbol.KeyPress -= keyPressHandler;
                    tbSymbol.MouseEnter -= mouseEnterHandler;
                }
                this._tbSymbol2 = value;
                tbSymbol = this._tbSymbol2;
                if (tbSymbol != null) {
                    tbSymbol.KeyDown += keyDownHandler;
                    tbSymbol.KeyPress += keyPressHandler;
                    tbSymbol.MouseEnter += mouseEnterHandler;
                }
            }
        }
        
        internal virtual MetroFramework.Controls.MetroButton btSubscribe2 {
            get {
                return this._btSubscribe2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler clickHandler = this.btSubscribe2_Click;
                EventHandler mouseEnterHandler = this.frmTimeAndSale_MouseEnter;
                MetroButton btSubscribe = this._btSubscribe2;
                if (btSubscribe != null) {
                    btSubscribe.Click -= clickHandler;
                    btSubscribe.MouseEnter -= mouseEnterHandler;
                }
                this._btSubscribe2 = value;
                btSubscribe = this._btSubscribe2;
                if (btSubscribe != null) {
                    btSubscribe.Click += clickHandler;
                    btSubscribe.MouseEnter += mouseEnterHandler;
                }
            }
        }
        
        internal virtual MetroFramework.Controls.MetroButton btTestShadows {
            get {
                return this._btTestShadows;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler clickHandler = this.btTestShadows_Click;
                MetroButton button = this._btTestShadows;
                if (button != null) {
                    button.Click -= clickHandler;
                }
                this._btTestShadows = value;
                button = this._btTestShadows;
                if (button != null) {
                    button.Click += clickHandler;
                }
            }
        }
        
        internal virtual MetroFramework.Controls.MetroLabel ToolStripStatusLabel1 {
            get {
                return this._ToolStripStatusLabel1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._ToolStripStatusLabel1 = value;
            }
        }
        
        internal virtual MetroFramework.Controls.MetroCheckBox chkLinkToRt {
            get {
                return this._chkLinkToRt;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler mouseEnterHandler = this.frmTimeAndSale_MouseEnter;
                MetroCheckBox chkLinkToRt = this._chkLinkToRt;
                if (chkLinkToRt != null) {
                    chkLinkToRt.MouseEnter -= mouseEnterHandler;
                }
                this._chkLinkToRt = value;
                chkLinkToRt = this._chkLinkToRt;
                if (chkLinkToRt != null) {
                    chkLinkToRt.MouseEnter += mouseEnterHandler;
                }
            }
        }
        
        internal virtual MetroFramework.Controls.MetroGrid dgv2Qlast {
            get {
                return this._dgv2Qlast;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler selectionChangedHandler = this.dgvQlast_SelectionChanged;
                System.Windows.Forms.DataGridViewRowsAddedEventHandler rowsAddedHandler;
                rowsAddedHandler = this.dgvQlast_RowsAdded;
                EventHandler mouseEnterHandler = this.frmTimeAndSale_MouseEnter;
                MetroGrid dgv2Qlast = this._dgv2Qlast;
                if (dgv2Qlast != null) {
                    dgv2Qlast.SelectionChanged -= selectionChangedHandler;
                    dgv2Qlast.RowsAdded -= rowsAddedHandler;
                    dgv2Qlast.MouseEnter -= mouseEnterHandler;
                }
                this._dgv2Qlast = value;
                dgv2Qlast = this._dgv2Qlast;
                if (dgv2Qlast != null) {
                    dgv2Qlast.SelectionChanged += selectionChangedHandler;
                    dgv2Qlast.RowsAdded += rowsAddedHandler;
                    dgv2Qlast.MouseEnter += mouseEnterHandler;
                }
            }
        }
        
        internal virtual MetroFramework.Controls.MetroGrid dgv2Qask {
            get {
                return this._dgv2Qask;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                System.Windows.Forms.DataGridViewRowsAddedEventHandler rowsAddedHandler;
                rowsAddedHandler = this.dgvQask_RowsAdded;
                System.EventHandler selectionChangedHandler;
                selectionChangedHandler = this.dgvQask_SelectionChanged;
                EventHandler mouseEnterHandler = this.frmTimeAndSale_MouseEnter;
                MetroGrid dgv2Qask = this._dgv2Qask;
                if (dgv2Qask != null) {
                    dgv2Qask.RowsAdded -= rowsAddedHandler;
                    dgv2Qask.SelectionChanged -= selectionChangedHandler;
                    dgv2Qask.MouseEnter -= mouseEnterHandler;
                }
                this._dgv2Qask = value;
                dgv2Qask = this._dgv2Qask;
                if (dgv2Qask != null) {
                    dgv2Qask.RowsAdded += rowsAddedHandler;
                    dgv2Qask.SelectionChanged += selectionChangedHandler;
                    dgv2Qask.MouseEnter += mouseEnterHandler;
                }
            }
        }
        
        internal virtual MetroFramework.Controls.MetroGrid dgv2Qbid {
            get {
                return this._dgv2Qbid;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                System.Windows.Forms.DataGridViewRowsAddedEventHandler rowsAddedHandler;
                rowsAddedHandler = this.dgvQbid_RowsAdded;
                System.EventHandler selectionChangedHandler;
                selectionChangedHandler = this.dgvQbid_SelectionChanged;
                EventHandler mouseEnterHandler = this.frmTimeAndSale_MouseEnter;
                MetroGrid dgv2Qbid = this._dgv2Qbid;
                if (dgv2Qbid != null) {
                    dgv2Qbid.RowsAdded -= rowsAddedHandler;
                    dgv2Qbid.SelectionChanged -= selectionChangedHandler;
                    dgv2Qbid.MouseEnter -= mouseEnterHandler;
                }
                this._dgv2Qbid = value;
                dgv2Qbid = this._dgv2Qbid;
                if (dgv2Qbid != null) {
                    dgv2Qbid.RowsAdded += rowsAddedHandler;
                    dgv2Qbid.SelectionChanged += selectionChangedHandler;
                    dgv2Qbid.MouseEnter += mouseEnterHandler;
                }
            }
        }
        
        internal virtual MetroFramework.Controls.MetroLabel lblCrntSym {
            get {
                return this._lblCrntSym;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblCrntSym = value;
            }
        }
        
        internal virtual MetroFramework.Controls.MetroLabel lblCrntSym2 {
            get {
                return this._lblCrntSym2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblCrntSym2 = value;
            }
        }
        
        internal virtual MetroFramework.Controls.MetroComboBox cboFilterPrintByQty {
            get {
                return this._cboFilterPrintByQty;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler valueChangedHandler = this.cboFilterPrintByQty_SelectedValueChanged;
                MetroComboBox cboFilterPrintByQty = this._cboFilterPrintByQty;
                if (cboFilterPrintByQty != null) {
                    cboFilterPrintByQty.SelectedValueChanged -= valueChangedHandler;
                }
                this._cboFilterPrintByQty = value;
                cboFilterPrintByQty = this._cboFilterPrintByQty;
                if (cboFilterPrintByQty != null) {
                    cboFilterPrintByQty.SelectedValueChanged += valueChangedHandler;
                }
            }
        }
    }
}
