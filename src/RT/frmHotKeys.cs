/*
 * Lets the user edit trading hot-key settings held in two DataTables that the caller passes in and
 * keeps. One table has fixed rows indexed by eActHK values, the other holds user-added rows, and
 * an array of exchange names feeds a pop-up menu. The constructor stores the tables by reference
 * and may filter rows out. Load copies three enabled flags into check boxes and binds each table
 * to a grid, whose DataBindingComplete then hides helper columns and rows and colors actions. Most
 * cell edits are cancelled: key combinations are captured in KeyDown, exchanges are picked from
 * the menu, and only Param cells edit in place.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using static RT.ClsDataTableHelper;

namespace RT;
[DesignerGenerated]
public class frmHotKeys : MetroForm
{
    /// <summary>
    /// Designer component container; Dispose releases it only when it is not null.
    /// </summary>
    private IContainer components;

    [AccessedThroughProperty("btApply")]
    private MetroButton _btApply;

    [AccessedThroughProperty("dgvHotKeysGen")]
    private DataGridView _dgvHotKeysGen;

    [AccessedThroughProperty("chkHotKeys")]
    private MetroCheckBox _chkHotKeys;

    [AccessedThroughProperty("chkNumPadQtyHotKeys")]
    private MetroCheckBox _chkNumPadQtyHotKeys;

    [AccessedThroughProperty("MetroLabel1")]
    private MetroLabel _MetroLabel1;

    [AccessedThroughProperty("chkSendByEnterHotKeys")]
    private MetroCheckBox _chkSendByEnterHotKeys;

    [AccessedThroughProperty("dgvHotKeysDynamic")]
    private DataGridView _dgvHotKeysDynamic;

    [AccessedThroughProperty("btAddDynamic")]
    private MetroButton _btAddDynamic;

    [AccessedThroughProperty("btDelDynamic")]
    private MetroButton _btDelDynamic;

    [AccessedThroughProperty("cboDynamicAction")]
    private MetroComboBox _cboDynamicAction;

    [AccessedThroughProperty("MetroLabel2")]
    private MetroLabel _MetroLabel2;

    [AccessedThroughProperty("MetroLabel3")]
    private MetroLabel _MetroLabel3;

    [AccessedThroughProperty("MetroLabel4")]
    private MetroLabel _MetroLabel4;

    /// <summary>
    /// The fixed hot-key table, shared with the caller. Its rows are read by position as eActHK
    /// values (SendByEnter, NumPad, LeftRightArrows_CENTS), and row 0 also carries the master
    /// enabled flag shown in chkHotKeys, so row order must match that enum.
    /// </summary>
    private DataTable _dtHotKeysGen;

    /// <summary>
    /// The user-built hot-key table, shared with the caller. Rows are added and deleted here, and
    /// every row's _HotKeysEnabled follows chkHotKeys.
    /// </summary>
    private DataTable _dtHotKeysDyn;

    /// <summary>
    /// Exchange picker for the Exchange column. dgvHotKeys_CellBeginEdit stores the target grid row
    /// in its Tag before showing it, and ExchSelected reads that Tag back.
    /// </summary>
    private ContextMenuStrip _DynCntxMnu;

    /// <summary>
    /// Exchange names that become the picker's menu items, in array order.
    /// </summary>
    private string[] _exchArr;

    /// <summary>
    /// True only while frmHotKeys_Load runs, so the CheckedChanged handlers skip writing back the
    /// values Load itself copies into the check boxes.
    /// </summary>
    private bool _bFormLoad;

    /// <summary>
    /// Like every control property here that carries handlers, the setter unhooks the handler from
    /// the old control before hooking it to the new one. The assignments in InitializeComponent are
    /// therefore what attach the events, and reassigning a control never leaves a handler on both.
    /// </summary>
    internal virtual MetroButton btApply
    {
        get
        {
            return _btApply;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = btApply_Click;
            MetroButton btApply = _btApply;
            if (btApply != null)
            {
                btApply.Click -= value2;
            }

            _btApply = value;
            btApply = _btApply;
            if (btApply != null)
            {
                btApply.Click += value2;
            }
        }
    }

    /// <summary>
    /// Both grids share the DataBindingComplete, CellBeginEdit, CellMouseDoubleClick and KeyDown
    /// handlers, which tell the grids apart by Name or by reference. Only CellFormatting and
    /// CellMouseClick have a separate handler per grid.
    /// </summary>
    internal virtual DataGridView dgvHotKeysGen
    {
        get
        {
            return _dgvHotKeysGen;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            DataGridViewBindingCompleteEventHandler value2 = dgvHotKeys_DataBindingComplete;
            DataGridViewCellFormattingEventHandler value3 = dgvHotKeysGen_CellFormatting;
            DataGridViewCellCancelEventHandler value4 = dgvHotKeys_CellBeginEdit;
            DataGridViewCellMouseEventHandler value5 = dgvHotKeysGen_CellMouseClick;
            DataGridViewCellMouseEventHandler value6 = dgvHotKeys_CellMouseDoubleClick;
            KeyEventHandler value7 = dgvHotKeys_KeyDown;
            DataGridView dataGridView = _dgvHotKeysGen;
            if (dataGridView != null)
            {
                dataGridView.DataBindingComplete -= value2;
                dataGridView.CellFormatting -= value3;
                dataGridView.CellBeginEdit -= value4;
                dataGridView.CellMouseClick -= value5;
                dataGridView.CellMouseDoubleClick -= value6;
                dataGridView.KeyDown -= value7;
            }

            _dgvHotKeysGen = value;
            dataGridView = _dgvHotKeysGen;
            if (dataGridView != null)
            {
                dataGridView.DataBindingComplete += value2;
                dataGridView.CellFormatting += value3;
                dataGridView.CellBeginEdit += value4;
                dataGridView.CellMouseClick += value5;
                dataGridView.CellMouseDoubleClick += value6;
                dataGridView.KeyDown += value7;
            }
        }
    }

    internal virtual MetroCheckBox chkHotKeys
    {
        get
        {
            return _chkHotKeys;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = chkEnableHotKeys_CheckedChanged;
            MetroCheckBox chkHotKeys = _chkHotKeys;
            if (chkHotKeys != null)
            {
                chkHotKeys.CheckedChanged -= value2;
            }

            _chkHotKeys = value;
            chkHotKeys = _chkHotKeys;
            if (chkHotKeys != null)
            {
                chkHotKeys.CheckedChanged += value2;
            }
        }
    }

    internal virtual MetroCheckBox chkNumPadQtyHotKeys
    {
        get
        {
            return _chkNumPadQtyHotKeys;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = chkNumPadQtyHotKeys_CheckedChanged;
            MetroCheckBox chkNumPadQtyHotKeys = _chkNumPadQtyHotKeys;
            if (chkNumPadQtyHotKeys != null)
            {
                chkNumPadQtyHotKeys.CheckedChanged -= value2;
            }

            _chkNumPadQtyHotKeys = value;
            chkNumPadQtyHotKeys = _chkNumPadQtyHotKeys;
            if (chkNumPadQtyHotKeys != null)
            {
                chkNumPadQtyHotKeys.CheckedChanged += value2;
            }
        }
    }

    internal virtual MetroLabel MetroLabel1
    {
        get
        {
            return _MetroLabel1;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _MetroLabel1 = value;
        }
    }

    internal virtual MetroCheckBox chkSendByEnterHotKeys
    {
        get
        {
            return _chkSendByEnterHotKeys;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = chkSendByEnterHotKeys_CheckedChanged;
            MetroCheckBox chkSendByEnterHotKeys = _chkSendByEnterHotKeys;
            if (chkSendByEnterHotKeys != null)
            {
                chkSendByEnterHotKeys.CheckedChanged -= value2;
            }

            _chkSendByEnterHotKeys = value;
            chkSendByEnterHotKeys = _chkSendByEnterHotKeys;
            if (chkSendByEnterHotKeys != null)
            {
                chkSendByEnterHotKeys.CheckedChanged += value2;
            }
        }
    }

    internal virtual DataGridView dgvHotKeysDynamic
    {
        get
        {
            return _dgvHotKeysDynamic;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            DataGridViewBindingCompleteEventHandler value2 = dgvHotKeys_DataBindingComplete;
            DataGridViewCellFormattingEventHandler value3 = dgvHotKeysDynamic_CellFormatting;
            DataGridViewCellCancelEventHandler value4 = dgvHotKeys_CellBeginEdit;
            DataGridViewCellMouseEventHandler value5 = dgvHotKeysDynamic_CellMouseClick;
            DataGridViewCellMouseEventHandler value6 = dgvHotKeys_CellMouseDoubleClick;
            KeyEventHandler value7 = dgvHotKeys_KeyDown;
            DataGridView dataGridView = _dgvHotKeysDynamic;
            if (dataGridView != null)
            {
                dataGridView.DataBindingComplete -= value2;
                dataGridView.CellFormatting -= value3;
                dataGridView.CellBeginEdit -= value4;
                dataGridView.CellMouseClick -= value5;
                dataGridView.CellMouseDoubleClick -= value6;
                dataGridView.KeyDown -= value7;
            }

            _dgvHotKeysDynamic = value;
            dataGridView = _dgvHotKeysDynamic;
            if (dataGridView != null)
            {
                dataGridView.DataBindingComplete += value2;
                dataGridView.CellFormatting += value3;
                dataGridView.CellBeginEdit += value4;
                dataGridView.CellMouseClick += value5;
                dataGridView.CellMouseDoubleClick += value6;
                dataGridView.KeyDown += value7;
            }
        }
    }

    internal virtual MetroButton btAddDynamic
    {
        get
        {
            return _btAddDynamic;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = btAddDynamic_Click;
            MetroButton btAddDynamic = _btAddDynamic;
            if (btAddDynamic != null)
            {
                btAddDynamic.Click -= value2;
            }

            _btAddDynamic = value;
            btAddDynamic = _btAddDynamic;
            if (btAddDynamic != null)
            {
                btAddDynamic.Click += value2;
            }
        }
    }

    internal virtual MetroButton btDelDynamic
    {
        get
        {
            return _btDelDynamic;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = btDelDynamic_Click;
            MetroButton btDelDynamic = _btDelDynamic;
            if (btDelDynamic != null)
            {
                btDelDynamic.Click -= value2;
            }

            _btDelDynamic = value;
            btDelDynamic = _btDelDynamic;
            if (btDelDynamic != null)
            {
                btDelDynamic.Click += value2;
            }
        }
    }

    /// <summary>
    /// Has no handler. btAddDynamic_Click reads its SelectedValue, which must convert to an integer
    /// eActHK value.
    /// </summary>
    internal virtual MetroComboBox cboDynamicAction
    {
        get
        {
            return _cboDynamicAction;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _cboDynamicAction = value;
        }
    }

    internal virtual MetroLabel MetroLabel2
    {
        get
        {
            return _MetroLabel2;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _MetroLabel2 = value;
        }
    }

    internal virtual MetroLabel MetroLabel3
    {
        get
        {
            return _MetroLabel3;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _MetroLabel3 = value;
        }
    }

    internal virtual MetroLabel MetroLabel4
    {
        get
        {
            return _MetroLabel4;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _MetroLabel4 = value;
        }
    }

    /// <summary>
    /// The tables and the array are kept as the same objects the caller holds, and the ref
    /// parameters are never reassigned. Load and Closing are hooked before InitializeComponent
    /// builds the controls.
    /// </summary>
    public frmHotKeys(ref DataTable dtGen, ref DataTable dtDyn, ref string[] exchArr)
    {
        Load += frmHotKeys_Load;
        Closing += frmHotKeys_Closing;
        _DynCntxMnu = new ContextMenuStrip();
        _bFormLoad = false;
        InitializeComponent();
        _dtHotKeysGen = dtGen;
        _dtHotKeysDyn = dtDyn;
        _exchArr = exchArr;
        if (PublicVar.gbLongUser)
        {
            // For this user type both grids show only rows whose Action lacks "Short". The grids
            // bind through DefaultView, so grid row indexes can then differ from table row
            // indexes.
            _dtHotKeysGen.DefaultView.RowFilter = "Action Not Like '%Short%'";
            _dtHotKeysDyn.DefaultView.RowFilter = "Action Not Like '%Short%'";
        }
    }

    [DebuggerNonUserCode]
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

    /// <summary>
    /// Order matters. _bFormLoad is raised before the check boxes are set so their handlers don't
    /// write back, and binding each grid raises dgvHotKeys_DataBindingComplete for it.
    /// </summary>
    private void frmHotKeys_Load(object sender, EventArgs e)
    {
        _bFormLoad = true;
        // Row 0's enabled flag stands for the master switch. The SendByEnter and NumPad rows hold
        // their own flags, and the fixed grid hides those rows.
        chkHotKeys.Checked = Conversions.ToBoolean(_dtHotKeysGen.Rows[0][(int)eDtHotKeyColumns._HotKeysEnabled]);
        chkSendByEnterHotKeys.Checked = Conversions.ToBoolean(_dtHotKeysGen.Rows[(int)eActHK.SendByEnter][(int)eDtHotKeyColumns._HotKeysEnabled]);
        chkNumPadQtyHotKeys.Checked = Conversions.ToBoolean(_dtHotKeysGen.Rows[(int)eActHK.NumPad][(int)eDtHotKeyColumns._HotKeysEnabled]);
        dgvHotKeysGen.DataSource = _dtHotKeysGen;
        dgvHotKeysDynamic.DataSource = _dtHotKeysDyn;
        // One menu item per exchange name, shown green on black. ItemClicked is hooked once, after
        // all items are added.
        foreach (string text in _exchArr)
        {
            _DynCntxMnu.Items.Add(text);
            ToolStripItem toolStripItem = _DynCntxMnu.Items[_DynCntxMnu.Items.Count - 1];
            toolStripItem.Text = text;
            toolStripItem.ForeColor = Color.Green;
            toolStripItem.BackColor = Color.Black;
        }
        _DynCntxMnu.ItemClicked += ExchSelected;
        chkHotKeys.Select();
        _bFormLoad = false;
    }

    /// <summary>
    /// Runs for each grid after every binding. Columns whose header text starts with an underscore,
    /// such as _HotKeysEnabled and _ActionEnum, are hidden, and all columns are made unsortable;
    /// the dynamic grid then gets sorting back on Param and Action.
    /// </summary>
    private void dgvHotKeys_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    {
        DataGridView dataGridView = (DataGridView)sender;
        DataTable dataTable = (DataTable)dataGridView.DataSource;
        dataGridView.RowHeadersVisible = false;
        IEnumerator enumerator = default(IEnumerator);
        try
        {
            enumerator = dataGridView.Columns.GetEnumerator();
            while (enumerator.MoveNext())
            {
                DataGridViewColumn dataGridViewColumn = (DataGridViewColumn)enumerator.Current;
                dataGridViewColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (dataGridViewColumn.Index == (int)eDtHotKeyColumns.Action)
                {
                    dataGridViewColumn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }

                dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (dataGridViewColumn.HeaderText.StartsWith("_"))
                {
                    dataGridViewColumn.Visible = false;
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

        // In the fixed grid the SendByEnter and NumPad rows are hidden because their own check
        // boxes edit them. They are found through their bound DataRow, not by index, because a row
        // filter can shift grid indexes; a row the filter already removed yields null and is
        // skipped.
        if (dataGridView.Name.Equals("dgvHotKeysGen"))
        {
            DataRow dataRow = dataTable.Rows[(int)eActHK.SendByEnter];
            DataGridViewRow hiddenRow = GetDgvRowBoundDtRow(ref dataGridView, ref dataRow);
            if (hiddenRow != null)
            {
                hiddenRow.Visible = false;
            }

            dataRow = dataTable.Rows[(int)eActHK.NumPad];
            hiddenRow = GetDgvRowBoundDtRow(ref dataGridView, ref dataRow);
            if (hiddenRow != null)
            {
                hiddenRow.Visible = false;
            }
        }
        else
        {
            dataGridView.Columns[(int)eDtHotKeyColumns.Param].SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridView.Columns[(int)eDtHotKeyColumns.Action].SortMode = DataGridViewColumnSortMode.Automatic;
        }

        IEnumerator enumerator2 = default(IEnumerator);
        try
        {
            enumerator2 = ((IEnumerable)dataGridView.Rows).GetEnumerator();
            while (enumerator2.MoveNext())
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)enumerator2.Current;
                // Action cells are colored by text, tested case-sensitively: containing "Buy"
                // gives Tomato, else containing "Sell" gives CornflowerBlue. An action with both
                // words gets Tomato because Buy is tested first. One with neither turns
                // GreenYellow only at the grid index equal to LeftRightArrows_CENTS.
                if (dataGridViewRow.Cells[(int)eDtHotKeyColumns.Action].Value.ToString().Contains("Buy"))
                {
                    dataGridViewRow.Cells[(int)eDtHotKeyColumns.Action].Style.ForeColor = Color.Tomato;
                }
                else if (dataGridViewRow.Cells[(int)eDtHotKeyColumns.Action].Value.ToString().Contains("Sell"))
                {
                    dataGridViewRow.Cells[(int)eDtHotKeyColumns.Action].Style.ForeColor = Color.CornflowerBlue;
                }
                else if (dataGridViewRow.Index == (int)eActHK.LeftRightArrows_CENTS)
                {
                    dataGridViewRow.Cells[(int)eDtHotKeyColumns.Action].Style.ForeColor = Color.GreenYellow;
                }

                dataGridViewRow.Cells[(int)eDtHotKeyColumns.Action].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
        }
        finally
        {
            if (enumerator2 is IDisposable)
            {
                (enumerator2 as IDisposable).Dispose();
            }
        }

        // Clears any selection left after binding, then fits the Action column to its text.
        dataGridView.ClearSelection();
        dataGridView.AutoResizeColumn((int)eDtHotKeyColumns.Action);
    }

    /// <summary>
    /// Linear scan for the grid row whose bound DataRowView wraps dtRow. Returns null when either
    /// argument is null or when no grid row is bound to dtRow, for instance when the view's row
    /// filter leaves it out. The ref parameters are only read.
    /// </summary>
    public DataGridViewRow GetDgvRowBoundDtRow(ref DataGridView dgv, ref DataRow dtRow)
    {
        if (dgv != null && dtRow != null)
        {
            IEnumerator enumerator = default(IEnumerator);
            try
            {
                enumerator = ((IEnumerable)dgv.Rows).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    DataGridViewRow dataGridViewRow = (DataGridViewRow)enumerator.Current;
                    // The cast assumes the grid is bound to a DataTable or DataView, as both grids
                    // here are.
                    if (dtRow.Equals(((DataRowView)dataGridViewRow.DataBoundItem).Row))
                    {
                        return dataGridViewRow;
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

        return null;
    }

    private void btDelDynamic_Click(object sender, EventArgs e)
    {
        // Deletes only the row of the first selected cell. With MultiSelect off there is at most
        // one. The table's rows are never accepted (read from the file or added here, they stay
        // Added), so Delete takes the row out of the table at once.
        if (dgvHotKeysDynamic.SelectedCells.Count != 0)
        {
            ((DataRowView)dgvHotKeysDynamic.Rows[dgvHotKeysDynamic.SelectedCells[0].RowIndex].DataBoundItem).Row.Delete();
        }
    }

    /// <summary>
    /// Builds a new dynamic row from the action chosen in cboDynamicAction. The action is stored
    /// twice: its number in _ActionEnum and its eActHK name in Action. Exchange starts as ARCA, the
    /// enabled flag copies the master check box, and HotKeys stays empty until a key is pressed in
    /// that cell.
    /// </summary>
    private void btAddDynamic_Click(object sender, EventArgs e)
    {
        DataRow dataRow = _dtHotKeysDyn.NewRow();
        dataRow[(int)eDtHotKeyColumns._ActionEnum] = RuntimeHelpers.GetObjectValue(cboDynamicAction.SelectedValue);
        dataRow[(int)eDtHotKeyColumns.Action] = Enum.GetName(typeof(ClsDataTableHelper.eActHK), RuntimeHelpers.GetObjectValue(dataRow[(int)eDtHotKeyColumns._ActionEnum]));
        dataRow[(int)eDtHotKeyColumns.Exchange] = "ARCA";
        dataRow[(int)eDtHotKeyColumns._HotKeysEnabled] = chkHotKeys.Checked;
        // Worked case: choosing Set_Shares_Qty_By_Transaction_Amount gives Param 1000, which the
        // formatter shows GreenYellow. Any other action gives 0, shown white.
        dataRow[(int)eDtHotKeyColumns.Param] = GetHotKeyParametrBydefault((ClsDataTableHelper.eActHK)Conversions.ToInteger(cboDynamicAction.SelectedValue));
        _dtHotKeysDyn.Rows.Add(dataRow);
        dgvHotKeysDynamic.AutoResizeColumn((int)eDtHotKeyColumns.Action);
    }

    private int GetHotKeyParametrBydefault(ClsDataTableHelper.eActHK hka)
    {
        if (hka == ClsDataTableHelper.eActHK.Set_Shares_Qty_By_Transaction_Amount)
        {
            return 1000;
        }

        return 0;
    }

    /// <summary>
    /// Formatting here is display-only: the shown value changes, the DataRow does not. Underscores
    /// in Action become spaces, so Set_Shares_Qty_By_Transaction_Amount reads Set Shares Qty By
    /// Transaction Amount.
    /// </summary>
    private void dgvHotKeysGen_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        if (e.ColumnIndex == (int)eDtHotKeyColumns.Action)
        {
            string text = e.Value as string;
            if (!string.IsNullOrEmpty(text))
            {
                e.Value = text.Replace('_', ' ');
            }
        }
        else if (e.ColumnIndex == (int)eDtHotKeyColumns.Param)
        {
            // For Param, DBNull shows as gray "NA". Otherwise the number's sign picks the color:
            // -5 is red, 3 is GreenYellow, 0 is white.
            if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(e.Value)))
            {
                e.Value = "NA";
                e.CellStyle.ForeColor = Color.DimGray;
            }
            else if (Conversions.ToInteger(e.Value) < 0)
            {
                e.CellStyle.ForeColor = Color.Red;
            }
            else if (Conversions.ToInteger(e.Value) > 0)
            {
                e.CellStyle.ForeColor = Color.GreenYellow;
            }
            else
            {
                e.CellStyle.ForeColor = Color.White;
            }
        }
    }

    /// <summary>
    /// Applies the same rules as dgvHotKeysGen_CellFormatting in a separate copy for the dynamic
    /// grid, so a change to the display rules has to be made in both.
    /// </summary>
    private void dgvHotKeysDynamic_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        if (e.ColumnIndex == (int)eDtHotKeyColumns.Action)
        {
            string text = e.Value as string;
            if (!string.IsNullOrEmpty(text))
            {
                e.Value = text.Replace('_', ' ');
            }
        }
        else if (e.ColumnIndex == (int)eDtHotKeyColumns.Param)
        {
            if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(e.Value)))
            {
                e.Value = "NA";
                e.CellStyle.ForeColor = Color.DimGray;
            }
            else if (Conversions.ToInteger(e.Value) < 0)
            {
                e.CellStyle.ForeColor = Color.Red;
            }
            else if (Conversions.ToInteger(e.Value) > 0)
            {
                e.CellStyle.ForeColor = Color.GreenYellow;
            }
            else
            {
                e.CellStyle.ForeColor = Color.White;
            }
        }
    }

    /// <summary>
    /// In-place editing is cancelled for every column except Param. In the fixed grid, Param is
    /// editable only at the grid row whose index equals LeftRightArrows_CENTS; in the dynamic grid
    /// every Param cell is editable. HotKeys cells fall to the default branch and are filled by
    /// dgvHotKeys_KeyDown instead.
    /// </summary>
    private void dgvHotKeys_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
        DataGridView dataGridView = (DataGridView)sender;
        switch (e.ColumnIndex)
        {
            case (int)eDtHotKeyColumns.Param:
                if (dataGridView.Name.Equals("dgvHotKeysGen") && e.RowIndex != (int)eActHK.LeftRightArrows_CENTS)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }

                break;
            case (int)eDtHotKeyColumns.Exchange:
                // Row 9 of the fixed grid has no exchange; every row of the other grid may pick one.
                if (!dataGridView.Name.Equals("dgvHotKeysGen") || e.RowIndex != (int)eActHK.LeftRightArrows_CENTS)
                {
                    int height = dataGridView.Rows[e.RowIndex].Height;
                    // The cell rectangle is relative to the grid. Adding the grid's Left and Top
                    // moves it into form coordinates, and adding the row height drops the point to
                    // the cell's lower edge. For example, a cell at (100, 20) in a grid at (2, 63)
                    // with 22-pixel rows gives form point (102, 105) before PointToScreen. The
                    // checked blocks make an overflow throw.
                    Rectangle cellDisplayRectangle = dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, cutOverflow: false);
                    cellDisplayRectangle.X = checked(cellDisplayRectangle.X + dataGridView.Left);
                    cellDisplayRectangle.Y = checked(cellDisplayRectangle.Y + (dataGridView.Top + height));
                    Point point = PointToScreen(new Point(cellDisplayRectangle.X, cellDisplayRectangle.Y));
                    // The menu remembers which grid row to change, and ExchSelected writes the
                    // picked name into that row.
                    _DynCntxMnu.Tag = ((DataGridView)sender).Rows[e.RowIndex];
                    _DynCntxMnu.Show(point);
                }

                // The edit is always cancelled, so an Exchange cell changes only through the menu.
                e.Cancel = true;
                break;
            default:
                e.Cancel = true;
                break;
        }

    }

    /// <summary>
    /// Keeps a selection in only one grid at a time, and enables Delete only while the dynamic grid
    /// has a selected cell.
    /// </summary>
    private void dgvHotKeysDynamic_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        dgvHotKeysGen.ClearSelection();
        btDelDynamic.Enabled = dgvHotKeysDynamic.SelectedCells.Count != 0;
    }

    /// <summary>
    /// Fixed rows cannot be removed, so a click here disables Delete.
    /// </summary>
    private void dgvHotKeysGen_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        dgvHotKeysDynamic.ClearSelection();
        btDelDynamic.Enabled = false;
    }

    private void dgvHotKeys_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // A double click on a HotKeys cell only shows how to assign a key, since that cell is
        // never edited in place. Focus brings the form back after the message box. The row test
        // uses the grid index on either grid.
        if (e.ColumnIndex == (int)eDtHotKeyColumns.HotKeys && e.RowIndex != (int)eActHK.LeftRightArrows_CENTS)
        {
            MetroMessageBox.Show(Owner, "\rPress Key that you want to be a HotKey (for example F2)", "Hint", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            Focus();
        }
    }

    /// <summary>
    /// The menu's Tag holds the DataGridViewRow set in dgvHotKeys_CellBeginEdit. Its DataBoundItem
    /// is read by VB late binding, and the clicked item's text is written into the Exchange column
    /// of the underlying DataRow.
    /// </summary>
    private void ExchSelected(object sender, ToolStripItemClickedEventArgs e)
    {
        ((DataRowView)NewLateBinding.LateGet(e.ClickedItem.Owner.Tag, null, "DataBoundItem", new object[0], null, null, null)).Row[(int)eDtHotKeyColumns.Exchange] = e.ClickedItem.Text;
    }

    /// <summary>
    /// Turns a key press on a HotKeys cell into the cell's text. Nothing happens off that column,
    /// or on the LeftRightArrows_CENTS row of the fixed grid. e.Handled is never set, so the grid
    /// still gets the key, and any edit it would start there is cancelled by
    /// dgvHotKeys_CellBeginEdit.
    /// </summary>
    private void dgvHotKeys_KeyDown(object sender, KeyEventArgs e)
    {
        DataGridView dataGridView = (DataGridView)sender;
        if (dataGridView.CurrentCell == null || dataGridView.CurrentCell.ColumnIndex != (int)eDtHotKeyColumns.HotKeys || (dataGridView.Equals(dgvHotKeysGen) && dataGridView.CurrentCell.RowIndex == (int)eActHK.LeftRightArrows_CENTS))
        {
            return;
        }

        // Arrow keys and Enter are left for moving between cells and are never captured as hot
        // keys.
        if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right && e.KeyCode != Keys.Down && e.KeyCode != Keys.Return)
        {
            // Backspace or Delete clears the assignment to an empty string, not DBNull.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                dataGridView.CurrentCell.Value = string.Empty;
                return;
            }

            // A bare Ctrl, Shift or Alt press is ignored, so a combination is captured when its
            // main key arrives.
            if (e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.Menu)
            {
                // The name is the Keys modifier flags as text, a plus sign, then the key. For
                // example, Ctrl+F5 gives Control+F5 and plain F2 gives F2.
                string name = ((e.Modifiers != 0) ? string.Format("{0}+{1}", e.Modifiers.ToString(), e.KeyCode.ToString()) : e.KeyCode.ToString());
                // A name already used in either table, or any number-pad key, is refused with a
                // message, and the cell keeps its old value.
                if (HotKeyExist(name))
                {
                    string text = $"HotKey '{name}' already exist or reserved.";
                    MetroMessageBox.Show(Owner, text, 150);
                    Focus();
                }
                else
                {
                    dataGridView.CurrentCell.Value = name;
                }
            }

        }
    }

    /// <summary>
    /// Number-pad keys always count as taken because they are kept for the quantity keys. The
    /// compare is case-sensitive and also scans rows hidden by the row filter. A deleted row
    /// is no longer in the table (see btDelDynamic_Click).
    /// </summary>
    private bool HotKeyExist(string combination)
    {
        if (combination.StartsWith("NumPad"))
        {
            return true;
        }

        // Scans the fixed table first, then the dynamic one, and returns on the first match.
        IEnumerator enumerator = default(IEnumerator);
        try
        {
            enumerator = _dtHotKeysGen.Rows.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (Operators.ConditionalCompareObjectEqual(((DataRow)enumerator.Current)[(int)eDtHotKeyColumns.HotKeys], combination, TextCompare: false))
                {
                    return true;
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

        IEnumerator enumerator2 = default(IEnumerator);
        try
        {
            enumerator2 = _dtHotKeysDyn.Rows.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                if (Operators.ConditionalCompareObjectEqual(((DataRow)enumerator2.Current)[(int)eDtHotKeyColumns.HotKeys], combination, TextCompare: false))
                {
                    return true;
                }
            }
        }
        finally
        {
            if (enumerator2 is IDisposable)
            {
                (enumerator2 as IDisposable).Dispose();
            }
        }

        return false;
    }

    /// <summary>
    /// Master switch: copies chkHotKeys into _HotKeysEnabled of every dynamic row and of every
    /// fixed row except SendByEnter and NumPad, which follow their own check boxes. Row 0 is
    /// included, so the next Load reads the new master state from it.
    /// </summary>
    private void chkEnableHotKeys_CheckedChanged(object sender, EventArgs e)
    {
        if (_bFormLoad)
        {
            return;
        }

        // lastRow is the last row index; with an empty table it is -1 and the loop does nothing.
        int lastRow = checked(_dtHotKeysGen.Rows.Count - 1);
        for (int row = 0; row <= lastRow; row = checked(row + 1))
        {
            if (row == (int)eActHK.SendByEnter || row == (int)eActHK.NumPad)
            {
                continue;
            }

            _dtHotKeysGen.Rows[row][(int)eDtHotKeyColumns._HotKeysEnabled] = chkHotKeys.Checked;
        }

        IEnumerator enumerator = default(IEnumerator);
        try
        {
            enumerator = _dtHotKeysDyn.Rows.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ((DataRow)enumerator.Current)[(int)eDtHotKeyColumns._HotKeysEnabled] = chkHotKeys.Checked;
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

    /// <summary>
    /// Writes only the SendByEnter row's flag, and is skipped while Load sets the box.
    /// </summary>
    private void chkSendByEnterHotKeys_CheckedChanged(object sender, EventArgs e)
    {
        if (!_bFormLoad)
        {
            _dtHotKeysGen.Rows[(int)eActHK.SendByEnter][(int)eDtHotKeyColumns._HotKeysEnabled] = chkSendByEnterHotKeys.Checked;
        }
    }

    /// <summary>
    /// Writes only the NumPad row's flag, and is skipped while Load sets the box.
    /// </summary>
    private void chkNumPadQtyHotKeys_CheckedChanged(object sender, EventArgs e)
    {
        if (!_bFormLoad)
        {
            _dtHotKeysGen.Rows[(int)eActHK.NumPad][(int)eDtHotKeyColumns._HotKeysEnabled] = chkNumPadQtyHotKeys.Checked;
        }
    }

    /// <summary>
    /// Only signals OK to a ShowDialog caller. The tables were already changed as the user edited.
    /// </summary>
    private void btApply_Click(object sender, EventArgs e)
    {
        base.DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Drops this form's references on any close, with or without Apply. The caller's tables are
    /// not touched and keep every edit made here.
    /// </summary>
    private void frmHotKeys_Closing(object sender, CancelEventArgs e)
    {
        _dtHotKeysGen = null;
        _dtHotKeysDyn = null;
        _exchArr = null;
    }

    /// <summary>
    /// Designer layout. Each control is assigned through its property, which is what attaches the
    /// event handlers. Both grids are set to single-cell selection with user add, delete and row
    /// resize turned off, and btDelDynamic starts disabled.
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHotKeys));
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
        this.btApply = new MetroFramework.Controls.MetroButton();
        this.dgvHotKeysGen = new System.Windows.Forms.DataGridView();
        this.chkHotKeys = new MetroFramework.Controls.MetroCheckBox();
        this.chkNumPadQtyHotKeys = new MetroFramework.Controls.MetroCheckBox();
        this.MetroLabel1 = new MetroFramework.Controls.MetroLabel();
        this.chkSendByEnterHotKeys = new MetroFramework.Controls.MetroCheckBox();
        this.dgvHotKeysDynamic = new System.Windows.Forms.DataGridView();
        this.btAddDynamic = new MetroFramework.Controls.MetroButton();
        this.btDelDynamic = new MetroFramework.Controls.MetroButton();
        this.cboDynamicAction = new MetroFramework.Controls.MetroComboBox();
        this.MetroLabel2 = new MetroFramework.Controls.MetroLabel();
        this.MetroLabel3 = new MetroFramework.Controls.MetroLabel();
        this.MetroLabel4 = new MetroFramework.Controls.MetroLabel();
        ((System.ComponentModel.ISupportInitialize)(this.dgvHotKeysGen)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvHotKeysDynamic)).BeginInit();
        this.SuspendLayout();
        // 
        // btApply
        // 
        this.btApply.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.btApply.Location = new System.Drawing.Point(213, 520);
        this.btApply.Name = "btApply";
        this.btApply.Size = new System.Drawing.Size(179, 60);
        this.btApply.TabIndex = 2;
        this.btApply.Text = "Apply";
        this.btApply.UseSelectable = true;
        // 
        // dgvHotKeysGen
        // 
        this.dgvHotKeysGen.AllowUserToAddRows = false;
        this.dgvHotKeysGen.AllowUserToDeleteRows = false;
        this.dgvHotKeysGen.AllowUserToResizeRows = false;
        this.dgvHotKeysGen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.dgvHotKeysGen.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
        this.dgvHotKeysGen.BackgroundColor = System.Drawing.Color.Black;
        this.dgvHotKeysGen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.dgvHotKeysGen.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDark;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.Color.WhiteSmoke;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dgvHotKeysGen.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.dgvHotKeysGen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Desktop;
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        dataGridViewCellStyle2.ForeColor = System.Drawing.Color.LightGray;
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvHotKeysGen.DefaultCellStyle = dataGridViewCellStyle2;
        this.dgvHotKeysGen.EnableHeadersVisualStyles = false;
        this.dgvHotKeysGen.GridColor = System.Drawing.SystemColors.ControlDarkDark;
        this.dgvHotKeysGen.Location = new System.Drawing.Point(2, 63);
        this.dgvHotKeysGen.MultiSelect = false;
        this.dgvHotKeysGen.Name = "dgvHotKeysGen";
        this.dgvHotKeysGen.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        this.dgvHotKeysGen.RowHeadersVisible = false;
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
        this.dgvHotKeysGen.RowsDefaultCellStyle = dataGridViewCellStyle3;
        this.dgvHotKeysGen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
        this.dgvHotKeysGen.Size = new System.Drawing.Size(432, 225);
        this.dgvHotKeysGen.TabIndex = 94;
        // 
        // chkHotKeys
        // 
        this.chkHotKeys.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
        this.chkHotKeys.AutoSize = true;
        this.chkHotKeys.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
        this.chkHotKeys.FontWeight = MetroFramework.MetroCheckBoxWeight.Bold;
        this.chkHotKeys.Location = new System.Drawing.Point(172, 27);
        this.chkHotKeys.Name = "chkHotKeys";
        this.chkHotKeys.Size = new System.Drawing.Size(237, 25);
        this.chkHotKeys.TabIndex = 95;
        this.chkHotKeys.Text = "Enable Trading Hot Keys";
        this.chkHotKeys.Theme = MetroFramework.MetroThemeStyle.Dark;
        this.chkHotKeys.UseSelectable = true;
        // 
        // chkNumPadQtyHotKeys
        // 
        this.chkNumPadQtyHotKeys.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.chkNumPadQtyHotKeys.AutoSize = true;
        this.chkNumPadQtyHotKeys.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
        this.chkNumPadQtyHotKeys.FontWeight = MetroFramework.MetroCheckBoxWeight.Bold;
        this.chkNumPadQtyHotKeys.ForeColor = System.Drawing.Color.Green;
        this.chkNumPadQtyHotKeys.Location = new System.Drawing.Point(13, 368);
        this.chkNumPadQtyHotKeys.Name = "chkNumPadQtyHotKeys";
        this.chkNumPadQtyHotKeys.Size = new System.Drawing.Size(400, 19);
        this.chkNumPadQtyHotKeys.TabIndex = 96;
        this.chkNumPadQtyHotKeys.Text = "Enable NumPad Hot Keys to set qty in the \'Price\' control";
        this.chkNumPadQtyHotKeys.Theme = MetroFramework.MetroThemeStyle.Dark;
        this.chkNumPadQtyHotKeys.UseCustomForeColor = true;
        this.chkNumPadQtyHotKeys.UseSelectable = true;
        // 
        // MetroLabel1
        // 
        this.MetroLabel1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.MetroLabel1.AutoSize = true;
        this.MetroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
        this.MetroLabel1.ForeColor = System.Drawing.Color.Green;
        this.MetroLabel1.Location = new System.Drawing.Point(13, 390);
        this.MetroLabel1.Name = "MetroLabel1";
        this.MetroLabel1.Size = new System.Drawing.Size(164, 190);
        this.MetroLabel1.TabIndex = 97;
        this.MetroLabel1.Text = resources.GetString("MetroLabel1.Text");
        this.MetroLabel1.Theme = MetroFramework.MetroThemeStyle.Dark;
        this.MetroLabel1.UseCustomForeColor = true;
        // 
        // chkSendByEnterHotKeys
        // 
        this.chkSendByEnterHotKeys.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.chkSendByEnterHotKeys.AutoSize = true;
        this.chkSendByEnterHotKeys.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
        this.chkSendByEnterHotKeys.FontWeight = MetroFramework.MetroCheckBoxWeight.Bold;
        this.chkSendByEnterHotKeys.ForeColor = System.Drawing.SystemColors.ControlText;
        this.chkSendByEnterHotKeys.Location = new System.Drawing.Point(13, 324);
        this.chkSendByEnterHotKeys.Name = "chkSendByEnterHotKeys";
        this.chkSendByEnterHotKeys.Size = new System.Drawing.Size(234, 19);
        this.chkSendByEnterHotKeys.TabIndex = 98;
        this.chkSendByEnterHotKeys.Text = "Enable sending order by \'Enter\'";
        this.chkSendByEnterHotKeys.Theme = MetroFramework.MetroThemeStyle.Dark;
        this.chkSendByEnterHotKeys.UseSelectable = true;
        // 
        // dgvHotKeysDynamic
        // 
        this.dgvHotKeysDynamic.AllowUserToAddRows = false;
        this.dgvHotKeysDynamic.AllowUserToDeleteRows = false;
        this.dgvHotKeysDynamic.AllowUserToResizeRows = false;
        this.dgvHotKeysDynamic.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.dgvHotKeysDynamic.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
        this.dgvHotKeysDynamic.BackgroundColor = System.Drawing.Color.Black;
        this.dgvHotKeysDynamic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.dgvHotKeysDynamic.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ControlDark;
        dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        dataGridViewCellStyle4.ForeColor = System.Drawing.Color.WhiteSmoke;
        dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dgvHotKeysDynamic.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
        this.dgvHotKeysDynamic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Desktop;
        dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        dataGridViewCellStyle5.ForeColor = System.Drawing.Color.LightGray;
        dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvHotKeysDynamic.DefaultCellStyle = dataGridViewCellStyle5;
        this.dgvHotKeysDynamic.EnableHeadersVisualStyles = false;
        this.dgvHotKeysDynamic.GridColor = System.Drawing.SystemColors.ControlDarkDark;
        this.dgvHotKeysDynamic.Location = new System.Drawing.Point(434, 63);
        this.dgvHotKeysDynamic.MultiSelect = false;
        this.dgvHotKeysDynamic.Name = "dgvHotKeysDynamic";
        this.dgvHotKeysDynamic.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        this.dgvHotKeysDynamic.RowHeadersVisible = false;
        dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
        this.dgvHotKeysDynamic.RowsDefaultCellStyle = dataGridViewCellStyle6;
        this.dgvHotKeysDynamic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
        this.dgvHotKeysDynamic.Size = new System.Drawing.Size(469, 498);
        this.dgvHotKeysDynamic.TabIndex = 99;
        // 
        // btAddDynamic
        // 
        this.btAddDynamic.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
        this.btAddDynamic.AutoSize = true;
        this.btAddDynamic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
        this.btAddDynamic.FontSize = MetroFramework.MetroButtonSize.Tall;
        this.btAddDynamic.Location = new System.Drawing.Point(873, 30);
        this.btAddDynamic.Margin = new System.Windows.Forms.Padding(0);
        this.btAddDynamic.Name = "btAddDynamic";
        this.btAddDynamic.Size = new System.Drawing.Size(30, 29);
        this.btAddDynamic.TabIndex = 100;
        this.btAddDynamic.Text = "+";
        this.btAddDynamic.Theme = MetroFramework.MetroThemeStyle.Dark;
        this.btAddDynamic.UseCustomBackColor = true;
        this.btAddDynamic.UseSelectable = true;
        // 
        // btDelDynamic
        // 
        this.btDelDynamic.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
        this.btDelDynamic.AutoSize = true;
        this.btDelDynamic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
        this.btDelDynamic.Enabled = false;
        this.btDelDynamic.FontSize = MetroFramework.MetroButtonSize.Tall;
        this.btDelDynamic.Location = new System.Drawing.Point(835, 30);
        this.btDelDynamic.Margin = new System.Windows.Forms.Padding(0);
        this.btDelDynamic.Name = "btDelDynamic";
        this.btDelDynamic.Size = new System.Drawing.Size(34, 29);
        this.btDelDynamic.TabIndex = 101;
        this.btDelDynamic.Text = "-";
        this.btDelDynamic.Theme = MetroFramework.MetroThemeStyle.Dark;
        this.btDelDynamic.UseCustomBackColor = true;
        this.btDelDynamic.UseSelectable = true;
        // 
        // cboDynamicAction
        // 
        this.cboDynamicAction.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
        this.cboDynamicAction.FormattingEnabled = true;
        this.cboDynamicAction.ItemHeight = 23;
        this.cboDynamicAction.Location = new System.Drawing.Point(583, 30);
        this.cboDynamicAction.Name = "cboDynamicAction";
        this.cboDynamicAction.Size = new System.Drawing.Size(246, 29);
        this.cboDynamicAction.TabIndex = 102;
        this.cboDynamicAction.Theme = MetroFramework.MetroThemeStyle.Dark;
        this.cboDynamicAction.UseSelectable = true;
        // 
        // MetroLabel2
        // 
        this.MetroLabel2.AutoSize = true;
        this.MetroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
        this.MetroLabel2.Location = new System.Drawing.Point(429, 32);
        this.MetroLabel2.Name = "MetroLabel2";
        this.MetroLabel2.Size = new System.Drawing.Size(148, 25);
        this.MetroLabel2.TabIndex = 103;
        this.MetroLabel2.Text = "Dynamic Hot Keys";
        this.MetroLabel2.Theme = MetroFramework.MetroThemeStyle.Dark;
        // 
        // MetroLabel3
        // 
        this.MetroLabel3.AutoSize = true;
        this.MetroLabel3.ForeColor = System.Drawing.Color.IndianRed;
        this.MetroLabel3.Location = new System.Drawing.Point(2, 290);
        this.MetroLabel3.Name = "MetroLabel3";
        this.MetroLabel3.Size = new System.Drawing.Size(419, 19);
        this.MetroLabel3.TabIndex = 104;
        this.MetroLabel3.Text = "* The qty of shares in the order is determined by the \'Quantity\' control";
        this.MetroLabel3.Theme = MetroFramework.MetroThemeStyle.Dark;
        this.MetroLabel3.UseCustomForeColor = true;
        // 
        // MetroLabel4
        // 
        this.MetroLabel4.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.MetroLabel4.AutoSize = true;
        this.MetroLabel4.ForeColor = System.Drawing.Color.IndianRed;
        this.MetroLabel4.Location = new System.Drawing.Point(434, 563);
        this.MetroLabel4.Name = "MetroLabel4";
        this.MetroLabel4.Size = new System.Drawing.Size(423, 38);
        this.MetroLabel4.TabIndex = 105;
        this.MetroLabel4.Text = "* The qty of shares in the order is determined by the \"Quantity\" control\r\nif the parameter other than \'QTY\'";
        this.MetroLabel4.Theme = MetroFramework.MetroThemeStyle.Dark;
        this.MetroLabel4.UseCustomForeColor = true;
        // 
        // frmHotKeys
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(905, 607);
        this.Controls.Add(this.MetroLabel4);
        this.Controls.Add(this.MetroLabel3);
        this.Controls.Add(this.MetroLabel2);
        this.Controls.Add(this.cboDynamicAction);
        this.Controls.Add(this.btDelDynamic);
        this.Controls.Add(this.btAddDynamic);
        this.Controls.Add(this.dgvHotKeysDynamic);
        this.Controls.Add(this.chkSendByEnterHotKeys);
        this.Controls.Add(this.MetroLabel1);
        this.Controls.Add(this.chkNumPadQtyHotKeys);
        this.Controls.Add(this.chkHotKeys);
        this.Controls.Add(this.dgvHotKeysGen);
        this.Controls.Add(this.btApply);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmHotKeys";
        this.Resizable = false;
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "Hot Keys";
        this.Theme = MetroFramework.MetroThemeStyle.Dark;
        ((System.ComponentModel.ISupportInitialize)(this.dgvHotKeysGen)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvHotKeysDynamic)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
