/*
 * Holds a wireframe modify length manager and its observer in two natively allocated blocks, using
 * the same pattern as the other manager handles. The model handle returns the stored manager
 * pointer and can reset it through Module1, and the observer handle can have a callbacks pointer
 * installed through Module1. Dispose, on either path, frees the block through NativeBlock.Free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>
/// ワイヤフレーム長さ修正マネージャのインターフェースにアクセスするためのスマートポインタ クラスです。
/// </summary>
public sealed partial class WireframeModifyLengthModelHandle : IDisposable
{
    /// <summary>
    /// GetModel and op_MemberSelection read the first 64 bits of this block as the manager pointer,
    /// so they must not be called after Dispose.
    /// </summary>
    private unsafe global::NativeLayouts.NativeBlock16_71* pPtr;

    public unsafe WireframeModifyLengthModelHandle(global::IWireframeModifyLengthManager* nativeModel)
    {
        this.pPtr = global::NativeBlock.New<global::NativeLayouts.NativeBlock16_71>(nativeModel);
    }

    private unsafe void ReleaseModel()
    {
        global::NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizeModel()
    {
        global::NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// このスマートポインタが保持する実体に対するポインタを取得します。
    /// </summary>
    public unsafe global::IWireframeModifyLengthManager* GetModel()
    {
        // KeepAlive on the next line keeps the handle reachable until this read has finished.
        var ret = *(long*) pPtr;
        GC.KeepAlive(this);
        return (global::IWireframeModifyLengthManager*) ret;
    }
    /// <summary>
    /// このスマートポインタが保持する実体に対するポインタを取得します。
    /// </summary>
    [SpecialName]
    public unsafe global::IWireframeModifyLengthManager* op_MemberSelection()
    {
        var ret = *(long*) pPtr;
        GC.KeepAlive(this);
        return (global::IWireframeModifyLengthManager*) ret;
    }
    public unsafe void reset()
    {
        // Passes the whole block to Module1.ResetModifyLengthManager; KeepAlive holds the handle
        // live until the call returns.
        Module1.ResetModifyLengthManager(pPtr);
        GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseModel();
        }
        else
        {
            FinalizeModel();
        }
    }
    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

}
/// <summary>
/// ワイヤフレーム長さ修正マネージャのオブザーバーのインターフェースにアクセスするためのスマートポインタ クラスです。
/// </summary>
public sealed partial class WireframeModifyLengthObserverHandle : IDisposable
{
    /// <summary>
    /// Freed by either dispose helper; reset passes it to Module1 together with a callbacks
    /// pointer.
    /// </summary>
    private unsafe global::NativeLayouts.OpaqueBlock16D* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe WireframeModifyLengthObserverHandle()
    {
        this.pPtr = global::NativeBlock.New<global::NativeLayouts.OpaqueBlock16D>(null);
    }

    private unsafe void ReleaseObserver()
    {
        global::NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizeObserver()
    {
        global::NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// 指定されたスマートポインタが管理するインターフェースへのポインタに置き換えます。
    /// </summary>
    /// <param name="ptr">交換後のスマートポインタが管理するインターフェースへのポインタです。</param>
    public unsafe void reset(ManagedUI.Interop.NativeWireframeModifyLengthObserverCallbacks* ptr)
    {
        // Module1.ResetModifyLengthObserver receives the block and the new callbacks pointer.
        Module1.ResetModifyLengthObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseObserver();
        }
        else
        {
            FinalizeObserver();
        }
    }
    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

}
