using System.Runtime.InteropServices;

/// <summary>
/// The native functions of Module1 that the part calls: FreeNativeMemory frees a native block.
/// </summary>
internal partial class Module1
{
	internal static unsafe void FreeNativeMemory(void* block)
	{
		NativeMemory.Free(block);
	}
}
