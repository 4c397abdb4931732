// Stand-in for the MetroFramework library (outside code, not served by the package registry here).
// frmLocater.Designer.cs has "using MetroFramework.Components;" but uses no type from it; C# only
// accepts that directive if the namespace holds a type, so this empty internal marker provides one.
namespace MetroFramework.Components
{
    internal static class NamespaceMarker
    {
    }
}
