// Stand-in for the MetroFramework library (outside code, not served by the package registry here).
// Written from how the RT forms use it; only the enum members those forms name are provided.
namespace MetroFramework
{
    public enum MetroThemeStyle { Light, Dark }

    public enum MetroColorStyle { Blue, Green, Orange }

    public enum MetroLabelSize { Small, Tall }

    public enum MetroLabelWeight { Regular, Bold }

    public enum MetroButtonSize { Medium, Tall }

    public enum MetroButtonWeight { Regular }

    public enum MetroCheckBoxSize { Medium, Tall }

    public enum MetroCheckBoxWeight { Bold }

    public enum MetroComboBoxSize { Small }

    public enum MetroComboBoxWeight { Light }
}
