/*
 * Wraps a native memory block whose first slot holds an IEditableCalculationType pointer. The
 * calculation-type view model reads it through GetEditableCalculationType for RawNativeModel,
 * calls reset during its cleanup, and then disposes this handle, which frees the block through
 * NativeBlock.Free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
	public sealed unsafe partial class EditableCalculationTypeHandle
		: IDisposable
	{
		public IMeshRefineManager.IEditableCalculationType* GetEditableCalculationType()
		{
			// Dereferences the block's first pointer-sized slot. A read after Dispose depends on
			// whatever NativeBlock.Free left in pPtr, so call this only while the handle is live.
			var rawValue = *(IMeshRefineManager.IEditableCalculationType**)pPtr;
			global::System.GC.KeepAlive(this);
			return rawValue;
		}
		[SpecialName]
		public IMeshRefineManager.IEditableCalculationType* op_MemberSelection()
		{
			var rawValue = *(IMeshRefineManager.IEditableCalculationType**)pPtr;
			global::System.GC.KeepAlive(this);
			return rawValue;
		}
		public void reset()
		{
			NativeMethods.ResetEditableCalculationType(pPtr);
			global::System.GC.KeepAlive(this);
		}
		private global::NativeLayouts.NativeBlock16_39* pPtr;

		private void Cleanup()
		{
			global::NativeBlock.Free(ref pPtr);
		}

		private void Cleanup_impl()
		{
			global::NativeBlock.Free(ref pPtr);
		}

		#region Construction and Destruction
		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Cleanup and Cleanup_impl both call NativeBlock.Free on pPtr, so the flag does not
			// change what is released.
			if (disposing)
			{
				Cleanup();
			}
			else
			{
				Cleanup_impl();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
			global::System.GC.KeepAlive(this);
		}
		#endregion
	}
}
