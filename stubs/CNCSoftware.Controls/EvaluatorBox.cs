// Stand-in for CNCSoftware.Controls.EvaluatorBox, the host's edit box for a value or expression.
// The XAML of 003_DrabeVexUI only places it and sets inherited properties (Margin, ToolTip, Grid.*),
// so it is a plain TextBox.
using System.Windows.Controls;

namespace CNCSoftware.Controls
{
    public class EvaluatorBox : TextBox
    {
    }
}
