// Stand-in for the CAD core's native mesh decimation manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public unsafe struct IMeshDecimationManager
{
	/// <summary>The selection type the dialog edits; its value stays in the view model.</summary>
	public struct IEditableSelectionType
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	/// <summary>The result method the dialog edits; its value stays in the view model.</summary>
	public struct IEditableResultMethod
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	public IEditableSelectionType SelectionTypeAs;
	public fixed char SelectionTarget[64];
	public IEditableResultMethod ResultUsing;
	public double PreservationAngle;
	public double ReductionGoal;
	public double ApproximateFacetShift;
	public bool UseNewAttributeLevel;
	public bool UseNewAttributeColor;
	/// <summary>The Preview check box (the name Preview is the command's).</summary>
	public bool PreviewOn;
	public int Level;
	public bool SeparateByLevel;
	public int ResultColor;
	public int SelectColorCount, SelectLevelCount, SelectTargetCount, PreviewCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void SelectTarget() => SelectTargetCount++;
	public void Preview() => PreviewCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
