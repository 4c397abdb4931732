using System.Windows;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using PublicWin;

using static PublicClassLibrary.mCommon;
using static PublicClassLibrary.mRegistry;
using static PublicClassLibrary.mRegistry256;
using static PublicWin.FormAlert;
using static mTimeAndSale.modTimeAndSale;
using static PublicWin.mDecorate;
using static PublicWin.MainModule;
using static PublicClassLibrary.GeneralClasses;

namespace Project
{
    /// <summary>
    /// Designer-marked form with no members of its own.
    /// </summary>
    [DesignerGenerated]
    public class mcfrm : System.Windows.Forms.Form
    {

    }
}
