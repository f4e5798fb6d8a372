// Stand-in for the CAD core's native Mesh trim to chains manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public unsafe struct IMeshTrimToChainsManager
{
	public bool SplitMesh;
	public bool CreateCap;
	public fixed char TargetChain[64];
	public int AddTargetMeshesCount, ReselectTargetMeshesCount, RemoveTargetMeshCount, ReverseTargetMeshCount;
	public int ReverseAllTargetMeshesCount, SelectTargetChainCount, TargetMeshesListGotFocusCount, TargetMeshesListLostFocusCount;
	public int TargetChainGotFocusCount, TargetChainLostFocusCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void AddTargetMeshes() => AddTargetMeshesCount++;
	public void ReselectTargetMeshes() => ReselectTargetMeshesCount++;
	public void RemoveTargetMesh() => RemoveTargetMeshCount++;
	public void ReverseTargetMesh() => ReverseTargetMeshCount++;
	public void ReverseAllTargetMeshes() => ReverseAllTargetMeshesCount++;
	public void SelectTargetChain() => SelectTargetChainCount++;
	public void TargetMeshesListGotFocus() => TargetMeshesListGotFocusCount++;
	public void TargetMeshesListLostFocus() => TargetMeshesListLostFocusCount++;
	public void TargetChainGotFocus() => TargetChainGotFocusCount++;
	public void TargetChainLostFocus() => TargetChainLostFocusCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
