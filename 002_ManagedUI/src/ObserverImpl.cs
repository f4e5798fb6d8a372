/*
 * Six sealed wrappers each own a pointer to a native memory block. Three model wrappers read an
 * interface pointer from the block's first slot and can reset it through NativeModule. Three
 * observer wrappers pass their block together with a given observer interface pointer to
 * NativeModule. Every wrapper frees its block through NativeBlock.Free on both the explicit and
 * the finalizer path. Explicit disposal also suppresses finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeFacetSelectionModel : IDisposable
{
    /// <summary>
    /// Owned block; every accessor dereferences it, so it must still be allocated when they are
    /// called.
    /// </summary>
    private NativeLayouts.NativeBlock16_20* pPtr;

    private void OnDispose()
    {
        // Passed by ref so Free receives this field itself rather than a copy of the pointer.
        NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// Frees the same block as OnDispose. Because Dispose suppresses finalization, an explicitly
    /// disposed wrapper does not reach this path as well.
    /// </summary>
    private void OnFinalize()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public IFacetSelection* GetFacetSelection()
    {
        // The block's first pointer-sized slot holds the interface pointer, so the block address
        // is cast to a pointer-to-pointer and read once. KeepAlive keeps the wrapper alive until
        // the read is done.
        IFacetSelection* nativePtr = *(IFacetSelection**)this.pPtr;

        GC.KeepAlive(this);
        return nativePtr;
    }

    /// <summary>
    /// Returns the same pointer as GetFacetSelection; SpecialName flags it as an operator-style
    /// member.
    /// </summary>
    [SpecialName]
    public IFacetSelection* op_MemberSelection()
    {
        IFacetSelection* nativePtr = *(IFacetSelection**)this.pPtr;

        GC.KeepAlive(this);
        return nativePtr;
    }

    public void reset()
    {
        // Passes the block to NativeModule to reset the pointer it holds; the block itself stays
        // allocated until Dispose.
        NativeModule.ResetFacetSelectionPointer(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The flag only chooses between the two free paths, and both release the same block.
        if (disposing)
        {
            this.OnDispose();
        }
        else
        {
            this.OnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        // After the block is freed, finalization is suppressed so the finalizer path cannot free
        // it a second time.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed unsafe partial class NativeModelObserver2 : IDisposable
{
    /// <summary>
    /// Observer block. Unlike the model wrappers it has no getter, only reset with an observer
    /// pointer.
    /// </summary>
    private NativeLayouts.NativeBlock16_97* pPtr;

    private void OnDispose()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private void OnFinalize()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public void reset(ManagedUI.Interop.ModelObserverInterface* ptr)
    {
        // Hands both the block and the given observer pointer to NativeModule in one call.
        NativeModule.ResetModelObserverPointer(this.pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.OnDispose();
        }
        else
        {
            this.OnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed unsafe partial class NativeEditableBrushTypeModel : IDisposable
{
    /// <summary>
    /// Same pattern as the facet selection wrapper, for the editable brush type interface.
    /// </summary>
    private NativeLayouts.NativeBlock16_19* pPtr;

    private void OnDispose()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private void OnFinalize()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public IFacetSelection.IEditableBrushType* GetEditableBrushType()
    {
        // Same first-slot read as the facet selection wrapper, typed as the editable brush type
        // interface.
        IFacetSelection.IEditableBrushType* nativePtr = *(IFacetSelection.IEditableBrushType**)this.pPtr;

        GC.KeepAlive(this);
        return nativePtr;
    }

    [SpecialName]
    public IFacetSelection.IEditableBrushType* op_MemberSelection()
    {
        IFacetSelection.IEditableBrushType* nativePtr = *(IFacetSelection.IEditableBrushType**)this.pPtr;

        GC.KeepAlive(this);
        return nativePtr;
    }

    public void reset()
    {
        NativeModule.ResetEditableBrushTypePointer(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.OnDispose();
        }
        else
        {
            this.OnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed unsafe partial class NativeEditableBrushTypeObserver : IDisposable
{
    private NativeLayouts.NativeBlock16_96* pPtr;

    private void OnDispose()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private void OnFinalize()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public void reset(ManagedUI.Interop.EditableBrushTypeObserverInterface* ptr)
    {
        // Passes the brush-type observer pointer along with this wrapper's block.
        NativeModule.ResetEditableBrushTypeObserverPointer(this.pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.OnDispose();
        }
        else
        {
            this.OnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed unsafe partial class NativeBoundaryMethodModel : IDisposable
{
    /// <summary>
    /// Same model pattern again, for the brush boundary method interface.
    /// </summary>
    private NativeLayouts.NativeBlock16_18* pPtr;

    private void OnDispose()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private void OnFinalize()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public IFacetSelection.IEditableBrushBoundaryMethod* GetEditableBoundaryMethod()
    {
        IFacetSelection.IEditableBrushBoundaryMethod* nativePtr = *(IFacetSelection.IEditableBrushBoundaryMethod**)this.pPtr;

        GC.KeepAlive(this);
        return nativePtr;
    }

    [SpecialName]
    public IFacetSelection.IEditableBrushBoundaryMethod* op_MemberSelection()
    {
        IFacetSelection.IEditableBrushBoundaryMethod* nativePtr = *(IFacetSelection.IEditableBrushBoundaryMethod**)this.pPtr;

        GC.KeepAlive(this);
        return nativePtr;
    }

    public void reset()
    {
        // Resets the boundary method pointer held in the block without freeing the block.
        NativeModule.ResetBoundaryMethodPointer(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.OnDispose();
        }
        else
        {
            this.OnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed unsafe partial class NativeBoundaryMethodObserver : IDisposable
{
    /// <summary>
    /// Observer counterpart for the boundary method, with the same reset-and-free shape as the
    /// other observers.
    /// </summary>
    private NativeLayouts.NativeBlock16_95* pPtr;

    private void OnDispose()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private void OnFinalize()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public void reset(ManagedUI.Interop.BoundaryMethodObserverInterface* ptr)
    {
        NativeModule.ResetBoundaryMethodObserverPointer(this.pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.OnDispose();
        }
        else
        {
            this.OnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        // Same order as the other wrappers: free the block first, then suppress finalization.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
