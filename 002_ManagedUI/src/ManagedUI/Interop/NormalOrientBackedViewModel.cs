namespace ManagedUI.Interop
{
	/// <summary>
	/// The surface normal orient view model that the orient dialog's native side holds through its
	/// gcroot slot (Module1.GetSurfaceNormalOrientTarget).
	/// </summary>
	public class NormalOrientBackedViewModel { }
}
