// Stand-in for the CAD core's native Xform mirror manager: the dialog's settings as plain fields
// and a call counter per command the dialog hands to it. It computes no geometry.
public struct IXformMirrorManager
{
	public int CreateResultBy;
	public int DefineAxisBy;
	public double XOffset;
	public double YOffset;
	public double Angle;
	public bool MirrorText;
	public bool Translate;
	public bool AutoPreview;
	public bool UseNewAttributeLevel;
	public bool UseNewAttributeColor;
	public int Level;
	public bool SeparateByLevel;
	public int ResultColor;
	public int ReselectCount, SelectXOffsetCount, SelectYOffsetCount, SelectXAndYOffsetCount, SelectAngleCount, SelectVectorCount;
	public int PreviewCount, FitCount, SelectColorCount, SelectLevelCount, RemoveCount, ResetCount;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void Reselect() => ReselectCount++;
	public void SelectXOffset() => SelectXOffsetCount++;
	public void SelectYOffset() => SelectYOffsetCount++;
	public void SelectXAndYOffset() => SelectXAndYOffsetCount++;
	public void SelectAngle() => SelectAngleCount++;
	public void SelectVector() => SelectVectorCount++;
	public void Preview() => PreviewCount++;
	public void Fit() => FitCount++;
	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void Remove() => RemoveCount++;
	public void Reset() => ResetCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
