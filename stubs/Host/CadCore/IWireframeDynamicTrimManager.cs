// Stand-in for the CAD core's native Wireframe dynamic trim manager: the dialog's settings as
// plain fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IWireframeDynamicTrimManager
{
	public bool Trim;
	public double Distance;
	public IEditableTrimMethod TrimUsing;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;

	/// <summary>The trim method the dialog edits; it counts the Enter key commands handed to it.</summary>
	public struct IEditableTrimMethod
	{
		public int EnterKeyCount;

		public void EnterKey() => EnterKeyCount++;
	}
}
