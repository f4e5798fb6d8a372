/*
 * Two disposable handles that each own one native block from NativeBlock.New.
 * XformEntityManagerHandle stores an entity-manager pointer in its block and reads it back on
 * request. ModelObserverHandle7 holds a block created from null. Both free their block through
 * NativeBlock.Free on either branch of Dispose(bool).
 */
using System;
using System.Security;
using NativeInterop;
using ManagedUI.Interop;
using System.Security.Permissions;
using System.Runtime.Versioning;

public sealed partial class XformEntityManagerHandle : IDisposable
{
    private unsafe NativeRecord119* pPtr;

    public unsafe XformEntityManagerHandle(IXformOffsetEntityManager* entityManager)
    {
        // The block is built from the manager pointer and owned by this handle until Dispose frees
        // it.
        pPtr = NativeBlock.New<NativeRecord119>(entityManager);
    }

    private unsafe void DestroyEntityManager()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void FinalizeEntityManager()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe IXformOffsetEntityManager* GetEntityManager()
    {
        // The manager pointer sits at the start of the block, so reading it back only needs the
        // block pointer cast to a pointer-to-pointer.
        IXformOffsetEntityManager* result = *(IXformOffsetEntityManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe IXformOffsetEntityManager* op_MemberSelection()
    {
        // Returns the same value as GetEntityManager, read the same way.
        IXformOffsetEntityManager* result = *(IXformOffsetEntityManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        Module1.ResetEntityManagerRecord(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Both branches free the block; the split only separates the explicit path from the
    /// non-disposing one.
    /// </summary>
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyEntityManager();
        }
        else
        {
            FinalizeEntityManager();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class ModelObserverHandle7 : IDisposable
{
    private unsafe Blob16N85* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe ModelObserverHandle7()
    {
        pPtr = NativeBlock.New<Blob16N85>(null);
    }

    private unsafe void DestroyModelObserver()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void FinalizeModelObserver()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe void reset()
    {
        Module1.ResetModelObserverRecord(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Mirrors XformEntityManagerHandle: either branch frees the observer block.
    /// </summary>
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyModelObserver();
        }
        else
        {
            FinalizeModelObserver();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
