// Stand-in for the CAD core's native Mesh refine manager: the dialog's settings as plain fields
// and a call counter per command the dialog hands to it. It computes no geometry.
public unsafe struct IMeshRefineManager
{
	/// <summary>An editable enum value of the manager: the commands its editor hands to it.</summary>
	public struct IEditableEntityMethod
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	public struct IEditableCalculationType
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

	public IEditableSelectionType SelectionTypeAs;
	public fixed char SelectionTarget[64];
	public IEditableEntityMethod EntityMethodAs;
	public IEditableCalculationType CalculationTypeAs;
	public double CurvatureTolerance;
	public double Gamma;
	public double PreservationAngle;
	public double EdgeLength;
	public int MaximumIterations;
	public bool UseNewAttributeColor;
	public bool UseNewAttributeLevel;
	public int Level;
	public bool AutoPreview;
	public int ResultColor;
	public int SelectTargetCount, SelectColorCount, SelectLevelCount, PreviewCount;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void SelectTarget() => SelectTargetCount++;
	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void Preview() => PreviewCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
