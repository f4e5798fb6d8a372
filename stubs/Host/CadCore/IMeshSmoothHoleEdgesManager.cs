// Stand-in for the CAD core's native Mesh smooth hole edges manager: the dialog's settings as
// plain fields and a call counter per command the dialog hands to it. It computes no geometry.
public unsafe struct IMeshSmoothHoleEdgesManager
{
	/// <summary>An editable enum value of the manager: the commands its editor hands to it.</summary>
	public struct IEditableResultMethod
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	public IEditableResultMethod ResultUsing;
	public double LimitAngle;
	public fixed char SelectionTarget[64];
	public bool AutomaticallyPreviewResults;
	public bool UseNewAttributeLevel;
	public bool UseNewAttributeColor;
	public int Level;
	public bool SeparateByLevel;
	public int ResultColor;
	public int SelectColorCount, SelectLevelCount, SelectMeshCount, PreviewCount, RemoveEdgesCount, SelectEdgesCount;
	public int ReselectEdgesCount, ListGotFocusCount, ListLostFocusCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void SelectMesh() => SelectMeshCount++;
	public void Preview() => PreviewCount++;
	public void RemoveEdges() => RemoveEdgesCount++;
	public void SelectEdges() => SelectEdgesCount++;
	public void ReselectEdges() => ReselectEdgesCount++;
	public void ListGotFocus() => ListGotFocusCount++;
	public void ListLostFocus() => ListLostFocusCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
