/*
 * Subclasses the Windows Forms CheckBox without adding any members or behaviour.
 */
using System.Windows.Forms;

namespace PrileLin.Controls
{
    public class BELMETOCheckBox : CheckBox
    {
    }
}
