// Stand-in for the CAD core's native Xform offset entity manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IXformOffsetEntityManager
{
	public int CreateResultBy;
	public int Direction;
	public int Number;
	public double Distance;
	public bool AutoPreview;
	public bool UseNewAttributeLevel;
	public bool UseNewAttributeColor;
	public int Level;
	public bool SeparateByLevel;
	public int ResultColor;
	public int SelectPositionCount, PreviewCount, FitCount, SelectColorCount, SelectLevelCount;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void SelectPosition() => SelectPositionCount++;
	public void Preview() => PreviewCount++;
	public void Fit() => FitCount++;
	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
