// Stand-in for the CAD core's native Mesh smooth area manager: the dialog's settings as plain fields
// and a call counter per command the dialog hands to it. It computes no geometry.
public unsafe struct IMeshSmoothAreaManager
{
	/// <summary>An editable enum value of the manager: the commands its editor hands to it.</summary>
	public struct IEditableEntityMethod
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	public struct IEditableSmoothingMethod
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	public struct IEditableSelectionType
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	public IEditableEntityMethod EntityMethodAs;
	public IEditableSelectionType SelectionTypeAs;
	public fixed char SelectionTarget[64];
	public IEditableSmoothingMethod SmoothingMethodAs;
	public int MaximumIterations;
	public bool AutomaticallyPreviewResults;
	public bool UseNewAttributeColor;
	public bool UseNewAttributeLevel;
	public int Level;
	public bool SeparateByLevel;
	public int ResultColor;
	public int SelectMeshCount, PreviewCount, SelectColorCount, SelectLevelCount;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void SelectMesh() => SelectMeshCount++;
	public void Preview() => PreviewCount++;
	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
