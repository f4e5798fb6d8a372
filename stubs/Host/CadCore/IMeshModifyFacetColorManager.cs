// Stand-in for the CAD core's native mesh modify facet color manager: the dialog's settings as
// plain fields and a call counter per command the dialog hands to it. It computes no geometry.
public unsafe struct IMeshModifyFacetColorManager
{
	/// <summary>The operation type the dialog edits; its value stays in the view model.</summary>
	public struct IEditableOperationType
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	public IEditableOperationType OperationTypeAs;
	public fixed char SelectionTarget[64];
	public int FaceColor;
	public int SelectMeshCount, SelectColorCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void SelectMesh() => SelectMeshCount++;
	public void SelectColor() => SelectColorCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
