// Stand-in for the CAD core's native facet selection (the brush that paints facets on a mesh):
// its settings as plain fields and a call counter per command the selection hands to it. It
// selects nothing.
public struct IFacetSelection
{
	/// <summary>The brush type the selection edits; its value stays in the view model.</summary>
	public struct IEditableBrushType
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	/// <summary>The brush boundary method the selection edits; its value stays in the view model.</summary>
	public struct IEditableBrushBoundaryMethod
	{
		public int EnterKeyCount, DeleteCount;

		public void EnterKey() => EnterKeyCount++;
		public void Delete() => DeleteCount++;
	}

	public IEditableBrushType BrushTypeAs;
	public IEditableBrushBoundaryMethod BrushBoundaryMethodAs;
	public bool DisplayBrushBoundary;
	public bool WrapBrushBoundaryAroundMesh;
	public double BrushRadius;
	public int ResetSelectionCount, MaskCount, UnmaskCount, UnselectMaskedColorsCount, SelectMaskedColorsCount, SampleFacetColorCount;

	public void ResetSelection() => ResetSelectionCount++;
	public void Mask() => MaskCount++;
	public void Unmask() => UnmaskCount++;
	public void UnselectMaskedColors() => UnselectMaskedColorsCount++;
	public void SelectMaskedColors() => SelectMaskedColorsCount++;
	public void SampleFacetColor() => SampleFacetColorCount++;
}
