namespace DrabeVex.Interop
{
	/// <summary>
	/// The Mesh offset dialog's view model: it holds the nested editable method type that its base
	/// registers.
	/// </summary>
	public class MeshOffsetManagerViewModel : ManagedUI.Interop.MeshOffsetViewModelBase
	{
		/// <summary>The editor of the manager's method type, over 001's base for that value.</summary>
		public class EditableMethodTypeViewModel : ManagedUI.Interop.EditableNativeModelViewModelBase
		{
		}
	}
}
