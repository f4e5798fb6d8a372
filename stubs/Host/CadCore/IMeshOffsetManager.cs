// Stand-in for the CAD core's native Mesh offset manager: only the nested editable method type
// that the mesh offset view model bases point at. No dialog starts on it, so it holds no settings
// and counts no calls.
public struct IMeshOffsetManager
{
	/// <summary>An editable enum value of the manager: its method type.</summary>
	public struct IEditableMethodType
	{
	}
}
