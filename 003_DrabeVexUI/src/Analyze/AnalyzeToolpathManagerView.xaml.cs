/*
 * A WPF user control whose constructor only builds its XAML-declared visual tree.
 */
using System.Windows.Controls;

namespace DrabeVex.UI.Analyze
{
    public partial class AnalyzeToolpathManagerView : UserControl
    {
        public AnalyzeToolpathManagerView()
        {
            InitializeComponent();
        }
    }
}
