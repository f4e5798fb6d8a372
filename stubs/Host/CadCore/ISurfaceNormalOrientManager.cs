// Stand-in for the CAD core's native surface normal orient manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct ISurfaceNormalOrientManager
{
	public bool ShowNormals;
	public int ReselectAllCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void ReselectAll() => ReselectAllCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
