// Stand-in for the CAD core's native Xform distribute manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IXformDistributeManager
{
	/// <summary>The editable Vector/Chain choice; its editor hands EnterKey and Delete to it.</summary>
	public struct IEditableDistributionMethod
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	/// <summary>The editable Rotate/Translate choice; its editor hands EnterKey and Delete to it.</summary>
	public struct IEditableChainingMethod
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	public int CreateResultBy;
	public int FitVectorPlacementBy;
	public int DistributeDistanceBy;
	public int AlignmentBy;
	public int OrientBy;
	public IEditableDistributionMethod DistributeUsing;
	public IEditableChainingMethod ChainByUsing;
	public double Margin1;
	public double Margin2;
	public bool AreMarginsLocked;
	public int Number;
	public double Spacing;
	public int MaximumNumber;
	public bool VectorOffset;
	public double Distance;
	public bool AutoPreview;
	public bool UseNewAttributeLevel;
	public bool UseNewAttributeColor;
	public int Level;
	public bool SeparateByLevel;
	public int ResultColor;
	public int ReselectGeometryCount, ReselectFitVectorCount, SelectPointCount, ReselectAlignmentGeometryCount, PreviewCount, FitCount;
	public int SelectColorCount, SelectLevelCount, SelectVectorCount, SelectChainCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void ReselectGeometry() => ReselectGeometryCount++;
	public void ReselectFitVector() => ReselectFitVectorCount++;
	public void SelectPoint() => SelectPointCount++;
	public void ReselectAlignmentGeometry() => ReselectAlignmentGeometryCount++;
	public void Preview() => PreviewCount++;
	public void Fit() => FitCount++;
	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void SelectVector() => SelectVectorCount++;
	public void SelectChain() => SelectChainCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
