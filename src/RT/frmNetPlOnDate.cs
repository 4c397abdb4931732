/*
 * Asks a connected client for net P/L figures between two chosen dates and shows the shared
 * statistics table in a grid. The button sends both dates as a tab-separated request on a channel.
 * ConnectDataSource queues AttachDataSource onto the form's thread, which adds and fills a TOTAL
 * P/L column in PublicVar.dtStatistic in place and then binds that table. Binding raises
 * DataBindingComplete, which hides, renames and formats columns, while CellFormatting colors the
 * P/L cells by sign and shows "NA" for missing values.
 */
namespace RT
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using MetroFramework;
    using MetroFramework.Controls;
    using MetroFramework.Forms;
    using System.Runtime.CompilerServices;
    using System.Drawing;
    
    public partial class frmNetPlOnDate : MetroForm
    {
        private Color _backColor = Color.Black;
        /// <summary>
        /// Connection used by the button; when it is null or not running, the user only gets a "You
        /// are disconnected." message.
        /// </summary>
        private Client _CientObj;
        
        public frmNetPlOnDate()
        {
            this.Load += new System.EventHandler(this.frmNetPlOnDate_Load);
            InitializeComponent();
        }
        
        public Client CientObj
        {
            get
            {
                return this._CientObj;
            }
            set
            {
                this._CientObj = value;
            }
        }
        
        public void ConnectDataSource()
        {
            // BeginInvoke lets callers on other threads use this, because AttachDataSource then
            // runs on the thread that owns the form's handle. It returns without waiting, and the
            // handle must already exist.
            this.BeginInvoke(new MethodInvoker(this.AttachDataSource));
        }
        
        public void DisconnectDataSource()
        {
            // Only the grid is unbound; PublicVar.dtStatistic and its TOTAL P/L column stay as
            // they are.
            this.dgvOnDatePl.DataSource = null;
        }
        
        private void AttachDataSource()
        {
            // Unbinding first keeps the column add and row writes below away from a live grid.
            // Rebinding at the end raises DataBindingComplete again with the new column present.
            this.dgvOnDatePl.DataSource = null;
            // Index 6 is read below, so at least seven columns are required; a null or narrower
            // table is bound unchanged, with no total.
            if ((PublicVar.dtStatistic != null) && (PublicVar.dtStatistic.Columns.Count > 6))
            {
                // The Contains check lets repeated calls reuse the column, while every call
                // recomputes all its values.
                if (!PublicVar.dtStatistic.Columns.Contains("TOTAL P/L"))
                {
                    PublicVar.dtStatistic.Columns.Add("TOTAL P/L", typeof(decimal));
                }
                IEnumerator enumerator = null;
                try
                {
                    enumerator = PublicVar.dtStatistic.Rows.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        DataRow row = (DataRow)enumerator.Current;
                        // Operators.AddObject follows Visual Basic late-bound addition, so the
                        // value types are settled at run time. Columns 1, 4 and 6 are picked by
                        // position, not by name. Example: 120.50 + (-3.20) + (-1.30) = 116.00. A
                        // DBNull in any of the three (which AddObject refuses) gives DBNull, which
                        // the grid then shows as "NA".
                        row["TOTAL P/L"] = (row.IsNull(1) || row.IsNull(4) || row.IsNull(6)) ? DBNull.Value : Operators.AddObject(Operators.AddObject(row[1], row[4]), row[6]);
                    }
                }
                finally
                {
                    if (enumerator is IDisposable)
                    {
                        (enumerator as IDisposable).Dispose();
                    }
                }
            }
            // Runs even when the table is null or too narrow, which leaves the grid empty or
            // without totals.
            this.dgvOnDatePl.DataSource = PublicVar.dtStatistic;
        }
        
        private void btGetPlOnDate_Click(object sender, EventArgs e)
        {
            if ((CientObj != null) && CientObj.isClientRunning())
            {
                // The invariant culture keeps the digits and order fixed at year, month, day
                // whatever the user's locale; the time of day is dropped.
                var argmFrom = cldrFrom.Value.ToString("yyyyMMdd", mTimeAndSalePublic.culInvar);
                var argmTo = cldrTo.Value.ToString("yyyyMMdd", mTimeAndSalePublic.culInvar);
                string result = string.Empty;
                // The request is "from", a tab, then "to", with no check that from is not after
                // to. On failure, result holds the text that is logged.
                if (!CientObj.SendText(System.String.Format("{0}{1}{2}", argmFrom, '\t', argmTo), (byte)PublicClassLibrary.GeneralClasses.Id_Channel.OnDateNetPl, ref result))
                {
                    PublicVar.oLoggerWorker.Print(System.String.Format("btGetPlOnDate_Click: Error - {0}", result));
                }
            }
            else
            {
                MetroMessageBox.Show(this, "You are disconnected.", "History", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        
        private void frmNetPlOnDate_Load(object sender, EventArgs e)
        {
            // The default range runs from the first of the current month to today, both at
            // midnight.
            DateTime today = System.DateTime.Now;
            this.cldrFrom.Value = new DateTime(today.Year, today.Month, 1);
            this.cldrTo.Value = new DateTime(today.Year, today.Month, today.Day);
        }
        
        private void dgvOnDatePl_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            IEnumerator enumerator = null;
            DataGridView dgvPl = ((DataGridView)(sender));
            if (dgvPl.DataSource != null)
            {
                try
                {
                    enumerator = this.dgvOnDatePl.Columns.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        DataGridViewColumn col = (DataGridViewColumn)enumerator.Current;
                        // The underscore test reads the header before the renames below, so hiding
                        // depends on the name that came from the data.
                        if (col.HeaderText.First() == '_')
                        {
                            col.Visible = false;
                        }
                        var name = col.Name;
                        switch (name)
                        {
                            case "ONDATE":
                                {
                                    col.HeaderText = "DATE";
                                    // The format takes effect only if the column holds DateTime
                                    // values.
                                    col.DefaultCellStyle.Format = "dd.MM.yy";
                                    break;
                                }
                            case "DAY_NET_PL":
                                {
                                    // The format gives two decimals for positive values,
                                    // parentheses without a minus sign for negative ones, and a
                                    // bare "0" for zero. For example, 116 shows as "116.00", -3.2
                                    // as "(3.20)" and 0 as "0".
                                    col.DefaultCellStyle.Format = "0.00;(0.00);0";
                                    col.HeaderText = "NET P/L";
                                    break;
                                }
                            case "DAY_GROSS_PL":
                                {
                                    col.HeaderText = "GROSS P/L";
                                    col.DefaultCellStyle.Format = "0.00;(0.00);0";
                                    break;
                                }
                            case "QFEE":
                                {
                                    // No numeric format is set here, and CellFormatting leaves
                                    // this column uncolored.
                                    col.HeaderText = "SHARE FEE";
                                    break;
                                }
                            case "OVERNIGHTFEE":
                                {
                                    col.HeaderText = "OVERNIGHT FEE";
                                    col.DefaultCellStyle.Format = "0.00;(0.00);0";
                                    break;
                                }
                            case "LCTCOST":
                                {
                                    col.HeaderText = "LOCATES";
                                    col.DefaultCellStyle.Format = "0.00;(0.00);0";
                                    break;
                                }
                            case "TOTAL P/L":
                                {
                                    col.DefaultCellStyle.Format = "0.00;(0.00);0";
                                    break;
                                }
                        }
                    }
                }
                finally
                {
                    if (enumerator is IDisposable)
                    {
                        (enumerator as IDisposable).Dispose();
                    }
                }
            }
            // Clears the selection that binding leaves on the first row, even when no data source
            // is set.
            dgvPl.ClearSelection();
        }
        
        private void dgvOnDatePl_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Negative row indexes belong to header cells, which are left alone.
            if (e.RowIndex >= 0)
            {
                var colName = ((DataGridView)(sender)).Columns[e.ColumnIndex].Name;
                // CompareString with false compares names case-sensitively. The list matches the
                // columns given the "0.00;(0.00);0" format, so QFEE and ONDATE are not colored.
                if ((Operators.CompareString(colName, "DAY_NET_PL", false) == 0) || (Operators.CompareString(colName, "DAY_GROSS_PL", false) == 0) || (Operators.CompareString(colName, "OVERNIGHTFEE", false) == 0) || (Operators.CompareString(colName, "LCTCOST", false) == 0) || (Operators.CompareString(colName, "TOTAL P/L", false) == 0))
                {
                    if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(e.Value)))
                    {
                        // The replacement is a string, so the column's numeric format no longer
                        // applies to this cell.
                        e.Value = "NA";
                        if (e.CellStyle.ForeColor != Color.DimGray)
                        {
                            e.CellStyle.ForeColor = Color.DimGray;
                        }
                    }
                    else if (Conversions.ToDecimal(e.Value) < 0)
                    {
                        // Negative values turn OrangeRed, matching the parentheses added by the
                        // column format.
                        if (e.CellStyle.ForeColor != Color.OrangeRed)
                        {
                            e.CellStyle.ForeColor = Color.OrangeRed;
                        }
                    }
                    else if (Conversions.ToDecimal(e.Value) > 0)
                    {
                        // Values above zero turn Green.
                        if (e.CellStyle.ForeColor != Color.Green)
                        {
                            e.CellStyle.ForeColor = Color.Green;
                        }
                    }
                    else if (e.CellStyle.ForeColor != Color.White)
                    {
                        e.CellStyle.ForeColor = Color.Black;
                    }
                }
            }
        }
    }
}
