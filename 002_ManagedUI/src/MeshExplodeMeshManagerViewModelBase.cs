/// <summary>
/// The base that the explode mesh view model names and no file of the part holds: the model base
/// of the explode manager, to which it adds nothing.
/// </summary>
public class MeshExplodeMeshManagerViewModelBase : ManagedUI.Interop.NativeModelViewModelBase7
{
}
