/*
 * Lets the user choose which position columns are visible and whether total PnL is shown. On Load,
 * the caller's dictionary of column name to visibility fills the checked list. Apply writes each
 * item's state back into that same dictionary, so the caller sees the result without a return
 * value. ShowTtlPnL must be set before Load to seed the checkbox.
 */
using System;
using System.Windows.Forms;

namespace RT
{
    public partial class frmSetPosColumn : MetroFramework.Forms.MetroForm
    {
        private System.Collections.Generic.Dictionary<string, bool> _dicPosSet;

        private Boolean _ShowTtlPnL = false;
        public Boolean ShowTtlPnL
        {
            get
            {
                return _ShowTtlPnL;
            }

            set
            {
                _ShowTtlPnL = value;
            }
        }

        public frmSetPosColumn(ref System.Collections.Generic.Dictionary<string, bool> dicPosSet)
        {
            // This call is required by the designer.
            Load += new System.EventHandler(frmSetPosColumn_Load);
            Closing += new System.ComponentModel.CancelEventHandler(frmSetPosColumn_Closing);
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call.
            _dicPosSet = dicPosSet;
        }

        void frmSetPosColumn_Load(object sender, EventArgs e)
        {
            foreach (var item in _dicPosSet)
                CheckedListBoxSet.Items.Add(item.Key, item.Value);
            chkShowTtlPnL.Checked = _ShowTtlPnL;
        }

        private void btApply_Click(object sender, EventArgs e)
        {
            // Any state other than Unchecked counts as visible. Keys come from list items built
            // from the dictionary's own keys, so no new entries are added.
            for (int i = 0, loopTo = CheckedListBoxSet.Items.Count - 1; i <= loopTo; i++)
                _dicPosSet[CheckedListBoxSet.Items[i].ToString()] = CheckedListBoxSet.GetItemCheckState(i) != CheckState.Unchecked;

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void frmSetPosColumn_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Drops only the form's own reference. The caller's dictionary keeps whatever Apply
            // wrote, or stays untouched if Apply was never clicked.
            _dicPosSet = null;
        }

        private void chkShowTtlPnL_CheckedChanged(object sender, System.EventArgs e)
        {
            // Updates immediately, so ShowTtlPnL reflects the checkbox even when the form closes
            // without Apply.
            _ShowTtlPnL = chkShowTtlPnL.Checked;
        }
    }
}
