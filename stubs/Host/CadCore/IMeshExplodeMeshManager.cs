// Stand-in for the CAD core's native mesh explode manager: the dialog's settings as plain fields
// and a call counter per command the dialog hands to it. It computes no geometry.
public struct IMeshExplodeMeshManager
{
	/// <summary>The result method the dialog edits; its value stays in the view model.</summary>
	public struct IEditableResultMethod
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	public bool SplitDisjointedMesh;
	public IEditableResultMethod ResultUsing;
	public double Flatness;
	public double EdgeAngleTolerance;
	public double MergePercentage;
	public bool UseNewAttributeLevel;
	public bool UseNewAttributeColor;
	/// <summary>The Preview check box (the name Preview is the command's).</summary>
	public bool PreviewOn;
	public int Level;
	public bool SeparateByLevel;
	public int ResultColor;
	public int SelectColorCount, SelectLevelCount, SelectMeshCount, PreviewCount;
	public int FlatnessSliderDragCompletedCount, FlatnessSliderDragStartedCount;
	public int EdgeAngleToleranceSliderDragCompletedCount, EdgeAngleToleranceSliderDragStartedCount;
	public int MergePercentageSliderDragCompletedCount, MergePercentageSliderDragStartedCount;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void SelectMesh() => SelectMeshCount++;
	public void Preview() => PreviewCount++;
	public void FlatnessSliderDragCompleted() => FlatnessSliderDragCompletedCount++;
	public void FlatnessSliderDragStarted() => FlatnessSliderDragStartedCount++;
	public void EdgeAngleToleranceSliderDragCompleted() => EdgeAngleToleranceSliderDragCompletedCount++;
	public void EdgeAngleToleranceSliderDragStarted() => EdgeAngleToleranceSliderDragStartedCount++;
	public void MergePercentageSliderDragCompleted() => MergePercentageSliderDragCompletedCount++;
	public void MergePercentageSliderDragStarted() => MergePercentageSliderDragStartedCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
