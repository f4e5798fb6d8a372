// Stand-in for the CAD core's native mesh modify facets manager: the dialog's settings as plain
// fields, the facet selection it holds, and a call counter per command the dialog hands to it. It
// computes no geometry.
public unsafe struct IMeshModifyFacetsManager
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
	public bool AutomaticallyPreviewResults;
	public bool UseNewAttributeColor;
	public bool UseNewAttributeLevel;
	public int Level;
	public bool SeparateByLevel;
	public int ResultColor;
	public IFacetSelection FacetSelection;
	public int SelectMeshCount, PreviewCount, SelectColorCount, SelectLevelCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void SelectMesh() => SelectMeshCount++;
	public void Preview() => PreviewCount++;
	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
