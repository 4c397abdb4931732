/*
 * Event handlers for the quotes, positions and orders grids of the client form. They keep the
 * symbol box, quantity, price, chart buttons and linked windows in step with the selected row.
 * Picking a position selects the matching quotes row and the reverse. Flags stop the two selection
 * handlers from undoing each other while one drives the other: bPositionChangeQuotesSelection and
 * bPositionFireChangePositionSelection, plus PublicVar.bdgvQtInit and bdgvPosInit during init and
 * sorting. Context menus built per click cover a position at market or cancel orders, and cancels
 * go through client.SendText on a per-action channel. Cell-formatting handlers color rows by sign
 * and selection.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using static PublicClassLibrary.GeneralClasses;
using RT.My;
using RT.My.Resources;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RT
{
  public partial class frmClient : MetroForm
  {
    /// <summary>
    /// Runs whenever the quotes grid selection changes, including when the positions handlers
    /// select a row here. With the init flag set or no row selected, it clears the selected symbol
    /// and resets the chart tooltips instead of reading a row.
    /// </summary>
    private void dgvQuotes_SelectionChanged(object sender, EventArgs e)
    {
      this.bQuotesFireChangeQuotesSelection = true;
      if (PublicVar.bdgvQtInit || this.dgvQuotes.SelectedRows.Count == 0)
      {
        this.selectedSymbol = "";
        this.btChart.Enabled = false;
        this.ToolTip1.SetToolTip(this.btChart, btnChartDefaultText);
        this.ToolTip1.SetToolTip(this.btOurWebChart, btnChartRtDefaultText);
      }
      else
      {
        // The raw Sym cell is kept, because selectedSymbol below stores it unconverted, while the
        // symbol box, locator and position lookup use the converted text.
        object objectValue = RuntimeHelpers.GetObjectValue(this.dgvQuotes.SelectedRows[0].Cells["Sym"].Value);
        string text = this.IqFeed2StiTikerFormat(Conversions.ToString(objectValue));
        this.tbSymbol.Text = text;
        this.frmLocater.SwitchLocateTicker(text);
        this.SetPriceTextBox();
        // The positions handlers raise bPositionChangeQuotesSelection around their own selection
        // of this row. That skips this block so their position-based quantity is kept and the
        // positions row they come from stays selected.
        if (!this.bPositionChangeQuotesSelection)
        {
          // Quantity starts at defaultOrderQty. A nonzero Pos on the matching position row
          // replaces it with the magnitude. For example, Pos -200 sets 200, and a zero Pos keeps
          // the default. Rows.Find looks up the converted symbol by the table's primary key.
          Decimal qty = new Decimal(PublicVar.defaultOrderQty);
          DataRow row = this.dtPositions.Rows.Find(text);
          object pos = row == null ? null : row["Pos"];
          if (Operators.ConditionalCompareObjectNotEqual(pos, 0, false))
          {
            Type type = typeof (Math);
            string name = "Abs";
            object[] Arguments = new object[1]{ row["Pos"] };
            bool[] CopyBack = new bool[1]{ true };
            object absPos = NewLateBinding.LateGet(null, type, name, Arguments, null, null, CopyBack);
            // When the late-bound call leaves CopyBack[0] set, the argument is stored back into
            // the row's Pos.
            if (CopyBack[0])
              row["Pos"] = RuntimeHelpers.GetObjectValue(Arguments[0]);
            qty = Conversions.ToDecimal(absPos);
          }
          this.nud_Quantity.Value = Math.Abs(qty);
          this.dgvPositions.ClearSelection();
        }
        // Charting, Time and Sales and the web chart all receive the symbol in the quotes grid's
        // own format.
        this.selectedSymbol = Conversions.ToString(objectValue);
        this.btChart.Enabled = true;
        this.ToolTip1.SetToolTip(this.btChart, string.Format("{0} of {1}", btnChartDefaultText, this.selectedSymbol));
        // With the link box checked, the symbol is queued to oInserter as an InsTask.
        if (this.chkLinkTos.Checked)
          this.oInserter.SubmitTask(new InsTask(this.selectedSymbol));
        this.frmTimeAndSale?.SubscribeForQuote(this.selectedSymbol);
        // With chart linking on, an open web chart switches to the new symbol; if none is open,
        // only its button tooltip is updated.
        if (PublicVar.bChartLink2Rt)
        {
          if (PublicVar.frmOurWebChart == null)
            this.ToolTip1.SetToolTip(this.btOurWebChart, string.Format("{0} of {1}", btnChartRtDefaultText, this.selectedSymbol));
          else
            PublicVar.frmOurWebChart.ChangeSymbol(this.selectedSymbol);
        }
        this.bQuotesFireChangeQuotesSelection = false;
      }
    }

    /// <summary>
    /// Assigning a new item moves the MouseUp handler from the old item to the new one, so the
    /// current item has one handler. Assigning null only unhooks it, and the setter is synchronized
    /// on the form.
    /// </summary>
    private ToolStripMenuItem mnu_dgvPositions_CoverPos
    {
      get
      {
        return this._mnu_dgvPositions_CoverPos;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        MouseEventHandler eventHandler = new MouseEventHandler(this.mnu_dgvPositions_CoverPos_MouseUp);
        ToolStripMenuItem coverPosMouseUp = this._mnu_dgvPositions_CoverPos;
        if (coverPosMouseUp != null)
          coverPosMouseUp.MouseUp -= eventHandler;
        this._mnu_dgvPositions_CoverPos = value;
        ToolStripMenuItem coverPosMouseUp1 = this._mnu_dgvPositions_CoverPos;
        if (coverPosMouseUp1 == null)
          return;
        coverPosMouseUp1.MouseUp += eventHandler;
      }
    }

    /// <summary>
    /// The row arrives through the item's Tag, set when the menu was built, and only a left-button
    /// release acts. The confirmation dialog defaults to No, and IsCoverAllowed can stop the action
    /// before it is shown.
    /// </summary>
    private void mnu_dgvPositions_CoverPos_MouseUp(object sender, MouseEventArgs e)
    {
      DataRow row = (DataRow) ((ToolStripMenuItem) sender).Tag;
      if (e.Button != MouseButtons.Left)
        return;
      string text = Conversions.ToString(row["Sym"]);
      if (!this.IsCoverAllowed(text, true))
        return;
      if (MetroMessageBox.Show(this, string.Format("{0}Are you sure to cover position '{1}' ?", "\r\n", text), "Cover posotion By Mkt", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
      {
        // Exchange, quantity, order type, price and side are worked out here only for the log
        // line; CoverOpenPosition receives just the symbol.
        string exchange = this.cboExchange.Text;
        Type type = typeof (Math);
        string name = "Abs";
        object[] Arguments = new object[1]{ row["Pos"] };
        bool[] CopyBack = new bool[1]{ true };
        object absPos = NewLateBinding.LateGet(null, type, name, Arguments, null, null, CopyBack);
        if (CopyBack[0])
          row["Pos"] = RuntimeHelpers.GetObjectValue(Arguments[0]);
        string qty = absPos.ToString();
        string orderType = Conversions.ToString((int)enmOrderPriceTypes.MARKET);
        string price = string.Empty;
        string side;
        // A zero or long position logs side "S" and a short one "B". For example, Pos -100 logs
        // side B with quantity 100.
        if (!Operators.ConditionalCompareObjectLess(row["Pos"], 0, false))
          side = "S";
        else
          side = "B";
        PublicVar.oLoggerWorker.Print(string.Format("mnu_dgvPositions_CoverPos_Click: Covering position {0} Side {1} Qty {2} ", text, side, qty) + string.Format("Exchange {0} nOrderType {1} Price {2}", exchange, orderType, price));
        this.CoverOpenPosition(text);
      }
      else
        PublicVar.oLoggerWorker.Print(string.Format("mnu_dgvPositions_CoverPos_Click: User NOT CONFIRM Covering position of '{0}'", text));
    }

    /// <summary>
    /// A click on no row (hit test index -1) only clears the positions selection on a left click. A
    /// right click opens the cover menu, and a left click on a row drives the symbol, quantity and
    /// quotes selection.
    /// </summary>
    private void dgvPositions_MouseClick(object sender, MouseEventArgs e)
    {
      int rowIndex = this.dgvPositions.HitTest(e.X, e.Y).RowIndex;
      if (rowIndex == -1)
      {
        if (e.Button != MouseButtons.Left || this.dgvPositions.SelectedRows.Count == 0)
          return;
        this.dgvPositions.ClearSelection();
      }
      else if (e.Button == MouseButtons.Right)
      {
        DataRow row = ((DataRowView) this.dgvPositions.Rows[rowIndex].DataBoundItem).Row;
        // No menu is offered for a flat position or while no exchange is chosen.
        if (!Operators.ConditionalCompareObjectNotEqual(row["Pos"], 0, false) || this.cboExchange.SelectedIndex == -1)
          return;
        PublicVar.DisposeLastMenu(this.mnu_dgvPositions_CoverPos);
        // A new strip with a new item is built on each right click (Mono draws an item that an
        // earlier strip showed blank and gives it no clicks); the property wires its handler.
        ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
        this.mnu_dgvPositions_CoverPos = new ToolStripMenuItem();
        int itemIndex = contextMenuStrip.Items.Add(this.mnu_dgvPositions_CoverPos);
        ToolStripItem toolStripItem = contextMenuStrip.Items[itemIndex];
        toolStripItem.ForeColor = Color.BlueViolet;
        string format = "Cover {0} '{1}' by MKT Order";
        Type type = typeof (Math);
        string name = "Abs";
        object[] Arguments = new object[1]{ row["Pos"] };
        bool[] CopyBack = new bool[1]{ true };
        object absPos = NewLateBinding.LateGet(null, type, name, Arguments, null, null, CopyBack);
        if (CopyBack[0])
          row["Pos"] = RuntimeHelpers.GetObjectValue(Arguments[0]);
        object absPosValue = RuntimeHelpers.GetObjectValue(absPos);
        object objectValue = RuntimeHelpers.GetObjectValue(row["Sym"]);
        // Builds text such as "Cover 300 'XYZ' by MKT Order" from the position's magnitude and
        // symbol.
        toolStripItem.Text = string.Format(format, absPosValue, objectValue);
        toolStripItem.Font = new Font(this.Font, FontStyle.Bold);
        toolStripItem.Image = Resources.Trade1;
        // The DataRow itself goes in the Tag so the MouseUp handler can read Sym and Pos when the
        // item is used.
        toolStripItem.Tag = row;
        // The menu opens 22 pixels left of the cursor.
        contextMenuStrip.Show(this.dgvPositions, new Point(checked (e.Location.X - 22), e.Location.Y));
      }
      else
      {
        if (e.Button != MouseButtons.Left || this.dgvPositions.SelectedRows.Count == 0)
          return;
        // Skipped while dgvPositions_SelectionChanged is running, since that handler already
        // applies the same symbol.
        if (this.bPositionFireChangePositionSelection)
          return;
        this.tbSymbol.Text = Conversions.ToString(this.dgvPositions.SelectedRows[0].Cells["Sym"].Value);
        this.frmLocater.SwitchLocateTicker(this.tbSymbol.Text);
        Decimal pos = Conversions.ToDecimal(this.dgvPositions.SelectedRows[0].Cells["Pos"].Value);
        // A zero position leaves the quantity unchanged here, whereas the selection handler resets
        // it to the default.
        if (Decimal.Compare(pos, new Decimal()) != 0)
          this.nud_Quantity.Value = Math.Abs(pos);
        // The quotes table is keyed in the other ticker format, so the symbol is converted back
        // before the lookup.
        DataRow row = this.dtQuotes.Rows.Find(this.Sti2IqFeedTikerFormat(this.tbSymbol.Text));
        if (row == null)
        {
          this.dgvQuotes.ClearSelection();
          // With no quote row for the symbol, the quotes selection is cleared and the price
          // control is reset through SetNudPriceControl with zero.
          this.nud_Price.Value = this.SetNudPriceControl(new Decimal());
        }
        else
        {
          // Raised around the programmatic selection so dgvQuotes_SelectionChanged keeps this
          // quantity and the positions selection.
          this.bPositionChangeQuotesSelection = true;
          DataGridView dgv = this.dgvQuotes;
          // The helper takes the grid and row by reference, so the grid is written back to the
          // field afterwards.
          DataGridViewRow gridViewRowBoundDtRow = ClsDataTableHelper.GetDgvRowBoundDtRow(ref dgv, ref row);
          this.dgvQuotes = dgv;
          if (gridViewRowBoundDtRow != null)
            gridViewRowBoundDtRow.Selected = true;
          this.bPositionChangeQuotesSelection = false;
        }
      }
    }

    /// <summary>
    /// With the init flag set, or with no position selected while a quote is, the selected symbol
    /// is cleared and charting disabled. With nothing selected in either grid, nothing but the flag
    /// changes.
    /// </summary>
    private void dgvPositions_SelectionChanged(object sender, EventArgs e)
    {
      this.bPositionFireChangePositionSelection = true;
      bool bHasSelection = this.dgvPositions.SelectedRows.Count != 0;
      if (PublicVar.bdgvPosInit || !bHasSelection && this.dgvQuotes.SelectedRows.Count != 0)
      {
        this.selectedSymbol = "";
        this.btChart.Enabled = false;
      }
      else
      {
        if (bHasSelection)
        {
          string text = Conversions.ToString(this.dgvPositions.SelectedRows[0].Cells["Sym"].Value);
          this.tbSymbol.Text = text;
          this.frmLocater.SwitchLocateTicker(text);
          // The selected symbol is stored in the quotes format so the chart and quote lookup below
          // use the same key as the quotes grid.
          this.selectedSymbol = this.Sti2IqFeedTikerFormat(text);
          this.btChart.Enabled = true;
          this.ToolTip1.SetToolTip(this.btChart, string.Format("{0} of {1}", btnChartDefaultText, this.selectedSymbol));
          Decimal pos = Conversions.ToDecimal(this.dgvPositions.SelectedRows[0].Cells["Pos"].Value);
          // A flat position resets quantity to defaultOrderQty; otherwise the position's magnitude
          // is used, e.g. Pos 50 or -50 gives 50.
          if (Decimal.Compare(pos, new Decimal()) != 0)
            this.nud_Quantity.Value = Math.Abs(pos);
          else
            this.nud_Quantity.Value = new Decimal(PublicVar.defaultOrderQty);
          DataRow row = this.dtQuotes.Rows.Find(this.selectedSymbol);
          if (row != null)
          {
            this.bPositionChangeQuotesSelection = true;
            DataGridView dgv = this.dgvQuotes;
            DataGridViewRow gridViewRowBoundDtRow = ClsDataTableHelper.GetDgvRowBoundDtRow(ref dgv, ref row);
            this.dgvQuotes = dgv;
            if (gridViewRowBoundDtRow != null)
              gridViewRowBoundDtRow.Selected = true;
            this.bPositionChangeQuotesSelection = false;
          }
          else
          {
            this.dgvQuotes.ClearSelection();
            this.nud_Price.Value = this.SetNudPriceControl(new Decimal());
          }
        }
        this.bPositionFireChangePositionSelection = false;
      }
    }

    /// <summary>
    /// On the selected quotes row, Bid and Ask get their own selection back colors. Sym keeps its
    /// normal fore color rather than the grid's selection color.
    /// </summary>
    private void dgvQuotes_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      DataGridView dataGridView = (DataGridView) sender;
      if (dataGridView.SelectedRows.Count != 0 && e.RowIndex == dataGridView.SelectedRows[0].Index)
      {
        dataGridView.Rows[e.RowIndex].Cells["Bid"].Style.SelectionBackColor = this.ColorBidSelected;
        dataGridView.Rows[e.RowIndex].Cells["Ask"].Style.SelectionBackColor = this.ColorAskSelected;
        dataGridView.Rows[e.RowIndex].Cells["Sym"].Style.SelectionForeColor = dataGridView.Rows[e.RowIndex].Cells["Sym"].Style.ForeColor;
      }
    }

    /// <summary>
    /// Only the Pos and Sym headers sort. During the sort bdgvPosInit is raised, which sends the
    /// selection handler down its clearing branch. Afterwards the positions and quotes selections
    /// and the symbol fields are cleared.
    /// </summary>
    private void dgvPositions_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      DataGridView dataGridView = (DataGridView) sender;
      string text = dataGridView.Columns[e.ColumnIndex].Name;
      if (Operators.CompareString(text, "Pos", false) == 0)
      {
        PublicVar.bdgvPosInit = true;
        // Pos sorts through the _SortPos column. Unless its glyph shows Ascending the new order is
        // Ascending, otherwise Descending, so repeated clicks toggle. Zero rows are stamped before
        // the sort, and the resulting glyph is copied onto the Pos header.
        this.DgvPosPrepare4Sort(dataGridView.Columns["_SortPos"].HeaderCell.SortGlyphDirection != SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
        dataGridView.Sort(dataGridView.Columns["_SortPos"], dataGridView.Columns["_SortPos"].HeaderCell.SortGlyphDirection != SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
        dataGridView.Columns["Pos"].HeaderCell.SortGlyphDirection = dataGridView.Columns["_SortPos"].HeaderCell.SortGlyphDirection;
        dataGridView.ClearSelection();
        this.tbSymbol.Text = "";
        this.selectedSymbol = "";
        this.dgvQuotes.ClearSelection();
        PublicVar.bdgvPosInit = false;
      }
      else
      {
        if (Operators.CompareString(text, "Sym", false) != 0)
          return;
        PublicVar.bdgvPosInit = true;
        // Sym toggles the other way round: a Descending glyph gives Ascending, and any other
        // glyph, including none on the first click, gives Descending.
        dataGridView.Sort(dataGridView.Columns["Sym"], dataGridView.Columns["Sym"].HeaderCell.SortGlyphDirection == SortOrder.Descending ? ListSortDirection.Ascending : ListSortDirection.Descending);
        dataGridView.ClearSelection();
        this.tbSymbol.Text = "";
        this.selectedSymbol = "";
        this.dgvQuotes.ClearSelection();
        PublicVar.bdgvPosInit = false;
      }
    }

    /// <summary>
    /// Sets the sign of zeroPosSort from the direction, positive for Ascending and negative for
    /// Descending, e.g. 5 or -5. That value is then written into _SortPos of every row whose Pos is
    /// zero. If its magnitude exceeds the other _SortPos values, flat rows stay at the same end of
    /// the grid in either direction.
    /// </summary>
    private void DgvPosPrepare4Sort(ListSortDirection lsd)
    {
      if (lsd == ListSortDirection.Ascending)
        this.zeroPosSort = Math.Abs(this.zeroPosSort);
      else
        this.zeroPosSort = checked (Math.Abs(this.zeroPosSort) * -1);
      IEnumerator enumerator = null;
      try
      {
        enumerator = this.dtPositions.Rows.GetEnumerator();
        while (enumerator.MoveNext())
        {
          DataRow dataRow = (DataRow) enumerator.Current;
          if (Operators.ConditionalCompareObjectEqual(dataRow["Pos"], 0, false))
            dataRow["_SortPos"] = this.zeroPosSort;
        }
      }
      finally
      {
        if (enumerator is IDisposable)
          (enumerator as IDisposable).Dispose();
      }
    }

    /// <summary>
    /// Header cells (row index -1) are skipped. Formatting the Pos cell colors both Sym and Pos:
    /// short rows OrangeRed, long rows DeepSkyBlue and flat rows LightGray. A long row's Sym turns
    /// white instead when its back color is MocColor.
    /// </summary>
    private void dgvPositions_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      DataGridView dataGridView = (DataGridView) sender;
      if (e.RowIndex <= -1)
        return;
      DataGridViewRow row = dataGridView.Rows[e.RowIndex];
      string text = dataGridView.Columns[e.ColumnIndex].Name;
      switch (text)
      {
        case "Pos":
          int pos = Conversions.ToInteger(row.Cells[e.ColumnIndex].Value);
          if (pos < 0)
          {
            row.Cells["Sym"].Style.ForeColor = Color.OrangeRed;
            row.Cells["Pos"].Style.ForeColor = Color.OrangeRed;
          }
          else if (pos != 0)
          {
            if (row.Cells["Sym"].Style.BackColor != this.MocColor)
              row.Cells["Sym"].Style.ForeColor = Color.DeepSkyBlue;
            else
              row.Cells["Sym"].Style.ForeColor = Color.White;
            row.Cells["Pos"].Style.ForeColor = Color.DeepSkyBlue;
          }
          else
          {
            row.Cells["Sym"].Style.ForeColor = Color.LightGray;
            row.Cells["Pos"].Style.ForeColor = Color.LightGray;
          }
          break;
        case "$Unreal":
        case "$Real":
        case "$RealNet":
        case "$GPL":
        case "$ShGPL":
        case "$NPL":
        case "$ShNPL":
          // Profit and loss columns take their fore color from GetForeColor on the cell value read
          // as a double.
          row.Cells[e.ColumnIndex].Style.ForeColor = this.GetForeColor(Conversions.ToDouble(row.Cells[e.ColumnIndex].Value), false);
          break;
      }
    }

    /// <summary>
    /// On the selected order row, a Symbol cell whose back color differs from Side's keeps that
    /// color when selected. Otherwise it takes Side's selection back color.
    /// </summary>
    private void dgvOrders_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      DataGridView dataGridView = (DataGridView) sender;
      if (dataGridView.SelectedRows.Count != 0 && e.RowIndex == dataGridView.SelectedRows[0].Index)
      {
        DataGridViewRow row = dataGridView.Rows[e.RowIndex];
        if (row.Cells["Symbol"].Style.BackColor != row.Cells["Side"].Style.BackColor)
          row.Cells["Symbol"].Style.SelectionBackColor = row.Cells["Symbol"].Style.BackColor;
        else
          row.Cells["Symbol"].Style.SelectionBackColor = row.Cells["Side"].Style.SelectionBackColor;
      }
    }

    /// <summary>
    /// Pure black is first replaced by white, and each channel is then scaled by 0.85 and rounded
    /// with alpha forced to 255. For example, (200,100,0) gives (170,85,0), and black or white
    /// gives (217,217,217).
    /// </summary>
    private Color GetShadowColor(Color _color)
    {
      if (_color.R == 0 && _color.G == 0 && _color.B == 0)
        _color = Color.White;
      int red = Math.Round(_color.R * 0.85) > 255.0 ? 255 : Convert.ToInt32(Math.Round(_color.R * 0.85));
      int green = Math.Round(_color.G * 0.85) > 255.0 ? 255 : Convert.ToInt32(Math.Round(_color.G * 0.85));
      int blue = Math.Round(_color.B * 0.85) > 255.0 ? 255 : Convert.ToInt32(Math.Round(_color.B * 0.85));
      return Color.FromArgb(byte.MaxValue, red, green, blue);
    }

    /// <summary>
    /// Same pattern as the cover item: replacing the item moves the Click handler to the new item.
    /// </summary>
    private ToolStripMenuItem mnu_dgvOrders_CancelAllOrderBySymbol
    {
      get
      {
        return this._mnu_dgvOrders_CancelAllOrderBySymbol;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        EventHandler eventHandler = new EventHandler(this.mnu_dgvOrders_CancelAllOrderBySymbol_Click);
        ToolStripMenuItem cancelAllOrderBySymbol = this._mnu_dgvOrders_CancelAllOrderBySymbol;
        if (cancelAllOrderBySymbol != null)
          cancelAllOrderBySymbol.Click -= eventHandler;
        this._mnu_dgvOrders_CancelAllOrderBySymbol = value;
        ToolStripMenuItem cancelAllOrderBySymbol1 = this._mnu_dgvOrders_CancelAllOrderBySymbol;
        if (cancelAllOrderBySymbol1 == null)
          return;
        cancelAllOrderBySymbol1.Click += eventHandler;
      }
    }

    private void mnu_dgvOrders_CancelAllOrderBySymbol_Click(object sender, EventArgs e)
    {
      // With the client disconnected, nothing is sent; the error is logged, shown, and focus
      // returns to the form.
      if (this.client.isClientRunning())
      {
        string errMsg = string.Empty;
        // The Tag holds the symbol text, sent on the CancelAllOrdersBySymbol channel. On success
        // the method returns without a message.
        if (this.client.SendText(((ToolStripMenuItem) sender).Tag.ToString(), (byte)Id_Channel.CancelAllOrdersBySymbol, ref errMsg))
          return;
        PublicVar.oLoggerWorker.Print("CancelAllOrderBySymbol: " + errMsg);
        MetroMessageBox.Show(this, errMsg, "CancelAllOrdersBySymbol", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        this.FocusMe();
      }
      else
      {
        PublicVar.oLoggerWorker.Print("CancelAllOrderBySymbol: Client is disconnected");
        MetroMessageBox.Show(this, "Client is disconnected", "CancelAllOrdersBySymbol", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        this.FocusMe();
      }
    }

    private ToolStripMenuItem mnu_dgvOrders_CancelOrder
    {
      get
      {
        return this._mnu_dgvOrders_CancelOrder;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        EventHandler eventHandler = new EventHandler(this.mnu_dgvOrders_CancelOrder_Click);
        ToolStripMenuItem cancelOrder = this._mnu_dgvOrders_CancelOrder;
        if (cancelOrder != null)
          cancelOrder.Click -= eventHandler;
        this._mnu_dgvOrders_CancelOrder = value;
        ToolStripMenuItem cancelOrder1 = this._mnu_dgvOrders_CancelOrder;
        if (cancelOrder1 == null)
          return;
        cancelOrder1.Click += eventHandler;
      }
    }

    private void mnu_dgvOrders_CancelOrder_Click(object sender, EventArgs e)
    {
      // Unlike the cover menu, this item's Tag holds the grid row, and the client order id comes
      // from its _ClOrderId cell.
      DataGridViewRow tag = (DataGridViewRow) ((ToolStripMenuItem) sender).Tag;
      string clOrderId = Conversions.ToString(tag.Cells["_ClOrderId"].Value);
      PublicVar.oLoggerWorker.Print(string.Format("mnu_dgvOrders_CancelOrder_Click: sending CancelOrder for Symbol {0} ClOrdId {1}", RuntimeHelpers.GetObjectValue(tag.Cells["Symbol"].Value), clOrderId));
      this.CancelOrderBy_ClOrderId(clOrderId);
    }

    /// <summary>
    /// Shared by the orders context menu and CancelLastOrder. Both name the order by its client
    /// order id.
    /// </summary>
    private void CancelOrderBy_ClOrderId(string clOrderId)
    {
      if (this.client.isClientRunning())
      {
        string errMsg = string.Empty;
        // The client order id is sent on the CancelOrder channel. A failed send is logged and shown.
        if (this.client.SendText(clOrderId, (byte)Id_Channel.CancelOrder, ref errMsg))
          return;
        PublicVar.oLoggerWorker.Print("CancelOrderByClOrderId: " + errMsg);
        MetroMessageBox.Show(this, errMsg, "CancelOrderByClOrderId", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        this.FocusMe();
      }
      else
      {
        PublicVar.oLoggerWorker.Print("CancelOrderByClOrderId: Client is disconnected");
        MetroMessageBox.Show(this, "Client is disconnected", "CancelOrderByClOrderId", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        this.FocusMe();
      }
    }

    /// <summary>
    /// Picks orders whose Status is the New name of STIOrderStatus, sorted by Time ascending, and
    /// cancels the last, newest one. For example, with New orders at 10:01, 10:05 and 10:07, the
    /// 10:07 order is cancelled. With none, nothing is sent.
    /// </summary>
    private void CancelLastOrder()
    {
      string sort = "Time ASC";
      string filterExpression = string.Format("Status = '{0}'", Enum.GetName(typeof (STIOrderStatus), STIOrderStatus.New));
      DataRow[] dataRowArray = this.dtOrders.Select(filterExpression, sort);
      int length = dataRowArray.Length;
      if (length <= 0)
        return;
      DataRow row = dataRowArray[checked (length - 1)];
      string clOrderId = Conversions.ToString(row["_ClOrderId"]);
      PublicVar.oLoggerWorker.Print(string.Format("CancelLastOrder: sending CancelOrder for Symbol {0} ClOrdId {1}", RuntimeHelpers.GetObjectValue(row["Symbol"]), clOrderId));
      this.CancelOrderBy_ClOrderId(clOrderId);
    }

    /// <summary>
    /// Re-sorting moves rows, so the selection is dropped and row painting is redone through
    /// Repaint_dgvOrdersRow.
    /// </summary>
    private void dgvOrders_Sorted(object sender, EventArgs e)
    {
      this.dgvOrders.ClearSelection();
      this.Repaint_dgvOrdersRow(false);
    }
  }
}
