namespace ManagedUI.Shared
{
	/// <summary>The message box the dialogs show inside the host; MeshExplodeMesh names it and calls none of it.</summary>
	public static class HostedMessageBox
	{
	}
}
