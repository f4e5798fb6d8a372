/*
 * Code-behind for a WPF user control whose layout and behaviour come entirely from its paired XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DrabeVex.UI.Transform
{
    /// <summary>
    /// Interaction logic for XformRectangularArrayManagerView.xaml
    /// </summary>
    public partial class XformRectangularArrayManagerView : UserControl
    {
        public XformRectangularArrayManagerView()
        {
            // Builds the element tree declared in the XAML file.
            InitializeComponent();
        }
    }
}
