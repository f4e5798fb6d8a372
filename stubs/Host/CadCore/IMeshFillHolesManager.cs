// Stand-in for the CAD core's native mesh fill holes manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IMeshFillHolesManager
{
	/// <summary>The entity method the dialog edits; its value stays in the view model.</summary>
	public struct IEditableEntityMethod
	{
		public int EnterKeyCount;

		public void EnterKey() => EnterKeyCount++;
	}

	/// <summary>The calculation type the dialog edits; its value stays in the view model.</summary>
	public struct IEditableCalculationType
	{
		public int EnterKeyCount;

		public void EnterKey() => EnterKeyCount++;
	}

	/// <summary>The projection type the dialog edits; its value stays in the view model.</summary>
	public struct IEditableProjectionType
	{
		public int EnterKeyCount;

		public void EnterKey() => EnterKeyCount++;
	}

	/// <summary>The smoothing method the dialog edits; its value stays in the view model.</summary>
	public struct IEditableSmoothingMethod
	{
		public int EnterKeyCount;

		public void EnterKey() => EnterKeyCount++;
	}

	public IEditableEntityMethod EntityMethodAs;
	public IEditableCalculationType CalculationTypeAs;
	public IEditableProjectionType ProjectionTypeAs;
	public IEditableSmoothingMethod SmoothingMethodAs;
	public double Height;
	public double Angle;
	public int Points;
	public int MaximumIterations;
	public bool Smoothing;
	public bool UseNewAttributeColor;
	public bool UseNewAttributeLevel;
	public int Level;
	public bool AutomaticallyPreviewResults;
	public int SelectCount, SelectColorCount, SelectLevelCount, RemoveHolesCount, SelectHolesCount, ReselectHolesCount;
	public int ListGotFocusCount, ListLostFocusCount, PreviewCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void Select() => SelectCount++;
	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void RemoveHoles() => RemoveHolesCount++;
	public void SelectHoles() => SelectHolesCount++;
	public void ReselectHoles() => ReselectHolesCount++;
	public void ListGotFocus() => ListGotFocusCount++;
	public void ListLostFocus() => ListLostFocusCount++;
	public void Preview() => PreviewCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
