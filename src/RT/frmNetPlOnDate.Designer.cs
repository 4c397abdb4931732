namespace RT
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using MetroFramework.Controls;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    [DesignerGenerated()]
    public partial class frmNetPlOnDate : MetroFramework.Forms.MetroForm
    {
        // Inherits MetroFramework.Forms.MetroForm
        
        //Form reemplaza a Dispose para limpiar la lista de componentes.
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

        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("btGetPlOnDate")]
        private MetroFramework.Controls.MetroButton _btGetPlOnDate;

        [AccessedThroughProperty("dgvOnDatePl")]
        private DataGridView _dgvOnDatePl;

        [AccessedThroughProperty("MetroLabel1")]
        private MetroFramework.Controls.MetroLabel _MetroLabel1;

        [AccessedThroughProperty("MetroLabel2")]
        private MetroFramework.Controls.MetroLabel _MetroLabel2;

        [AccessedThroughProperty("cldrFrom")]
        private DateTimePicker _cldrFrom;

        [AccessedThroughProperty("cldrTo")]
        private DateTimePicker _cldrTo;
        
        //NOTA: el Diseñador de Windows Forms necesita el siguiente procedimiento
        //Se puede modificar utilizando el Diseñador de Windows Forms.  
        //No lo modifique con el editor de código.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btGetPlOnDate = new MetroFramework.Controls.MetroButton();
            this.dgvOnDatePl = new System.Windows.Forms.DataGridView();
            this.MetroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.MetroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.cldrFrom = new System.Windows.Forms.DateTimePicker();
            this.cldrTo = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOnDatePl)).BeginInit();
            this.SuspendLayout();
            // 
            // btGetPlOnDate
            // 
            this.btGetPlOnDate.DisplayFocus = true;
            this.btGetPlOnDate.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btGetPlOnDate.Location = new System.Drawing.Point(317, 63);
            this.btGetPlOnDate.Name = "btGetPlOnDate";
            this.btGetPlOnDate.Size = new System.Drawing.Size(141, 29);
            this.btGetPlOnDate.TabIndex = 2;
            this.btGetPlOnDate.Text = "Get data";
            this.btGetPlOnDate.Theme = MetroFramework.MetroThemeStyle.Light;
            this.btGetPlOnDate.UseSelectable = true;
            // 
            // dgvOnDatePl
            // 
            this.dgvOnDatePl.AllowUserToAddRows = false;
            this.dgvOnDatePl.AllowUserToDeleteRows = false;
            this.dgvOnDatePl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right);
            this.dgvOnDatePl.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOnDatePl.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvOnDatePl.BackgroundColor = System.Drawing.Color.White;
            this.dgvOnDatePl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvOnDatePl.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvOnDatePl.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOnDatePl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOnDatePl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Desktop;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOnDatePl.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOnDatePl.EnableHeadersVisualStyles = false;
            this.dgvOnDatePl.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dgvOnDatePl.Location = new System.Drawing.Point(9, 107);
            this.dgvOnDatePl.MultiSelect = false;
            this.dgvOnDatePl.Name = "dgvOnDatePl";
            this.dgvOnDatePl.ReadOnly = true;
            this.dgvOnDatePl.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOnDatePl.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvOnDatePl.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOnDatePl.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvOnDatePl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOnDatePl.Size = new System.Drawing.Size(664, 238);
            this.dgvOnDatePl.TabIndex = 94;
            // 
            // MetroLabel1
            // 
            this.MetroLabel1.AutoSize = true;
            this.MetroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.MetroLabel1.LabelMode = MetroFramework.Controls.MetroLabelMode.Selectable;
            this.MetroLabel1.Location = new System.Drawing.Point(8, 69);
            this.MetroLabel1.Name = "MetroLabel1";
            this.MetroLabel1.Size = new System.Drawing.Size(44, 19);
            this.MetroLabel1.TabIndex = 95;
            this.MetroLabel1.Text = "From";
            this.MetroLabel1.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // MetroLabel2
            // 
            this.MetroLabel2.AutoSize = true;
            this.MetroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.MetroLabel2.LabelMode = MetroFramework.Controls.MetroLabelMode.Selectable;
            this.MetroLabel2.Location = new System.Drawing.Point(171, 68);
            this.MetroLabel2.Name = "MetroLabel2";
            this.MetroLabel2.Size = new System.Drawing.Size(25, 19);
            this.MetroLabel2.TabIndex = 96;
            this.MetroLabel2.Text = "To";
            this.MetroLabel2.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // cldrFrom
            // 
            this.cldrFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cldrFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.cldrFrom.Location = new System.Drawing.Point(58, 68);
            this.cldrFrom.Name = "cldrFrom";
            this.cldrFrom.Size = new System.Drawing.Size(110, 24);
            this.cldrFrom.TabIndex = 97;
            // 
            // cldrTo
            // 
            this.cldrTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cldrTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.cldrTo.Location = new System.Drawing.Point(201, 67);
            this.cldrTo.Name = "cldrTo";
            this.cldrTo.Size = new System.Drawing.Size(110, 24);
            this.cldrTo.TabIndex = 98;
            // 
            // frmNetPlOnDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 368);
            this.Controls.Add(this.cldrTo);
            this.Controls.Add(this.cldrFrom);
            this.Controls.Add(this.MetroLabel2);
            this.Controls.Add(this.MetroLabel1);
            this.Controls.Add(this.dgvOnDatePl);
            this.Controls.Add(this.btGetPlOnDate);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNetPlOnDate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Net P/L on date statistic";
            ((System.ComponentModel.ISupportInitialize)(this.dgvOnDatePl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual MetroFramework.Controls.MetroButton btGetPlOnDate
        {
            get
            {
                return this._btGetPlOnDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = this.btGetPlOnDate_Click;
                MetroFramework.Controls.MetroButton metroButton = this._btGetPlOnDate;
                if (metroButton != null)
                {
                    metroButton.Click -= obj;
                }

                this._btGetPlOnDate = value;
                metroButton = this._btGetPlOnDate;
                if (metroButton != null)
                {
                    metroButton.Click += obj;
                }
            }
        }

        internal virtual DataGridView dgvOnDatePl
        {
            get
            {
                return this._dgvOnDatePl;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DataGridViewBindingCompleteEventHandler obj = this.dgvOnDatePl_DataBindingComplete;
                DataGridViewCellFormattingEventHandler obj2 = this.dgvOnDatePl_CellFormatting;
                DataGridView dataGridView = this._dgvOnDatePl;
                if (dataGridView != null)
                {
                    dataGridView.DataBindingComplete -= obj;
                    dataGridView.CellFormatting -= obj2;
                }

                this._dgvOnDatePl = value;
                dataGridView = this._dgvOnDatePl;
                if (dataGridView != null)
                {
                    dataGridView.DataBindingComplete += obj;
                    dataGridView.CellFormatting += obj2;
                }
            }
        }

        internal virtual MetroFramework.Controls.MetroLabel MetroLabel1
        {
            get
            {
                return this._MetroLabel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._MetroLabel1 = value;
            }
        }

        internal virtual MetroFramework.Controls.MetroLabel MetroLabel2
        {
            get
            {
                return this._MetroLabel2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._MetroLabel2 = value;
            }
        }

        internal virtual DateTimePicker cldrFrom
        {
            get
            {
                return this._cldrFrom;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._cldrFrom = value;
            }
        }

        internal virtual DateTimePicker cldrTo
        {
            get
            {
                return this._cldrTo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._cldrTo = value;
            }
        }
    }
}
