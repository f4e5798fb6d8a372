// Stand-in for the CAD core's native Wireframe break many pieces manager: the dialog's settings
// as plain fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IWireframeBreakManyPiecesManager
{
	public int Method;
	public int BreakAction;
	public bool CreateCurves;
	public int Number;
	public double Tolerance;
	public double ExactDistance;
	public double RoundedDistance;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
