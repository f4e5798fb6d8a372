// Stand-in for the CAD core's native paste modify manager: the dialog's settings as plain fields
// and a call counter per command the dialog hands to it. It computes no geometry.
public struct IPasteModifyManager
{
	public bool SetToMainColor;
	public bool SetToMainLineStyle;
	public bool SetToMainPointStyle;
	public bool SetToMainLineWidth;
	public bool SetToMainLevel;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
