using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace RT
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmLocater : global::MetroFramework.Forms.MetroForm
	{
		[DebuggerNonUserCode()]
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

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			this.rtb_inMsg = new System.Windows.Forms.RichTextBox();
			this.dgvLocates = new System.Windows.Forms.DataGridView();
			this.btOrderLocate = new MetroFramework.Controls.MetroButton();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.tbSymbol = new MetroFramework.Controls.MetroTextBox();
			this.nud_Quantity = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)this.dgvLocates).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nud_Quantity).BeginInit();
			this.SuspendLayout();
			// 
			// rtb_inMsg
			// 
			this.rtb_inMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
			this.rtb_inMsg.BackColor = System.Drawing.Color.Black;
			this.rtb_inMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.rtb_inMsg.DetectUrls = false;
			this.rtb_inMsg.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.rtb_inMsg.ForeColor = System.Drawing.Color.Lime;
			this.rtb_inMsg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rtb_inMsg.Location = new System.Drawing.Point(401, 73);
			this.rtb_inMsg.Name = "rtb_inMsg";
			this.rtb_inMsg.ReadOnly = true;
			this.rtb_inMsg.Size = new System.Drawing.Size(394, 351);
			this.rtb_inMsg.TabIndex = 144;
			this.rtb_inMsg.Text = "";
			// 
			// dgvLocates
			// 
			this.dgvLocates.AllowUserToAddRows = false;
			this.dgvLocates.AllowUserToDeleteRows = false;
			this.dgvLocates.AllowUserToResizeRows = false;
			this.dgvLocates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.dgvLocates.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvLocates.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.dgvLocates.BackgroundColor = System.Drawing.Color.Black;
			this.dgvLocates.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvLocates.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.ControlDark;
			dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle.ForeColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvLocates.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dgvLocates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Desktop;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.LightGray;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvLocates.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvLocates.EnableHeadersVisualStyles = false;
			this.dgvLocates.GridColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dgvLocates.Location = new System.Drawing.Point(6, 73);
			this.dgvLocates.MultiSelect = false;
			this.dgvLocates.Name = "dgvLocates";
			this.dgvLocates.ReadOnly = true;
			this.dgvLocates.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvLocates.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvLocates.RowHeadersVisible = false;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Desktop;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.LightGray;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvLocates.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvLocates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvLocates.Size = new System.Drawing.Size(389, 351);
			this.dgvLocates.TabIndex = 143;
			// 
			// btOrderLocate
			// 
			this.btOrderLocate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btOrderLocate.FontSize = MetroButtonSize.Medium;
			this.btOrderLocate.ForeColor = System.Drawing.Color.SteelBlue;
			this.btOrderLocate.Location = new System.Drawing.Point(661, 42);
			this.btOrderLocate.Name = "btOrderLocate";
			this.btOrderLocate.Size = new System.Drawing.Size(132, 25);
			this.btOrderLocate.TabIndex = 142;
			this.btOrderLocate.Text = "ORDER LOCATE";
			this.btOrderLocate.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.btOrderLocate.UseCustomForeColor = true;
			this.btOrderLocate.UseSelectable = true;
			// 
			// Label1
			// 
			this.Label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Label1.AutoSize = true;
			this.Label1.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.Label1.ForeColor = System.Drawing.Color.LightGray;
			this.Label1.Location = new System.Drawing.Point(536, 27);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(27, 13);
			this.Label1.TabIndex = 141;
			this.Label1.Text = "Sym";
			// 
			// Label3
			// 
			this.Label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Label3.AutoSize = true;
			this.Label3.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.Label3.ForeColor = System.Drawing.Color.LightGray;
			this.Label3.Location = new System.Drawing.Point(588, 28);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(46, 13);
			this.Label3.TabIndex = 140;
			this.Label3.Text = "Quantity";
			// 
			// tbSymbol
			// 
			this.tbSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			// 
			// 
			// 
			this.tbSymbol.CustomButton.Image = null;
			this.tbSymbol.CustomButton.Location = new System.Drawing.Point(27, 1);
			this.tbSymbol.CustomButton.Name = "";
			this.tbSymbol.CustomButton.Size = new System.Drawing.Size(21, 21);
			this.tbSymbol.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.tbSymbol.CustomButton.TabIndex = 1;
			this.tbSymbol.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.tbSymbol.CustomButton.UseSelectable = true;
			this.tbSymbol.CustomButton.Visible = false;
			this.tbSymbol.Lines = new string[0];
			this.tbSymbol.Location = new System.Drawing.Point(536, 43);
			this.tbSymbol.MaxLength = 32767;
			this.tbSymbol.Name = "tbSymbol";
			this.tbSymbol.PasswordChar = '\0';
			this.tbSymbol.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbSymbol.SelectedText = "";
			this.tbSymbol.SelectionLength = 0;
			this.tbSymbol.SelectionStart = 0;
			this.tbSymbol.ShortcutsEnabled = true;
			this.tbSymbol.Size = new System.Drawing.Size(49, 23);
			this.tbSymbol.TabIndex = 139;
			this.tbSymbol.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.tbSymbol.UseSelectable = true;
			this.tbSymbol.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
			this.tbSymbol.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
			// 
			// nud_Quantity
			// 
			this.nud_Quantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nud_Quantity.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			this.nud_Quantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nud_Quantity.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.nud_Quantity.ForeColor = System.Drawing.Color.LightGray;
			this.nud_Quantity.Increment = new decimal(new int[] { 100, 0, 0, 0});
			this.nud_Quantity.Location = new System.Drawing.Point(589, 44);
			this.nud_Quantity.Maximum = new decimal(new int[] { 100000, 0, 0, 0});
			this.nud_Quantity.Minimum = new decimal(new int[] { 1, 0, 0, 0});
			this.nud_Quantity.Name = "nud_Quantity";
			this.nud_Quantity.Size = new System.Drawing.Size(62, 22);
			this.nud_Quantity.TabIndex = 138;
			this.nud_Quantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nud_Quantity.Value = new decimal(new int[] { 100, 0, 0, 0});
			// 
			// frmLocater
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Controls.Add(this.rtb_inMsg);
			this.Controls.Add(this.dgvLocates);
			this.Controls.Add(this.btOrderLocate);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.tbSymbol);
			this.Controls.Add(this.nud_Quantity);
			this.MaximizeBox = false;
			this.Name = "frmLocater";
			this.Text = "LOCATER";
			this.Theme = MetroFramework.MetroThemeStyle.Dark;
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)this.dgvLocates).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nud_Quantity).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		internal virtual RichTextBox rtb_inMsg
		{
			get
			{
				return this._rtb_inMsg;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._rtb_inMsg = value;
			}
		}

		private RichTextBox _rtb_inMsg;
		 
		internal virtual DataGridView dgvLocates
		{
			get
			{
				return this._dgvLocates;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = this.frmLocater_MouseEnter;
				EventHandler value3 = this.dgvLocates_SelectionChanged;
				MouseEventHandler value4 = this.dgvLocates_Click;
				DataGridViewBindingCompleteEventHandler value5 = this.dgvLocates_DataBindingComplete;
				DataGridView dgvLocates = this._dgvLocates;
				if (dgvLocates != null)
				{
					dgvLocates.MouseEnter -= value2;
					dgvLocates.SelectionChanged -= value3;
					dgvLocates.MouseClick -= value4;
					dgvLocates.DataBindingComplete -= value5;
				}
				this._dgvLocates = value;
				dgvLocates = this._dgvLocates;
				if (dgvLocates != null)
				{
					dgvLocates.MouseEnter += value2;
					dgvLocates.SelectionChanged += value3;
					dgvLocates.MouseClick += value4;
					dgvLocates.DataBindingComplete += value5;
				}
			}
		}

		private DataGridView _dgvLocates;
		 
		internal virtual MetroButton btOrderLocate
		{
			get
			{
				return this._btOrderLocate;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = this.btOrderLocate_Click;
				EventHandler value3 = this.frmLocater_MouseEnter;
				MetroButton btOrderLocate = this._btOrderLocate;
				if (btOrderLocate != null)
				{
					btOrderLocate.Click -= value2;
					btOrderLocate.MouseEnter -= value3;
				}
				this._btOrderLocate = value;
				btOrderLocate = this._btOrderLocate;
				if (btOrderLocate != null)
				{
					btOrderLocate.Click += value2;
					btOrderLocate.MouseEnter += value3;
				}
			}
		}

		private MetroButton _btOrderLocate;

		internal virtual Label Label1
		{
			get
			{
				return this._Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label1 = value;
			}
		}

		private Label _Label1;

		internal virtual Label Label3
		{
			get
			{
				return this._Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label3 = value;
			}
		}

		private Label _Label3;

		internal virtual MetroTextBox tbSymbol
		{
			get
			{
				return this._tbSymbol;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyEventHandler value2 = this.tbSymbol_KeyDown;
				KeyPressEventHandler value3 = this.tbSymbol_KeyPress;
				EventHandler value4 = this.frmLocater_MouseEnter;
				MetroTextBox tbSymbol = this._tbSymbol;
				if (tbSymbol != null)
				{
					tbSymbol.KeyDown -= value2;
					tbSymbol.KeyPress -= value3;
					tbSymbol.MouseEnter -= value4;
				}
				this._tbSymbol = value;
				tbSymbol = this._tbSymbol;
				if (tbSymbol != null)
				{
					tbSymbol.KeyDown += value2;
					tbSymbol.KeyPress += value3;
					tbSymbol.MouseEnter += value4;
				}
			}
		}

		private MetroTextBox _tbSymbol;

		internal virtual NumericUpDown nud_Quantity
		{
			get
			{
				return this._nud_Quantity;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = this.frmLocater_MouseEnter;
				NumericUpDown nud_Quantity = this._nud_Quantity;
				if (nud_Quantity != null)
				{
					nud_Quantity.MouseEnter -= value2;
				}
				this._nud_Quantity = value;
				nud_Quantity = this._nud_Quantity;
				if (nud_Quantity != null)
				{
					nud_Quantity.MouseEnter += value2;
				}
			}
		}

		private NumericUpDown _nud_Quantity;

		private IContainer components;
	}
}
