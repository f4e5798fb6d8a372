/*
 * Two disposable handles around NativeBlock blocks for mesh refinement. One wraps a refine manager
 * pointer and reads it back from the block's first slot, and the other holds a block created with
 * no target. Both free their block through NativeBlock.Free from either Dispose or the finalizer.
 * Both call GC.KeepAlive after touching the block, so finalization cannot race the call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

public sealed unsafe partial class NativeRefineManagerHandle : IDisposable
{
    private NativeInterop.NativeRecord49* pPtr;

    public NativeRefineManagerHandle(IMeshRefineManager* refineManager)
    {
        pPtr = NativeBlock.New<NativeInterop.NativeRecord49>(refineManager);
    }

    private void Destroy()
    {
        NativeBlock.Free(ref pPtr);
    }

    private void FinalizeNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    public IMeshRefineManager* GetRefineManager()
    {
        // Loads the manager pointer from the start of the block; op_MemberSelection performs the
        // same read.
        IMeshRefineManager* ief_return_value = *(IMeshRefineManager**)pPtr;
        GC.KeepAlive( this );
        return ief_return_value;
    }

    [SpecialName]
    public IMeshRefineManager* op_MemberSelection()
    {
        IMeshRefineManager* ief_return_value = *(IMeshRefineManager**)pPtr;
        GC.KeepAlive( this );
        return ief_return_value;
    }

    public void reset()
    {
        // Passes the block to Module1.ResetRefineManager; pPtr is unchanged and is still freed on
        // Dispose.
        Module1.ResetRefineManager( pPtr );
        GC.KeepAlive( this );
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose( bool disposing )
    {
        if ( disposing )
        {
            Destroy();
        }
        else
        {
            FinalizeNative();
        }
    }

    ~NativeRefineManagerHandle()
    {
        Dispose( false );
        GC.KeepAlive( this );
    }

    public void Dispose()
    {
        Dispose( true );
        // Suppressing finalization after disposal keeps the block from reaching NativeBlock.Free
        // twice.
        GC.SuppressFinalize( this );
        GC.KeepAlive( this );
    }
}

public sealed unsafe partial class NativeRefineHandle : IDisposable
{
    private NativeInterop.Blob16N49* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public NativeRefineHandle()
    {
        pPtr = NativeBlock.New<NativeInterop.Blob16N49>(null);
    }

    private void Destroy()
    {
        NativeBlock.Free(ref pPtr);
    }

    private void FinalizeNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    public void reset()
    {
        // Passes the block to Module1.ResetRefine; the handle keeps its reference and still frees
        // it on Dispose.
        Module1.ResetRefine( pPtr );
        GC.KeepAlive( this );
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose( bool disposing )
    {
        if ( disposing )
        {
            Destroy();
        }
        else
        {
            FinalizeNative();
        }
    }

    ~NativeRefineHandle()
    {
        Dispose( false );
        GC.KeepAlive( this );
    }

    public void Dispose()
    {
        Dispose( true );
        GC.SuppressFinalize( this );
        GC.KeepAlive( this );
    }
}
