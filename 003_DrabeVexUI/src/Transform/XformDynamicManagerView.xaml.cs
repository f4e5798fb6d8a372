/*
 * Code-behind for a WPF user control; its constructor just loads the XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Runtime.CompilerServices;

namespace DrabeVex.UI.Transform
{
    /// <summary>
    /// Interaction logic for XformDynamicManagerView.xaml
    /// </summary>
    public partial class XformDynamicManagerView : UserControl
    {
        public XformDynamicManagerView()
        {
            // Builds the element tree declared in the XAML for this control.
            InitializeComponent();
        }
    }
}
