// Stand-in for the CAD core's native Wireframe trim many manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IWireframeTrimManyManager
{
	public bool Trim;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
