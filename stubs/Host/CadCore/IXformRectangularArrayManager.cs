// Stand-in for the CAD core's native Xform rectangular array manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IXformRectangularArrayManager
{
	public int Direction1Direction;
	public int Direction2Direction;
	public bool EnableReset;
	public int Direction1Instances;
	public double Direction1Distance;
	public double Direction1Angle;
	public int Direction2Instances;
	public double Direction2Distance;
	public double Direction2Angle;
	public bool AutoPreview;
	public bool UseNewAttributeLevel;
	public bool UseNewAttributeColor;
	public int Level;
	public bool SeparateByLevel;
	public int ResultColor;
	public int ReselectCount, RemoveCount, ResetCount, PreviewCount, FitCount, SelectColorCount;
	public int SelectLevelCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void Reselect() => ReselectCount++;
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
