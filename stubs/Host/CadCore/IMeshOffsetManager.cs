// Stand-in for the CAD core's native Mesh offset manager: the dialog's settings as plain
// fields and a call counter per command the dialog hands to it. It computes no geometry.
public struct IMeshOffsetManager
{
	/// <summary>An editable enum value of the manager: its method type.</summary>
	public struct IEditableMethodType
	{
	}
}
