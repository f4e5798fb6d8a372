// Stand-in for ActiproSoftware.Windows.Media's GetDescendant<T>(predicate), which
// SurfaceToSurfaceDeviationAnalysisManagerView calls to find its list boxes: a plain depth-first walk
// of the visual tree below the element, returning the first T the predicate accepts, or null.
using System;
using System.Windows;
using System.Windows.Media;

namespace ActiproSoftware.Windows.Media
{
    public static class VisualTreeExtensions
    {
        public static T GetDescendant<T>(this DependencyObject element, Func<T, bool> predicate) where T : DependencyObject
        {
            int count = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                if (child is T match && predicate(match))
                    return match;
                T found = child.GetDescendant(predicate);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
