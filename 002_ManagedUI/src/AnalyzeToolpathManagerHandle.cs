/*
 * Wraps a native IAnalyzeToolpathManager pointer in a block obtained from NativeBlock.New. It
 * hands that pointer back through GetManager and op_MemberSelection. It releases the block through
 * NativeBlock.Free on both the Dispose path and the finalizer path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

public sealed partial class AnalyzeToolpathManagerHandle : IDisposable
{
    /// <summary>
    /// Block whose first pointer-sized slot holds the manager pointer; Free takes the field by ref.
    /// </summary>
    private unsafe NativeLayouts.NativeBlock16_10* pPtr;

    public unsafe AnalyzeToolpathManagerHandle(IAnalyzeToolpathManager* nativeModel)
    {
        pPtr = global::NativeBlock.New<NativeLayouts.NativeBlock16_10>(nativeModel);
    }

    private unsafe void DestroyNative()
    {
        global::NativeBlock.Free(ref pPtr);
    }

    private unsafe void FinalizeNative()
    {
        global::NativeBlock.Free(ref pPtr);
    }

    public unsafe IAnalyzeToolpathManager* GetManager()
    {
        // Reads the manager pointer out of the block's first slot, so it depends on the block
        // created in the constructor still being allocated.
        return *(IAnalyzeToolpathManager**)pPtr;
    }

    [SpecialName]
    public unsafe IAnalyzeToolpathManager* op_MemberSelection()
    {
        return *(IAnalyzeToolpathManager**)pPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetAnalyzeToolpathManagerPointer(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // Both branches end in the same Free call, so the block is released the same way from
        // Dispose or from a finalizer.
        if (disposing)
        {
            DestroyNative();
        }
        else
        {
            FinalizeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
