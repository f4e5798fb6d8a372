// Stand-in for the CAD core's native Xform offset chains manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IXformOffsetChainsManager
{
	public int CreateResultBy;
	public int CalculateDepthBy;
	public int Direction;
	public int CornersToFillet;
	public bool EnableSlot;
	public bool EnableButtons;
	public int Number;
	public double Distance;
	public double Depth;
	public double Angle;
	public bool FilletCorners;
	public bool InfiniteLookAhead;
	public double Tolerance;
	public double MaximumDepth;
	public bool AutoPreview;
	public bool UseNewAttributeLevel;
	public bool UseNewAttributeColor;
	public int Level;
	public bool SeparateByLevel;
	public int ResultColor;
	public int ReselectCount, SelectPositionCount, PreviewCount, FitCount, SelectColorCount, SelectLevelCount;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void Reselect() => ReselectCount++;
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
