namespace ManagedUI.Interop
{
	/// <summary>
	/// The surface normal orient view model that the orient dialog's native side holds through its
	/// gcroot slot (Module1.GetSurfaceNormalOrientTarget); the first commit does not hold it.
	/// </summary>
	public class NormalOrientBackedViewModel { }
}
