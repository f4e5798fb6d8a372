using System.Runtime.InteropServices;

/// <summary>
/// The native functions of Module1 that the part calls and the first commit does not hold.
/// </summary>
internal partial class Module1
{
	internal static unsafe void FreeNativeMemory(void* block)
	{
		NativeMemory.Free(block);
	}
}
