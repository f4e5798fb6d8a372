/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DrabeVex.UI.Transform
{
  public partial class XformProjectManagerView : UserControl
  {
    public XformProjectManagerView()
    {
      InitializeComponent();
    }
  }
}
