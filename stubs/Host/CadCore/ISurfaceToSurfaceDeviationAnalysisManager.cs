// Stand-in for the CAD core's native surface-to-surface deviation analysis manager: the dialog's
// settings as plain fields, its point grid, point string and deviation mode editables, and a
// call counter per command the dialog hands to it. It computes no deviation.
public unsafe struct ISurfaceToSurfaceDeviationAnalysisManager
{
	public struct IEditablePointGridMode
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	public struct IEditablePointStringMode
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	public struct IEditableDeviationModes
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	public int PointGridBy;
	public double ChordHeightTolerance;
	public int PointStringNumT;
	public int PointGridNumU;
	public int PointGridNumV;
	public bool MaxDistCheckBox;
	public bool DontDisplayLessThan;
	public bool ShowAllDeviations;
	public bool DisplayRed;
	public bool DisplayOrange;
	public bool DisplayYellow;
	public bool DisplayLightGreen;
	public bool DisplayGreen;
	public bool DisplayLightCyan;
	public bool DisplayCyan;
	public bool DisplayLightBlue;
	public bool DisplayBlue;
	public double MaximumDistance;
	public double DeviationTolerance;
	public fixed char MaximumNegativeDeviation[64];
	public fixed char MaximumPositiveDeviation[64];
	public fixed char AverageDeviation[64];
	public fixed char RedRange[64];
	public fixed char OrangeRange[64];
	public fixed char YellowRange[64];
	public fixed char LightGreenRange[64];
	public fixed char GreenRange[64];
	public fixed char LightCyanRange[64];
	public fixed char CyanRange[64];
	public fixed char LightBlueRange[64];
	public fixed char BlueRange[64];
	public IEditablePointStringMode PointString;
	public IEditablePointGridMode PointGrid;
	public IEditableDeviationModes DeviationMode;
	public int RedColor;
	public int OrangeColor;
	public int YellowColor;
	public int LightGreenColor;
	public int GreenColor;
	public int LightCyanColor;
	public int CyanColor;
	public int LightBlueColor;
	public int BlueColor;
	public int AddReferencePointsCount, RemoveReferencePointsCount, ReselectAllReferencePointsCount, ReferencePointsListGotFocusCount, ReferencePointsListLostFocusCount;
	public int AddReferenceCurvesCount, RemoveReferenceCurvesCount, ReselectAllReferenceCurvesCount, ReferenceCurvesListGotFocusCount, ReferenceCurvesListLostFocusCount;
	public int AddReferenceSurfacesCount, RemoveReferenceSurfacesCount, ReselectAllReferenceSurfacesCount, ReferenceSurfacesListGotFocusCount, ReferenceSurfacesListLostFocusCount;
	public int AddTargetCurvesCount, RemoveTargetCurvesCount, ReselectAllTargetCurvesCount, TargetCurvesListGotFocusCount, TargetCurvesListLostFocusCount;
	public int AddTargetSurfacesCount, RemoveTargetSurfacesCount, ReselectAllTargetSurfacesCount, TargetSurfacesListGotFocusCount, TargetSurfacesListLostFocusCount;
	public int FlipColorsCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void AddReferencePoints() => AddReferencePointsCount++;
	public void RemoveReferencePoints() => RemoveReferencePointsCount++;
	public void ReselectAllReferencePoints() => ReselectAllReferencePointsCount++;
	public void ReferencePointsListGotFocus() => ReferencePointsListGotFocusCount++;
	public void ReferencePointsListLostFocus() => ReferencePointsListLostFocusCount++;
	public void AddReferenceCurves() => AddReferenceCurvesCount++;
	public void RemoveReferenceCurves() => RemoveReferenceCurvesCount++;
	public void ReselectAllReferenceCurves() => ReselectAllReferenceCurvesCount++;
	public void ReferenceCurvesListGotFocus() => ReferenceCurvesListGotFocusCount++;
	public void ReferenceCurvesListLostFocus() => ReferenceCurvesListLostFocusCount++;
	public void AddReferenceSurfaces() => AddReferenceSurfacesCount++;
	public void RemoveReferenceSurfaces() => RemoveReferenceSurfacesCount++;
	public void ReselectAllReferenceSurfaces() => ReselectAllReferenceSurfacesCount++;
	public void ReferenceSurfacesListGotFocus() => ReferenceSurfacesListGotFocusCount++;
	public void ReferenceSurfacesListLostFocus() => ReferenceSurfacesListLostFocusCount++;
	public void AddTargetCurves() => AddTargetCurvesCount++;
	public void RemoveTargetCurves() => RemoveTargetCurvesCount++;
	public void ReselectAllTargetCurves() => ReselectAllTargetCurvesCount++;
	public void TargetCurvesListGotFocus() => TargetCurvesListGotFocusCount++;
	public void TargetCurvesListLostFocus() => TargetCurvesListLostFocusCount++;
	public void AddTargetSurfaces() => AddTargetSurfacesCount++;
	public void RemoveTargetSurfaces() => RemoveTargetSurfacesCount++;
	public void ReselectAllTargetSurfaces() => ReselectAllTargetSurfacesCount++;
	public void TargetSurfacesListGotFocus() => TargetSurfacesListGotFocusCount++;
	public void TargetSurfacesListLostFocus() => TargetSurfacesListLostFocusCount++;
	public void FlipColors() => FlipColorsCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
