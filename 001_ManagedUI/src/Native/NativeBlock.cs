using System.Runtime.InteropServices;

/// <summary>
/// The smart-pointer blocks of the native half. A handle owns one block on the native heap; the
/// block holds its object's pointer first. The object itself belongs to whoever made it (the
/// host's manager stays the host's), so freeing a block leaves the object alone.
/// </summary>
public static unsafe class NativeBlock
{
	public static T* New<T>(void* target) where T : unmanaged
	{
		T* block = (T*)NativeMemory.AllocZeroed((nuint)sizeof(T));
		*(void**)block = target;
		return block;
	}

	/// <summary>Sets the held pointer; the default zeroes it. A freed block is left alone.</summary>
	public static void Reset(void* block, void* target = null)
	{
		if (block != null)
		{
			*(void**)block = target;
		}
	}

	/// <summary>Frees the block once: the owner's field is cleared, so a second call does nothing.</summary>
	public static void Free<T>(ref T* block) where T : unmanaged
	{
		NativeMemory.Free(block);
		block = null;
	}
}
