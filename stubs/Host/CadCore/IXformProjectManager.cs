// Stand-in for the CAD core's native Xform project manager: the dialog's settings as plain fields
// and a call counter per command the dialog hands to it. It computes no geometry.
public struct IXformProjectManager
{
	public int CreateResultBy;
	public int ProjectBy;
	public int Direction;
	public int CreateProjectBy;
	public int Format;
	public double Distance;
	public double Tolerance;
	public bool FindMultiples;
	public bool UseMaximumDistance;
	public double MaximumDistance;
	public bool JoinResults;
	public bool JoinEnabled;
	public bool DirectionEnabled;
	public bool ProjectByEnabled;
	public double JoinTolerance;
	public bool ProjectPoints;
	public bool ProjectLines;
	public double LineLength;
	public bool OutputToFile;
	public bool AutoPreview;
	public bool UseNewAttributeLevel;
	public bool UseNewAttributeColor;
	public int Level;
	public int ResultColor;
	public int SelectGeometryCount, ReselectGeometryCount, RemoveGeometryCount, ListGotFocusCount, ListLostFocusCount;
	public int SelectDistanceCount, SelectSurfaceCount, ReverseAllLinesCount, PreviewCount, FitCount, SelectColorCount, SelectLevelCount;
	public int OKCount, ApplyCount, CancelCount, HelpCount;

	public void SelectGeometry() => SelectGeometryCount++;
	public void ReselectGeometry() => ReselectGeometryCount++;
	public void RemoveGeometry() => RemoveGeometryCount++;
	public void ListGotFocus() => ListGotFocusCount++;
	public void ListLostFocus() => ListLostFocusCount++;
	public void SelectDistance() => SelectDistanceCount++;
	public void SelectSurface() => SelectSurfaceCount++;
	public void ReverseAllLines() => ReverseAllLinesCount++;
	public void Preview() => PreviewCount++;
	public void Fit() => FitCount++;
	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
