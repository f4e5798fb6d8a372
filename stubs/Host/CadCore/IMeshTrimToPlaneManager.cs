// Stand-in for the CAD core's native Mesh trim to plane manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public unsafe struct IMeshTrimToPlaneManager
{
	/// <summary>An editable enum value of the manager: the commands its editor hands to it.</summary>
	public struct IEditableSelectMethod
	{
		public int EnterKeyCount;

		public void EnterKey() => EnterKeyCount++;
	}

	public IEditableSelectMethod SelectMethodAs;
	public bool CreateCap;
	public bool SplitMesh;
	public fixed char PlaneName[64];
	public int RemoveTargetMeshCount, ReverseTargetMeshCount, ReverseAllCount, AddSelectionCount, ReselectAllCount;
	public int PlaneByLineCount, PlaneByEntitiesCount, NamedPlaneCount, DynamicPlaneCount, PlaneNameGotFocusCount;
	public int PlaneNameLostFocusCount, ListGotFocusCount, ListLostFocusCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void RemoveTargetMesh() => RemoveTargetMeshCount++;
	public void ReverseTargetMesh() => ReverseTargetMeshCount++;
	public void ReverseAll() => ReverseAllCount++;
	public void AddSelection() => AddSelectionCount++;
	public void ReselectAll() => ReselectAllCount++;
	public void PlaneByLine() => PlaneByLineCount++;
	public void PlaneByEntities() => PlaneByEntitiesCount++;
	public void NamedPlane() => NamedPlaneCount++;
	public void DynamicPlane() => DynamicPlaneCount++;
	public void PlaneNameGotFocus() => PlaneNameGotFocusCount++;
	public void PlaneNameLostFocus() => PlaneNameLostFocusCount++;
	public void ListGotFocus() => ListGotFocusCount++;
	public void ListLostFocus() => ListLostFocusCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
