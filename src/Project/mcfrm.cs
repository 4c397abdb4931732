/*
 * Declares an empty designer-generated Windows Forms form class with no members of its own.
 */
using System.Windows;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

using static PublicClassLibrary.GeneralClasses;

namespace Project
{
    [DesignerGenerated]
    public class mcfrm : System.Windows.Forms.Form
    {

    }
}
