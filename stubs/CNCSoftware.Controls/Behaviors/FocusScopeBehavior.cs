// Stand-in for CNCSoftware.Controls.Behaviors.FocusScopeBehavior, the host's attached properties that
// mark a panel as a focus root and name the controls in it. XformOffsetEntityManagerView sets both;
// the stand-in only holds the values.
using System.Windows;

namespace CNCSoftware.Controls.Behaviors
{
    public static class FocusScopeBehavior
    {
        public static readonly DependencyProperty IsFocusableRootProperty =
            DependencyProperty.RegisterAttached("IsFocusableRoot", typeof(bool), typeof(FocusScopeBehavior), new PropertyMetadata(false));

        public static readonly DependencyProperty FocusableNameProperty =
            DependencyProperty.RegisterAttached("FocusableName", typeof(string), typeof(FocusScopeBehavior), new PropertyMetadata(null));

        public static void SetIsFocusableRoot(DependencyObject element, bool value)
        {
            element.SetValue(IsFocusableRootProperty, value);
        }

        public static void SetFocusableName(DependencyObject element, string value)
        {
            element.SetValue(FocusableNameProperty, value);
        }
    }
}
