// Stand-in for the CAD core's native Xform scale manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IXformScaleManager
{
	public int CreateResultBy;
	public int CreateScaleBy;
	public int ApplyUniformScaleBy;
	public int ApplyByAxisScaleBy;
	public bool AutoCenter;
	public int Number;
	public double Scale;
	public double X;
	public double Y;
	public double Z;
	public bool AutoPreview;
	public bool UseNewAttributeLevel;
	public bool UseNewAttributeColor;
	public int Level;
	public bool SeparateByLevel;
	public int ResultColor;
	public int ReselectSelectionCount, ReselectReferencePointCount, SetUnitsMetricCount, SetUnitsEnglishCount, CalculateScaleCount, CalculateXCount;
	public int CalculateYCount, CalculateZCount, PreviewCount, FitCount, SelectColorCount, SelectLevelCount;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void ReselectSelection() => ReselectSelectionCount++;
	public void ReselectReferencePoint() => ReselectReferencePointCount++;
	public void SetUnitsMetric() => SetUnitsMetricCount++;
	public void SetUnitsEnglish() => SetUnitsEnglishCount++;
	public void CalculateScale() => CalculateScaleCount++;
	public void CalculateX() => CalculateXCount++;
	public void CalculateY() => CalculateYCount++;
	public void CalculateZ() => CalculateZCount++;
	public void Preview() => PreviewCount++;
	public void Fit() => FitCount++;
	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
