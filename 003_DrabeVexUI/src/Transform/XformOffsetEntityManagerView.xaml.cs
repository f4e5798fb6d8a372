using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CNCSoftware.Controls.Behaviors;

namespace DrabeVex.UI.Transform
{
  public partial class XformOffsetEntityManagerView : UserControl
  {
    public XformOffsetEntityManagerView()
    {
      InitializeComponent();
      FocusScopeBehavior.SetIsFocusableRoot(this, true);
      FocusScopeBehavior.SetFocusableName(DistanceEvaluatorBox, "Distance");
    }
  }

  [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
  [System.Diagnostics.DebuggerNonUserCode]
  public class XformOffsetEntityManagerViewToolTips
  {
    private static System.Resources.ResourceManager resourceMan;
    private static System.Globalization.CultureInfo resourceCulture;

    internal XformOffsetEntityManagerViewToolTips()
    {
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
        {
          resourceMan = new System.Resources.ResourceManager("DrabeVex.UI.Transform.XformOffsetEntityManagerViewToolTips", typeof(XformOffsetEntityManagerViewToolTips).Assembly);
        }
        return resourceMan;
      }
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Globalization.CultureInfo Culture
    {
      get { return resourceCulture; }
      set { resourceCulture = value; }
    }
    public static string DistanceEvaluatorBox_ToolTip
    {
      get { return ResourceManager.GetString("DistanceEvaluatorBox_ToolTip", resourceCulture); }
    }
    public static string SelectedSideRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("SelectedSideRadioButton_ToolTip", resourceCulture); }
    }
    public static string OppositeSideRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("OppositeSideRadioButton_ToolTip", resourceCulture); }
    }
    public static string BothSidesRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("BothSidesRadioButton_ToolTip", resourceCulture); }
    }
    public static string AutomaticallyPreviewResultsCheckBox_ToolTip
    {
      get { return ResourceManager.GetString("AutomaticallyPreviewResultsCheckBox_ToolTip", resourceCulture); }
    }
    public static string PreviewButton_ToolTip
    {
      get { return ResourceManager.GetString("PreviewButton_ToolTip", resourceCulture); }
    }
    public static string FitButton_ToolTip
    {
      get { return ResourceManager.GetString("FitButton_ToolTip", resourceCulture); }
    }
    public static string CopyRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("CopyRadioButton_ToolTip", resourceCulture); }
    }
    public static string JoinRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("JoinRadioButton_ToolTip", resourceCulture); }
    }
    public static string MoveRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("MoveRadioButton_ToolTip", resourceCulture); }
    }
    public static string NumberEvaluatorBox_ToolTip
    {
      get { return ResourceManager.GetString("NumberEvaluatorBox_ToolTip", resourceCulture); }
    }
    public static string SelectPositionButton_ToolTip
    {
      get { return ResourceManager.GetString("SelectPositionButton_ToolTip", resourceCulture); }
    }
    public static string SlotRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("SlotRadioButton_ToolTip", resourceCulture); }
    }
  }
}
