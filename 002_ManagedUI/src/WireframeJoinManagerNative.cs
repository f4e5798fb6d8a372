/// <summary>Native unsafe smart pointer type (GC).</summary>
public sealed partial class WireframeJoinManagerNative : System.IDisposable
{
    /// <summary>
    /// Block allocated in the constructor; its first pointer-sized slot is read back as the
    /// IWireframeJoinManager pointer.
    /// </summary>
    private unsafe NativeLayouts.NativeBlock16_70* pPtr;

    /// <summary>
    /// ViewModelBase7 calls this with the pointer it was given, so the wireframe view models reach
    /// the native object through this block.
    /// </summary>
    public unsafe WireframeJoinManagerNative(IWireframeJoinManager* nativeModel)
    {
        // Allocates a block of the NativeBlock16_70 layout and passes nativeModel to it.
        this.pPtr = global::NativeBlock.New<NativeLayouts.NativeBlock16_70>(nativeModel);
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

    /// <summary>Gets the native model.</summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Readability", "RCS1085:Use auto-implemented property", Justification = "Accesses C++/CLI static constructor")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Public API Design", "RCS1105:Change property to method", Justification = "Accesses C++/CLI static constructor")]
    public unsafe IWireframeJoinManager* GetNativeModel()
    {
        // Reads the model pointer from the start of the block; the wireframe view models call OK,
        // Apply, Cancel, Help and Reselect on this address.
        IWireframeJoinManager* returnValue = *(IWireframeJoinManager**)pPtr;
        System.GC.KeepAlive(this);
        return returnValue;
    }

    /// <summary>Gets the native model for member selection.</summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe IWireframeJoinManager* op_MemberSelection()
    {
        // Same read as GetNativeModel, under the member-selection operator name.
        IWireframeJoinManager* returnValue = *(IWireframeJoinManager**)pPtr;
        System.GC.KeepAlive(this);
        return returnValue;
    }

    /// <summary>Resets the native model.</summary>
    public unsafe void reset()
    {
        // Called from ViewModelBase7.Cleanup after the command and property setters have been
        // reset, and before the handle is disposed.
        Module1.ResetWireframeJoinManager(pPtr);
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
        // Both branches free the same block with the same call.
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
        // Suppresses finalization only after the block has been freed.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
