/*
 * Code-behind for a WPF user control. The constructor loads the control's XAML, and a
 * Visibility-valued dependency property is stored on the control through GetValue and SetValue,
 * reading Visible until a value is set.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Security;
using System.Runtime.CompilerServices;

namespace DrabeVex.UI.Transform
{
    /// <summary>
    /// Interaction logic for NewAttributesView.xaml
    /// </summary>
    public partial class NewAttributesView : UserControl
    {
        public NewAttributesView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered with RegisterAttached but read and written through the instance wrapper
        /// below. The metadata default of Visible applies until a value is set.
        /// </summary>
        public static readonly DependencyProperty PlaceEachInstanceCheckBoxVisibilityProperty =
            DependencyProperty.RegisterAttached(nameof(PlaceEachInstanceCheckBoxVisibility), typeof(Visibility), typeof(NewAttributesView),
                new PropertyMetadata(Visibility.Visible)); // Default to Visible

        public Visibility PlaceEachInstanceCheckBoxVisibility
        {
            get { return (Visibility)GetValue(PlaceEachInstanceCheckBoxVisibilityProperty); }
            set { SetValue(PlaceEachInstanceCheckBoxVisibilityProperty, value); }
        }
    }
}
