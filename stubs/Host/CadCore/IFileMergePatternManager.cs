// Stand-in for the CAD core's native file merge pattern manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IFileMergePatternManager
{
	public int DefineMergeLevelsBy;
	public bool SetToMainColor;
	public bool SetToMainLineStyle;
	public bool SetToMainPointStyle;
	public bool SetToMainLineWidth;
	public bool SetToCPlane;
	public bool MergeSheets;
	public int OffsetBy;
	public int SelectCount, AlignCount, DynamicCount, MirrorCount, ScaleCount;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void Select() => SelectCount++;
	public void Align() => AlignCount++;
	public void Dynamic() => DynamicCount++;
	public void Mirror() => MirrorCount++;
	public void Scale() => ScaleCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
