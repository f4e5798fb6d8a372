/*
 * Code-behind for a WPF user control that does nothing beyond loading its paired XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CNCSoftware.Controls;

namespace DrabeVex.UI.Transform
{
    /// <summary>
    /// Interaction logic for XformRollManagerView.xaml
    /// </summary>
    public partial class XformRollManagerView : UserControl
    {
        public XformRollManagerView()
        {
            // The XAML build generates this method; it creates the declared element tree.
            InitializeComponent();
        }
    }
}
