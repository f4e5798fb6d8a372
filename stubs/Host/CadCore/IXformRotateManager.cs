// Stand-in for the CAD core's native Xform rotate manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IXformRotateManager
{
	public int CreateResultBy;
	public int ApplyDistanceBy;
	public int Orientation;
	public int Direction;
	public int Number;
	public double Angle;
	public bool EnableApplyDistanceBy;
	public bool EnableReset;
	public bool Translate;
	public bool AutoPreview;
	public bool UseNewAttributeLevel;
	public bool UseNewAttributeColor;
	public int Level;
	public bool SeparateByLevel;
	public int ResultColor;
	public int ReselectSelectionCount, ReselectRotationCenterPointCount, RemoveCount, ResetCount, PreviewCount, FitCount;
	public int SelectColorCount, SelectLevelCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void ReselectSelection() => ReselectSelectionCount++;
	public void ReselectRotationCenterPoint() => ReselectRotationCenterPointCount++;
	public void Remove() => RemoveCount++;
	public void Reset() => ResetCount++;
	public void Preview() => PreviewCount++;
	public void Fit() => FitCount++;
	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
