// Stand-in for the CAD core's native Xform dynamic manager: the dialog's settings as plain fields
// and a call counter per command the dialog hands to it. It computes no geometry.
public struct IXformDynamicManager
{
	public bool IsCopy;
	public bool IsSingle;
	public bool OnlyApplyLastTransform;
	public bool BothDirections;
	public bool SetToGeometryWhenPlaced;
	public int CopyCount;
	public bool UseNewAttributeLevel;
	public bool UseNewAttributeColor;
	public int Level;
	public bool SeparateByLevel;
	public int ResultColor;
	public int ReselectAllCount, MoveToCplaneOriginCount, MoveToWorldOriginCount, MoveToTplaneOriginCount, MoveToWCSOriginCount;
	public int AlignWithCplaneAxesCount, AlignWithWorldAxesCount, AlignWithTplaneAxesCount, AlignWithWCSAxesCount;
	public int SelectColorCount, SelectLevelCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void ReselectAll() => ReselectAllCount++;
	public void MoveToCplaneOrigin() => MoveToCplaneOriginCount++;
	public void MoveToWorldOrigin() => MoveToWorldOriginCount++;
	public void MoveToTplaneOrigin() => MoveToTplaneOriginCount++;
	public void MoveToWCSOrigin() => MoveToWCSOriginCount++;
	public void AlignWithCplaneAxes() => AlignWithCplaneAxesCount++;
	public void AlignWithWorldAxes() => AlignWithWorldAxesCount++;
	public void AlignWithTplaneAxes() => AlignWithTplaneAxesCount++;
	public void AlignWithWCSAxes() => AlignWithWCSAxesCount++;
	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
