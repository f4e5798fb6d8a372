/*
 * Code-behind for a WPF user control whose constructor only loads the control's XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Runtime.CompilerServices;

namespace DrabeVex.UI.Transform
{
    /// <summary>
    /// Interaction logic for XformDistributeManagerView.xaml
    /// </summary>
    public partial class XformDistributeManagerView : UserControl
    {
        public XformDistributeManagerView()
        {
            // Without this call, the elements declared in the markup are never created.
            InitializeComponent();
        }
    }
}
