// Stand-in for the CAD core's native Xform roll manager: the dialog's settings as plain fields
// and a call counter per command the dialog hands to it. It computes no geometry.
public struct IXformRollManager
{
	public int CreateResultBy;
	public int DoTransformAs;
	public int RotationAxis;
	public int PositionBy;
	public int CreateGeometryAs;
	public int Direction;
	public double Diameter;
	public double AngleTolerance;
	public double Angle;
	public bool AutoPreview;
	public bool UseNewAttributeLevel;
	public bool UseNewAttributeColor;
	public int Level;
	public int ResultColor;
	public int ReselectCount, SelectDiameterCount, SelectAngleCount, Select2PointsCount, PreviewCount, FitCount;
	public int SelectColorCount, SelectLevelCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void Reselect() => ReselectCount++;
	public void SelectDiameter() => SelectDiameterCount++;
	public void SelectAngle() => SelectAngleCount++;
	public void Select2Points() => Select2PointsCount++;
	public void Preview() => PreviewCount++;
	public void Fit() => FitCount++;
	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
