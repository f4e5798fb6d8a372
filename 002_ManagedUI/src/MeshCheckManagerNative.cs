/// <summary>Native unsafe smart pointer type (GC).</summary>
public sealed partial class MeshCheckManagerNative : System.IDisposable
{
    /// <summary>
    /// Points to the native block whose first pointer-sized slot holds the IMeshCheckManager
    /// pointer that GetNativeModel and op_MemberSelection read.
    /// </summary>
    private unsafe NativeLayouts.NativeBlock16_22* pPtr;

    private unsafe void DestroyNative()
    {
        // Frees through the ref field; FinalizeNative makes the same call, so both Dispose paths
        // release the block identically.
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void FinalizeNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>Gets the native model.</summary>
    public unsafe IMeshCheckManager* GetNativeModel()
    {
        // Reinterprets the start of the block as a pointer to the model pointer and dereferences
        // it once.
        IMeshCheckManager* returnValue = *(IMeshCheckManager**)pPtr;
        // Keeps this wrapper reachable until the pointer has been read.
        System.GC.KeepAlive(this);
        return returnValue;
    }

    /// <summary>Gets the native model for member selection.</summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe IMeshCheckManager* op_MemberSelection()
    {
        // Same read as GetNativeModel, under the member-selection operator name.
        IMeshCheckManager* returnValue = *(IMeshCheckManager**)pPtr;
        System.GC.KeepAlive(this);
        return returnValue;
    }

    /// <summary>Resets the native model.</summary>
    public unsafe void reset()
    {
        // MeshCheckViewModelBase.Cleanup calls this before the handle itself is disposed.
        Module1.ResetMeshCheckManager(pPtr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Required for correct interop")]
    protected void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
    )
    {
        // Both branches end in NativeBlock.Free on the same field.
        if (disposing)
        {
            DestroyNative();
        }
        else
        {
            FinalizeNative();
        }
    }

    /// <summary>Releases the native model.</summary>
    public void Dispose()
    {
        Dispose(disposing: true);
        // Finalization is suppressed only after the block has been freed.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
