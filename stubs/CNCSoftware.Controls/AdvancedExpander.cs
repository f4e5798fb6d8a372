// Stand-in for CNCSoftware.Controls.AdvancedExpander, the host's expander for optional settings.
// The XAML of 003_DrabeVexUI only places it by name, so it is a plain Expander.
using System.Windows.Controls;

namespace CNCSoftware.Controls
{
    public class AdvancedExpander : Expander
    {
    }
}
