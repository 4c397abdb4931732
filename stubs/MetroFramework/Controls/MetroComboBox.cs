// Stand-in for the MetroFramework library (outside code, not served by the package registry here).
// Written from how the RT forms use it: a ComboBox with the Metro properties they set, and a pick
// list as every form uses it (items bound or added by code, read back by index, value or item).
using System.Collections;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroComboBox : ComboBox
    {
        public MetroThemeStyle Theme { get; set; }
        public MetroComboBoxSize FontSize { get; set; }
        public MetroComboBoxWeight FontWeight { get; set; }
        public bool UseSelectable { get; set; }

        public MetroComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        // When the bound list changes (a row added, a filter set), .NET selects the binding's
        // position again; Mono's ComboBox does so only for a one-item list, and a drop-down list
        // with no selection shows nothing (the Settings box went blank).
        protected override void SetItemsCore(IList value)
        {
            base.SetItemsCore(value);
            if (DataManager != null && DataManager.Position >= 0 && DataManager.Position < Items.Count)
                SelectedIndex = DataManager.Position;
        }
    }
}
