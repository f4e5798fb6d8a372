/*
 * Owns a native block whose first field holds a model pointer, and hands that pointer out through
 * two identical accessors. reset asks the native module to reset the pointer while keeping the
 * block. Both disposal paths free the block.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.ExceptionServices;
using global::System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	public sealed partial class NativeModelHandle : global::System.IDisposable
	{
		private unsafe global::NativeInterop.NativeRecord58* pPtr;

		private unsafe void DestroyNative()
		{
			global::NativeBlock.Free(ref pPtr);
		}

		private unsafe void FinalizeNative()
		{
			global::NativeBlock.Free(ref pPtr);
		}

		/// <summary>
		/// Reinterprets the start of the block as the stored model pointer and reads it.
		/// GC.KeepAlive keeps this handle reachable until after the read.
		/// </summary>
		public unsafe global::IMeshTrimToPlaneManager* GetModelPointer()
		{
			global::IMeshTrimToPlaneManager* result = *(global::IMeshTrimToPlaneManager**)pPtr;
			global::System.GC.KeepAlive(this);
			return result;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public unsafe global::IMeshTrimToPlaneManager* op_MemberSelection()
		{
			global::IMeshTrimToPlaneManager* result = *(global::IMeshTrimToPlaneManager**)pPtr;
			global::System.GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Resets what the block points to but keeps the block itself, which only Dispose frees.
		/// </summary>
		public unsafe void reset()
		{
			global::NativeModule.ResetModelPointer(pPtr);
			global::System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Both paths free the same block. NativeBlock.Free takes pPtr by ref, so it can update the
		/// field.
		/// </summary>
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

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
			global::System.GC.KeepAlive(this);
		}
	}
}
