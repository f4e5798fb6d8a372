using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;
using System.Windows;

using ManagedUI.Interop;

public sealed unsafe partial class ValueObserverHandle : IDisposable
{
    /// <summary>
    /// Native observer holder; this handle exposes only reset and disposal.
    /// </summary>
    private NativeInterop.Blob16N65* pPtr;

	/// <summary>
	/// Releases the observer through the native helper and keeps this handle alive until that call
	/// returns.
	/// </summary>
	public void reset()
	{
		Module1.xva(pPtr);
		GC.KeepAlive(this);
	}

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        if (disposing)
        {
            this.aeql();
        }
        else
        {
            this.aeqk();
        }
    }

    /// <summary>
    /// Disposes once on the managed path and suppresses finalization.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
