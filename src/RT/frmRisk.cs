/*
 * Shows a risk settings table in an editable grid and saves it to an XML file. The grid binds in
 * Load to the same DataTable object the caller passed in, so grid edits change the caller's table
 * directly. Saving fills empty MaxLoss cells with 0 and asks for confirmation when any MaxLoss is
 * positive. It then writes the file and closes with OK.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MetroFramework;
using System.Data;
using System.Windows.Forms;

namespace RT
{
    public partial class frmRisk : MetroFramework.Forms.MetroForm
    {
        private System.Data.DataTable _dtRisk;
        private bool _bFormLoad;

        public frmRisk(ref System.Data.DataTable dt)
        {
            // This call is required by the designer.
            Load += new System.EventHandler(frmRisk_Load);
            _bFormLoad = false;
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call.
            _dtRisk = dt;
        }

        private void frmRisk_Load(object sender, System.EventArgs e)
        {
            _bFormLoad = true;
            // Binding happens here, not in the constructor. _bFormLoad is true only while this
            // assignment runs.
            dgvRisk.DataSource = _dtRisk;
            _bFormLoad = false;
        }


        private void dgvRisk_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // 僅在欄位index =0 進行替換，避免資料本身存在的underLine(如未來新的port也許會有)被取代被誤傷
            if (e.ColumnIndex == 0)
            {
                // Only the displayed text changes, and the stored value keeps its underscores:
                // "A_B" shows as "A B".
                e.Value = (e.Value as string).Replace('_', ' ');
            }
        }

        private void dgvRisk_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            // Hotkey欄位不能修改為非underline 形式，取消編輯
            if (e.ColumnIndex == 0)
            {
                e.Cancel = true;
            }
        }

        private void BtSaveRisk_Click(object sender, System.EventArgs e)
        {
            bool bMaxLossPos = false;
            foreach (DataRow row in _dtRisk.Rows)
            {
                // Empty cells are written back as 0 before the check. This change stays in the
                // table even if the user later answers No.
                if (Information.IsDBNull(row["MaxLoss"]))
                {
                    row["MaxLoss"] = 0;
                }
                else if (Operators.ConditionalCompareObjectGreater(row["MaxLoss"], 0, false))
                {
                    // Only strictly positive values set the flag, so 0 and negatives pass without
                    // a prompt. For example, rows {DBNull, -500, 200} become {0, -500, 200}, and
                    // the 200 raises the warning.
                    bMaxLossPos = true;
                }
            }

            if (bMaxLossPos)
            {
                if (MetroMessageBox.Show(this, "You have entered positive values of MaxLoss. This means that the Risk Manager will work with a positive value of Profit/Loss when it becomes less than the specified value.", "Risk Manager parametrs", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    // Answering No leaves the form open and the file unwritten.
                    return;
                }
            }

            // The whole table, including any zero-filled cells, is written to the path held in
            // PublicVar.ffnRisk.
            ClsDataTableHelper.XmlFileSaveDataTable(ref _dtRisk, PublicVar.ffnRisk);
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Runs after each bind, so the grid opens with no cell selected.
        /// </summary>
        private void dgvRisk_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            // 不使第一列自動highlihgt
            dgvRisk.ClearSelection();
        }
    }
}
