// Stand-in for the CAD core's native analyze toolpath manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IAnalyzeToolpathManager
{
	public int DisplayAs;
	public bool DisplayTool;
	public bool DisplayHolder;
	public double Opacity;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
