// Stand-in for the CAD core's native auto cursor along relative position manager: the dialog's
// settings as plain fields and a call counter per command the dialog hands to it. It computes no
// geometry.
public struct IAutoCursorAlongRelativePositionManager
{
	public double Length;
	public int ReselectPositionCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void ReselectPosition() => ReselectPositionCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
