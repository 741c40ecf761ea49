/*
 * Radio button of the WinCtls set.
 */
using System.Windows.Forms;

namespace WinCtls
{
    public class MyRadioButton : RadioButton
    {
    }
}
