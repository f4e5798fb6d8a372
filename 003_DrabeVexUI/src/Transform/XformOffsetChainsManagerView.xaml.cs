using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DrabeVex.UI.Transform
{
  public partial class XformOffsetChainsManagerView : UserControl
  {
    public XformOffsetChainsManagerView()
    {
      InitializeComponent();
    }
  }

  [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
  [System.Diagnostics.DebuggerNonUserCode]
  public class XformOffsetChainsManagerViewToolTips
  {
    private static System.Resources.ResourceManager resourceMan;
    private static System.Globalization.CultureInfo resourceCulture;

    internal XformOffsetChainsManagerViewToolTips()
    {
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
        {
          resourceMan = new System.Resources.ResourceManager("DrabeVex.UI.Transform.XformOffsetChainsManagerViewToolTips", typeof(XformOffsetChainsManagerViewToolTips).Assembly);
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
    public static string AngleEvaluatorBox_ToolTip
    {
      get { return ResourceManager.GetString("AngleEvaluatorBox_ToolTip", resourceCulture); }
    }
    public static string IncrementalRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("IncrementalRadioButton_ToolTip", resourceCulture); }
    }
    public static string AbsoluteRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("AbsoluteRadioButton_ToolTip", resourceCulture); }
    }
    public static string DefinedSideRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("DefinedSideRadioButton_ToolTip", resourceCulture); }
    }
    public static string OppositeSideRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("OppositeSideRadioButton_ToolTip", resourceCulture); }
    }
    public static string BothSidesRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("BothSidesRadioButton_ToolTip", resourceCulture); }
    }
    public static string SharpRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("SharpRadioButton_ToolTip", resourceCulture); }
    }
    public static string AllRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("AllRadioButton_ToolTip", resourceCulture); }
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
    public static string DepthEvaluatorBox_ToolTip
    {
      get { return ResourceManager.GetString("DepthEvaluatorBox_ToolTip", resourceCulture); }
    }
    public static string InfiniteLookAheadAdvancedExpanderCheckBox_ToolTip
    {
      get { return ResourceManager.GetString("InfiniteLookAheadAdvancedExpanderCheckBox_ToolTip", resourceCulture); }
    }
    public static string JoinRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("JoinRadioButton_ToolTip", resourceCulture); }
    }
    public static string MaximumDepthEvaluatorBox_ToolTip
    {
      get { return ResourceManager.GetString("MaximumDepthEvaluatorBox_ToolTip", resourceCulture); }
    }
    public static string ModifyFilletCornersAdvancedExpanderCheckBox_ToolTip
    {
      get { return ResourceManager.GetString("ModifyFilletCornersAdvancedExpanderCheckBox_ToolTip", resourceCulture); }
    }
    public static string MoveRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("MoveRadioButton_ToolTip", resourceCulture); }
    }
    public static string NumberEvaluatorBox_ToolTip
    {
      get { return ResourceManager.GetString("NumberEvaluatorBox_ToolTip", resourceCulture); }
    }
    public static string ReselectButton_ToolTip
    {
      get { return ResourceManager.GetString("ReselectButton_ToolTip", resourceCulture); }
    }
    public static string SelectPositionButton_ToolTip
    {
      get { return ResourceManager.GetString("SelectPositionButton_ToolTip", resourceCulture); }
    }
    public static string SlotRadioButton_ToolTip
    {
      get { return ResourceManager.GetString("SlotRadioButton_ToolTip", resourceCulture); }
    }
    public static string ToleranceEvaluatorBox_ToolTip
    {
      get { return ResourceManager.GetString("ToleranceEvaluatorBox_ToolTip", resourceCulture); }
    }
  }
}
