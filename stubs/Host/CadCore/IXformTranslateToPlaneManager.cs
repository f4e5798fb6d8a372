// Stand-in for the CAD core's native Xform translate to plane manager: the dialog's settings as
// plain fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IXformTranslateToPlaneManager
{
	public int CreateResultBy;
	public int Number;
	public bool UsePlaneOrigins;
	public bool AutoPreview;
	public bool UseNewAttributeLevel;
	public bool UseNewAttributeColor;
	public int Level;
	public bool SeparateByLevel;
	public int ResultColor;
	public int ReselectCount, RotationCenterPointSourceCount, RotationCenterPointDestinationCount, PreviewCount, FitCount, SelectColorCount;
	public int SelectLevelCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void Reselect() => ReselectCount++;
	public void RotationCenterPointSource() => RotationCenterPointSourceCount++;
	public void RotationCenterPointDestination() => RotationCenterPointDestinationCount++;
	public void Preview() => PreviewCount++;
	public void Fit() => FitCount++;
	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
