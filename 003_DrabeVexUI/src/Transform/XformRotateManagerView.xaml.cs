/*
 * Code-behind for a WPF user control whose content is defined wholly in its paired XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CNCSoftware.Controls;

namespace DrabeVex.UI.Transform
{
    /// <summary>
    /// Interaction logic for XformRotateManagerView.xaml
    /// </summary>
    public partial class XformRotateManagerView : UserControl
    {
        public XformRotateManagerView()
        {
            // Without this call, none of the XAML content is loaded and the control shows nothing.
            InitializeComponent();
        }
    }
}
