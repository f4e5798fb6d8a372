/// <summary>Native unsafe smart pointer type (STL).</summary>
public sealed partial class MeshCheckObserverNative : System.IDisposable
{
    /// <summary>
    /// Points to the native block for the mesh check observer; reset hands it to Module1 together
    /// with an observer pointer.
    /// </summary>
    private unsafe NativeLayouts.NativeBlock16_99* pPtr;

    private unsafe void DestroyNative()
    {
        // Frees through the ref field, the same call that FinalizeNative makes.
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void FinalizeNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>Resets the native observer to the given pointer.</summary>
    public unsafe void reset(ManagedUI.Interop.MeshCheckObserver* ptr)
    {
        // Module1 receives both this block and the new observer pointer.
        Module1.ResetMeshCheckObserver(pPtr, ptr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Required for correct interop")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Required for correct interop")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Required for correct interop")]
    protected void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
    )
    {
        // Whether disposing is true or false, the block is freed the same way.
        if (disposing)
        {
            DestroyNative();
        }
        else
        {
            FinalizeNative();
        }
    }

    /// <summary>Releases the native observer.</summary>
    public void Dispose()
    {
        Dispose(disposing: true);
        // Suppresses finalization after the block has been freed.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
