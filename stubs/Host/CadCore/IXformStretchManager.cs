// Stand-in for the CAD core's native Xform stretch manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IXformStretchManager
{
	public int CreateResultBy;
	public int ApplyDistanceBy;
	public int Number;
	public bool EnableApplyDistanceBy;
	public double X;
	public double Y;
	public double Z;
	public double Length;
	public double Angle;
	public bool AutoPreview;
	public bool UseNewAttributeLevel;
	public bool UseNewAttributeColor;
	public int Level;
	public bool SeparateByLevel;
	public int ResultColor;
	public int ReselectSelectionCount, ReselectVectorCount, PreviewCount, FitCount, SelectColorCount, SelectLevelCount;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void ReselectSelection() => ReselectSelectionCount++;
	public void ReselectVector() => ReselectVectorCount++;
	public void Preview() => PreviewCount++;
	public void Fit() => FitCount++;
	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
