/*
 * Owns a native observer block and frees it on either disposal path. Unlike NativeModelHandle it
 * exposes no pointer, only a reset that goes through the native module.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.ExceptionServices;
using global::System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	public sealed partial class NativeObserverHandle : global::System.IDisposable
	{
		private unsafe global::NativeInterop.Blob16N58* pPtr;

		private unsafe void DestroyNative()
		{
			global::NativeBlock.Free(ref pPtr);
		}

		private unsafe void FinalizeNative()
		{
			global::NativeBlock.Free(ref pPtr);
		}

		public unsafe void reset()
		{
			global::NativeModule.ResetObserverPointer(pPtr);
			global::System.GC.KeepAlive(this);
		}

		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
		{
			if (disposing)
			{
				DestroyNative();
				return;
			}
			FinalizeNative();
		}

		/// <summary>
		/// Frees the block on the managed path, then SuppressFinalize keeps any finalizer from
		/// running on this handle afterwards.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
			global::System.GC.KeepAlive(this);
		}
	}
}
