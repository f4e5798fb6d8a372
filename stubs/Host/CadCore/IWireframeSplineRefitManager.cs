// Stand-in for the CAD core's native Wireframe spline refit manager: the dialog's settings as
// plain fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IWireframeSplineRefitManager
{
	public int OriginalSplineAction;
	public int SharpNodeHandlingAction;
	public double CurveChordalDeviation;
	public double SharpCornerDetectionAngle;
	public double BlendDistance;
	public bool AllowAdditionalControls;
	public int ReselectChainsCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void ReselectChains() => ReselectChainsCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
