// Stand-in for the CAD core's native Wireframe modify vector manager: the dialog's settings as
// plain fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IWireframeModifyVectorManager
{
	public IEditableLineDirectionMethod LineDirection;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;

	/// <summary>The editable line direction and its one command.</summary>
	public struct IEditableLineDirectionMethod
	{
		public int EnterKeyCount;

		public void EnterKey() => EnterKeyCount++;
	}
}
