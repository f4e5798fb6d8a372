// Stand-in for the CAD core's native wireframe break many pieces manager: the dialog's settings as
// plain fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IWireframeBreakManyPiecesManager
{
	public int Method;
	public int BreakAction;
}
