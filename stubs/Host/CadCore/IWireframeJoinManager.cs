// Stand-in for the CAD core's native Wireframe join manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IWireframeJoinManager
{
	public bool FillGaps;
	public int ReselectCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void Reselect() => ReselectCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
