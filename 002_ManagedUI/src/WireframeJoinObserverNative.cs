/// <summary>Native unsafe smart pointer type (STL).</summary>
public sealed partial class WireframeJoinObserverNative : System.IDisposable
{
    /// <summary>
    /// Block for the wireframe join observer; it is created without an observer and later given one
    /// through reset.
    /// </summary>
    private unsafe NativeLayouts.OpaqueBlock16C* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe WireframeJoinObserverNative()
    {
        // Passes null to NativeBlock.New, so the block starts with no observer pointer;
        // ViewModelBase7 creates this handle right after the model handle.
        this.pPtr = global::NativeBlock.New<NativeLayouts.OpaqueBlock16C>(null);
    }

    private unsafe void DestroyNative()
    {
        // Frees through the ref field, the same call that FinalizeNative makes.
        global::NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizeNative()
    {
        global::NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>Resets the native observer to the given pointer.</summary>
    public unsafe void reset(ManagedUI.Interop.WireframeJoinObserver* ptr)
    {
        // Module1 receives both this block and the new observer pointer.
        Module1.ResetWireframeJoinObserver(pPtr, ptr);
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
        // Both branches release the block in the same way.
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
