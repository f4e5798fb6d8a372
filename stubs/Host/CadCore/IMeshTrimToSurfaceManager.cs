// Stand-in for the CAD core's native Mesh trim to surface manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public unsafe struct IMeshTrimToSurfaceManager
{
	public bool CreateCap;
	public bool SplitMesh;
	public fixed char TrimToolName[64];
	public int RemoveTargetMeshCount, ReverseTargetMeshCount, ReverseAllCount, AddSelectionCount, ReselectAllCount;
	public int TrimToolCount, TrimToolGotFocusCount, TrimToolLostFocusCount, ListGotFocusCount, ListLostFocusCount;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void RemoveTargetMesh() => RemoveTargetMeshCount++;
	public void ReverseTargetMesh() => ReverseTargetMeshCount++;
	public void ReverseAll() => ReverseAllCount++;
	public void AddSelection() => AddSelectionCount++;
	public void ReselectAll() => ReselectAllCount++;
	public void TrimTool() => TrimToolCount++;
	public void TrimToolGotFocus() => TrimToolGotFocusCount++;
	public void TrimToolLostFocus() => TrimToolLostFocusCount++;
	public void ListGotFocus() => ListGotFocusCount++;
	public void ListLostFocus() => ListLostFocusCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
