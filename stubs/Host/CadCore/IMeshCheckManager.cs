// Stand-in for the CAD core's native mesh check manager: the dialog's settings as plain fields
// and a call counter per command the dialog hands to it. It computes no geometry.
public struct IMeshCheckManager
{
	public bool DeleteProblemFacets;
	public bool SaveGeometry;
	public bool UseColor;
	public bool UseLevel;
	public int Level;
	public int ResultColor;
	public int SelectColorCount, SelectLevelCount, OKCount, ApplyCount, CancelCount, HelpCount;

	public void SelectColor() => SelectColorCount++;
	public void SelectLevel() => SelectLevelCount++;
	public void OK() => OKCount++;
	public void Apply() => ApplyCount++;
	public void Cancel() => CancelCount++;
	public void Help() => HelpCount++;
}
