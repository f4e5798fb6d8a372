/*
 * Manages start-up and shutdown bookkeeping for a module that mixes native and managed code, and
 * provides the disposable wrappers and view models built on it. InitializeSafely takes a reference
 * in AllDomainsCount, stores a failure message in a GC handle cell, and on failure hands the error
 * to DecrementAndCleanup, which releases that reference as OnProcessExit does. A lazily created
 * lock object, kept through ManagedValueHandle and counted by LockDepth, gates the creation of the
 * exit lists. The remaining classes own native pointers or buffers and free them on Dispose.
 * ObservableViewModel disposes in a fixed order: registered property destroyers, then the observer
 * handle, then the native model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Threading;
using System.Windows.Input;


internal partial class Module1
{
	/// <summary>
	/// Only the first caller to swap ExitGuardFlag from 0 to 1, and only while IsExitRegistered is
	/// nonzero, releases anything; a second call finds the flag already 1 and returns without
	/// touching AllDomainsCount.
	/// </summary>
	[PrePrepareMethod]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnProcessExit(object sender, EventArgs e)
	{
		if (IsExitRegistered != 0 && Interlocked.Exchange(ref ExitGuardFlag, 1) == 0)
		{
			// The count is decremented before UninitializeAppDomain runs, but only the caller that takes AllDomainsCount to
			// zero goes on to UninitializeDefaultDomain, so the final step happens once even when several paths release
			// a reference.
			bool lastReference = Interlocked.Decrement(ref AllDomainsCount) == 0;
			UninitializeAppDomain();
			if (lastReference)
			{
				UninitializeDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Called only from InitializeSafely's catch blocks, with the start-up exception, or null when
	/// the thrown object was not an Exception. If the cleanup succeeds, the method returns normally
	/// and InitializeSafely goes on to report the original failure.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void DecrementAndCleanup(CrtImplementationDetails.LanguageSupport* s, global::System.Exception innerException)
	{
		// Any exception thrown during cleanup is handed to ThrowNestedModuleLoadException together with the exception that
		// caused the cleanup, so neither one is lost.
		try
		{
			// Same release order as OnProcessExit: decrement, run UninitializeAppDomain, then UninitializeDefaultDomain only when this
			// was the last reference.
			bool lastReference = Interlocked.Decrement(ref AllDomainsCount) == 0;
			UninitializeAppDomain();
			if (lastReference)
			{
				UninitializeDefaultDomain();
			}
		}
		catch (global::System.Exception innerException2)
		{
			ThrowNestedModuleLoadException(innerException, innerException2);
		}
		catch
		{
			// This untyped catch receives thrown objects that are not System.Exception, so there
			// is no cleanup exception object to pass and null is used.
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Treats the start of the LanguageSupport block as a GcHandleCell: its first eight bytes
	/// receive a new handle. The same pointer is returned so the call can be chained. This must run
	/// before InitializeSafely, which writes its message through that handle.
	/// </summary>
	[SecurityCritical]
	internal static unsafe CrtImplementationDetails.LanguageSupport* AllocateHandle(CrtImplementationDetails.LanguageSupport* s)
	{
		AllocGcHandle((GcHandleCell*)s);
		return s;
	}

	/// <summary>
	/// Frees the handle stored by AllocateHandle and zeroes the cell. After this, ReadHandleString
	/// and WriteHandleString on the same block no longer have a valid handle to read.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void ReleaseHandle(CrtImplementationDetails.LanguageSupport* s)
	{
		FreeGcHandle((GcHandleCell*)s);
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void InitializeSafely(CrtImplementationDetails.LanguageSupport* s)
	{
		// Records whether AllDomainsCount was incremented, so a failed start-up releases only a reference it
		// actually took.
		bool incremented = false;
		// Marks the following try as a constrained execution region, so the runtime prepares its
		// catch and finally blocks ahead of time and can run them under resource pressure.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// The message is stored before any work starts, so the catch blocks can always read a
			// text to report, even if InitializeLanguageSupport fails at once.
			WriteHandleString((GcHandleCell*)s, "The C++ module failed to load.\n");
			// The increment and the flag sit in an empty try's finally, so a thread abort cannot
			// separate them and leave AllDomainsCount counted without incremented being set.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref AllDomainsCount);
				incremented = true;
			}
			// Runs only after the reference has been counted. A failure here is therefore always
			// undone through DecrementAndCleanup before the load error is reported.
			InitializeLanguageSupport(s);
		}
		catch (global::System.Exception ex)
		{
			if (incremented)
			{
				DecrementAndCleanup(s, ex);
			}
			// Reports the text currently held in the cell, which is the default message unless it
			// was overwritten in between, wrapped around the original exception.
			ThrowModuleLoadException(ReadHandleString((GcHandleCell*)s), ex);
		}
		catch
		{
			if (incremented)
			{
				DecrementAndCleanup(s, null);
			}
			ThrowModuleLoadException(ReadHandleString((GcHandleCell*)s), (global::System.Exception)null);
		}
	}

	/// <summary>
	/// Reads the 64-bit handle value from the cell, turns it back into a GCHandle and returns its
	/// target as a string. A null target yields null, and a non-string target makes the cast throw.
	/// A zero cell, as FreeGcHandle leaves it, is not a valid handle value.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string ReadHandleString(GcHandleCell* s)
	{
		IntPtr value = new IntPtr(*(long*)s);
		global::System.Runtime.InteropServices.GCHandle gCHandle = (global::System.Runtime.InteropServices.GCHandle)value;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// GCHandle is a struct, but setting Target on this copy changes the target of the handle
	/// itself. The cell keeps the same handle value and does not need to be rewritten.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static GcHandleCell* WriteHandleString(GcHandleCell* s, string t)
	{
		IntPtr intPtr = new IntPtr(*(long*)s);
		global::System.Runtime.InteropServices.GCHandle gCHandle = (global::System.Runtime.InteropServices.GCHandle)intPtr;
		gCHandle.Target = t;
		return s;
	}

	/// <summary>
	/// Zeroing the cell after Free means the freed handle value does not stay in memory that later
	/// reads would treat as live.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeGcHandle(GcHandleCell* s)
	{
		IntPtr value = new IntPtr(*(long*)s);
		global::System.Runtime.InteropServices.GCHandle gCHandle = (global::System.Runtime.InteropServices.GCHandle)value;
		gCHandle.Free();
		*(long*)s = 0L;
	}

	/// <summary>
	/// Allocates a normal, non-pinned handle with a null target and stores its value as 64 bits in
	/// the cell. The target stays null until WriteHandleString sets it.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static GcHandleCell* AllocGcHandle(GcHandleCell* s)
	{
		global::System.IntPtr intPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(long*)s = (long)intPtr.ToPointer();
		return s;
	}

	/// <summary>
	/// Returns the GCHandle itself, boxed as a ValueType, not the object it refers to. When
	/// ManagedValueHandle is null, it returns null instead.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ValueType GetManagedValue()
	{
		if (ManagedValueHandle != null)
		{
			IntPtr value = new IntPtr(ManagedValueHandle);
			return global::System.Runtime.InteropServices.GCHandle.FromIntPtr(value);
		}
		return null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void SetManagedValue(object value)
	{
		// The stored handle is cleared before AllocateManagedValueHandle stores the new value.
		ManagedValueHandle = null;
		AllocateManagedValueHandle(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasLockObject()
	{
		// This is the test that every lock helper below uses to decide whether a lock object
		// exists.
		return GetManagedValueTarget() != null;
	}

	/// <summary>
	/// On the first entry, the lock object is created and LockDepth is reset to 0, so that entry
	/// leaves the depth at 1. For example, two calls give a depth of 2, and two ExitLockDepth calls
	/// are then needed before the handle is freed.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLockDepth()
	{
		if (!HasLockObject())
		{
			SetManagedValue(new object());
			LockDepth = 0;
		}
		LockDepth = LockDepth + 1;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLockDepth()
	{
		// Every ExitLockDepth must match an earlier EnterLockDepth; when the depth returns to 0,
		// FreeManagedValueHandle is called.
		LockDepth = LockDepth - 1;
		// For example, going from 2 to 1 keeps the lock object, while going from 1 to 0 releases
		// it.
		if (LockDepth == 0)
		{
			FreeManagedValueHandle();
		}
	}

	/// <summary>
	/// Monitor.Enter with a null target throws ArgumentNullException. Callers that cannot be sure
	/// the lock object exists go through TryEnterLock, which checks HasLockObject first.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		Monitor.Enter(GetManagedValueTarget());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLock()
	{
		Monitor.Exit(GetManagedValueTarget());
	}

	/// <summary>
	/// The "try" applies only to whether a lock object exists. When it exists, EnterLock blocks
	/// until the monitor is acquired, and the method then returns true.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (HasLockObject())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Monitor.Exit must run on the thread that holds the monitor; otherwise it throws
	/// SynchronizationLockException.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (HasLockObject())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Always raises the lock depth, even though its result is only a check, so each call should
	/// later be matched by LeaveLockDepth to keep the depth count balanced.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureLockObject()
	{
		EnterLockDepth();
		return HasLockObject();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void LeaveLockDepth()
	{
		ExitLockDepth();
	}

	/// <summary>
	/// Builds the exit list only when a lock object exists and returns 1. Otherwise it returns 0
	/// and leaves the list pointers unchanged. The begin pointer is stored encoded, and the end
	/// pointer copies that encoded value.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		bool expected = true;
		int result = 0;
		if (EnsureLockObject() == expected)
		{
			// 256 bytes hold 32 eight-byte entries, which is why __exit_list_size is set to 32; the begin and
			// end pointers start equal, meaning an empty list.
			IntPtr intPtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
			__onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same allocation as _initatexit_m, but for the app-domain list. It returns 1 even when no
	/// lock object exists, in which case no list is allocated.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool expected = true;
		if (EnsureLockObject() == expected)
		{
			IntPtr intPtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		// Uses a type declared in this module, so the handle belongs to the module that contains
		// this code, not to the caller's module.
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The value in the function-pointer slot is a metadata method token, not an address. The cast
	/// to int keeps its low 32 bits, which are resolved in this module to a method handle. That
	/// handle's native entry point is returned as a callable pointer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		IntPtr functionPointer = GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}



namespace msclr.interop
{
	internal class context_node_base
	{
		/// <summary>
		/// This static flag is shared by every class derived from context_node_base.
		/// </summary>
		public static bool _Needs_Context = true;
	}
	/// <summary>
	/// Owns the native buffer at _ptr. Both dispose paths release it through FreeNativeBuffer.
	/// </summary>
	internal class NativePointerHolder : context_node_base, IDisposable
	{
		private unsafe sbyte* _ptr;
		private unsafe void DisposeManaged()
		{
			// No null check is done here; whatever FreeNativeBuffer does with a null _ptr applies.
			global::Module1.FreeNativeBuffer((void*)_ptr);
			// Keeps this object reachable until the native call returns, so the garbage collector
			// cannot treat it as dead while _ptr is still in use.
			GC.KeepAlive(this);
		}

		private unsafe void DisposeNative()
		{
			global::Module1.FreeNativeBuffer((void*)_ptr);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The disposing and non-disposing branches do the same thing: each frees _ptr once.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				global::Module1.FreeNativeBuffer((void*)_ptr);
				GC.KeepAlive(this);
				return;
			}
			DisposeNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// The constructor copies the string into an unmanaged UTF-16 buffer with a terminating null
	/// and writes its address into the caller's char* slot. That address stays valid only until
	/// Dispose frees the buffer.
	/// </summary>
	internal class UnicodeStringMarshaler : context_node_base, IDisposable
	{
		private IntPtr _ip;
		public unsafe UnicodeStringMarshaler(char** _to_object, string _from_object)
		{
			// A null string gives IntPtr.Zero, so the caller's slot receives a null pointer and
			// DisposeNative frees nothing.
			IntPtr intPtr = Marshal.StringToHGlobalUni(_from_object);
			_ip = intPtr;
			*(long*)_to_object = (long)_ip.ToPointer();
			GC.KeepAlive(this);
		}

		private void DisposeManaged()
		{
			DisposeNative();
		}

		private void DisposeNative()
		{
			// This zero check covers the null-string case from the constructor.
			if (_ip != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(_ip);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeNative();
				return;
			}
			DisposeNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Collects objects created while marshalling so they can be released together. Dispose(false)
	/// does nothing; only an explicit Dispose disposes the entries.
	/// </summary>
	internal class marshal_context : IDisposable
	{
		internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();
		private void DisposeManaged()
		{
			// Walks the list in insertion order and skips entries that are not IDisposable. An
			// empty list does nothing. If an entry's Dispose throws, the loop stops and the later
			// entries are not disposed.
			LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
			if (enumerator.MoveNext())
			{
				do
				{
					if (enumerator.Current is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
				while (enumerator.MoveNext());
			}
			GC.KeepAlive(this);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeManaged();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
public sealed partial class NativeModelHandle11 : IDisposable
{
	private unsafe global::NativeInterop.NativeRecord15* pPtr;

	private unsafe void DisposeManaged()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void DisposeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe global::IAnalyzeToolpathManager* GetManager()
	{
		// The manager pointer is read from the first pointer-sized field of the record, so pPtr
		// must be non-null here. op_MemberSelection returns the same value.
		global::IAnalyzeToolpathManager* result = *(global::IAnalyzeToolpathManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe global::IAnalyzeToolpathManager* op_MemberSelection()
	{
		global::IAnalyzeToolpathManager* result = *(global::IAnalyzeToolpathManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		// Hands the whole record to ResetAnalyzeToolpathManager rather than only the manager
		// pointer read by GetManager.
		global::Module1.ResetAnalyzeToolpathManager(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
			return;
		}
		DisposeNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
public sealed partial class ModelObserverHandle10 : IDisposable
{
	private unsafe global::NativeInterop.Blob16N23* pPtr;

	private unsafe void DisposeManaged()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void DisposeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset()
	{
		global::Module1.ResetAnalyzeToolpathObserver(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
			return;
		}
		DisposeNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ObservableViewModel : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		/// <summary>
		/// Backing field for PropertyChanged. Its add and remove accessors are Synchronized, which
		/// locks on this, so concurrent subscriptions cannot overwrite each other's combined
		/// delegate.
		/// </summary>
		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// Read by RawNativeModel and disposed last, after the observer, so observer teardown still
		/// has a live model.
		/// </summary>
		protected readonly global::NativeModelHandle11 m_spNativeModel;

		protected unsafe global::IObservableModelProxy* m_pModelProxy = null;

		/// <summary>
		/// Each Destroy...Property method in a derived class sets this to true before it clears its
		/// field.
		/// </summary>
		protected bool m_InPropertyDestroyer = false;

		private readonly global::ModelObserverHandle10 m_spModelObserver;

		private bool m_IsDisposed = false;

		/// <summary>
		/// Multicast delegate holding every registered destroyer, invoked once by DisposeManaged.
		/// </summary>
		private Action m_PropertyDestroyer = null;

		/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
		private void DisposeManaged()
		{
			// The field is cleared before the invoke, so a second Dispose, or a destroyer that
			// re-enters Dispose, finds null and runs nothing. If one destroyer throws, the
			// destroyers after it in the invocation list are skipped.
			Action destroyer = m_PropertyDestroyer;
			m_PropertyDestroyer = null;
			destroyer?.Invoke();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void DisposeNative()
		{
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Copying the field to a local means a handler removed on another thread between the
			// null check and the call cannot turn the call into a null invocation.
			PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChanged;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(sender, e);
			}
		}

		/// <summary>
		/// For example, the DisplayAs setter calls this with "DisplayAs" after writing the native
		/// value, so bindings re-read the new value.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChanged;
			if (eventHandler != null)
			{
				eventHandler(sender, e);
			}
		}

		/// <summary>
		/// The returned pointer is valid only while m_spNativeModel has not been disposed.
		/// DisplayAs dereferences it with no null check.
		/// </summary>
		[Browsable(false)]
		public unsafe global::IAnalyzeToolpathManager* RawNativeModel
		{
			get
			{
				global::IAnalyzeToolpathManager* result = m_spNativeModel.GetManager();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// A destroyer is added only if an equal delegate (same method and target) is not
			// already in the invocation list. For example, registering the same instance's
			// DestroyOpacityProperty twice leaves one entry, so it runs once.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Dispose(false) releases nothing in this class.
			if (disposing)
			{
				// The nested finally blocks make sure both handles are disposed even if DisposeManaged or
				// the observer dispose throws; the observer is disposed before the native model.
				try
				{
					DisposeManaged();
				}
				finally
				{
					try
					{
						m_spModelObserver.Dispose();
					}
					finally
					{
						m_spNativeModel.Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
	}
}
namespace DrabeVex.ViewModels
{
	/// <summary>
	/// Exposes four read-only command properties; each Destroy method clears its backing field,
	/// raises the change, and disposes the old command if it is IDisposable.
	/// </summary>
	public class DialogViewModel14 : ManagedUI.Interop.ObservableViewModel, IDisposable
	{
		/// <summary>
		/// This is separate from the base class's private field of the same name; each class tracks
		/// its own flag.
		/// </summary>
		private bool m_IsDisposed = false;

		private ICommand m_OKCommand = null;

		private ICommand m_ApplyCommand = null;

		private ICommand m_CancelCommand = null;

		private ICommand m_HelpCommand = null;

		private void DisposeManaged()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void DisposeNative()
		{
		}

		[Browsable(false)]
		[DisplayName("OKCommand")]
		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
		}

		[DisplayName("ApplyCommand")]
		[Browsable(false)]
		public ICommand ApplyCommand
		{
			get
			{
				return m_ApplyCommand;
			}
		}

		[DisplayName("CancelCommand")]
		[Browsable(false)]
		public ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
		}

		[Browsable(false)]
		[DisplayName("HelpCommand")]
		public ICommand HelpCommand
		{
			get
			{
				return m_HelpCommand;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					// The finally makes sure the base class still runs its destroyers and disposes
					// its handles even if marking this level as disposed throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void DestroyOKCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oKCommand = m_OKCommand;
			// The field is cleared and the change raised before the old command is disposed, so
			// bindings that re-read the property receive null rather than a disposed command.
			m_OKCommand = null;
			RaisePropertyChanged("OKCommand");
			if (oKCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void DestroyApplyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand applyCommand = m_ApplyCommand;
			m_ApplyCommand = null;
			RaisePropertyChanged("ApplyCommand");
			if (applyCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand cancelCommand = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");
			if (cancelCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void DestroyHelpCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand helpCommand = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");
			if (helpCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
	}
	public partial class AnalyzeToolpathManagerViewModel : DialogViewModel14
	{
		/// <summary>
		/// The numeric values are what is stored in the native model's integer DisplayAs field.
		/// </summary>
		public enum DisplayMode
		{
			Shaded = 0,
			Wireframe = 1
		}

		private bool m_IsDisposed = false;

		private ICommand m_EnumDisplayAsCommand = null;

		private ManagedUI.Interop.EditableBoolViewModel m_DisplayTool = null;

		private ManagedUI.Interop.EditableBoolViewModel m_DisplayHolder = null;

		private ManagedUI.Interop.EditableDoubleViewModel m_Opacity = null;

		public unsafe DisplayMode DisplayAs
		{
			get
			{
				// The native integer is cast without a range check, so a stored 2 would come back
				// as an undefined DisplayMode value.
				return (DisplayMode)RawNativeModel->DisplayAs;
			}
			set
			{
				RawNativeModel->DisplayAs = (int)value;
				RaisePropertyChanged("DisplayAs");
			}
		}

		private void DisposeManaged()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void DisposeNative()
		{
		}

		[DisplayName("EnumDisplayAsCommand")]
		public ICommand EnumDisplayAsCommand
		{
			get
			{
				return m_EnumDisplayAsCommand;
			}
		}

		private void DestroyEnumDisplayAsCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand enumDisplayAsCommand = m_EnumDisplayAsCommand;
			m_EnumDisplayAsCommand = null;
			RaisePropertyChanged("EnumDisplayAsCommand");
			if (enumDisplayAsCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void DestroyDisplayToolProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableBoolViewModel displayTool = m_DisplayTool;
			m_DisplayTool = null;
			RaisePropertyChanged("DisplayTool");
			// The type is known to be disposable, so a plain null check replaces the IDisposable
			// test used for commands.
			if (displayTool != null)
			{
				displayTool.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void DestroyDisplayHolderProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableBoolViewModel displayHolder = m_DisplayHolder;
			m_DisplayHolder = null;
			RaisePropertyChanged("DisplayHolder");
			if (displayHolder != null)
			{
				displayHolder.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void DestroyOpacityProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableDoubleViewModel opacity = m_Opacity;
			m_Opacity = null;
			RaisePropertyChanged("Opacity");
			if (opacity != null)
			{
				opacity.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void OnEnumDisplayAsCommand(string value)
		{
			// Enum.Parse is case-sensitive and accepts names or numeric strings. For example,
			// "Wireframe" writes 1 to the native model, and "5" is also accepted and writes 5. An
			// unknown name throws ArgumentException, and null throws ArgumentNullException.
			DisplayAs = (DisplayMode)Enum.Parse(typeof(DisplayMode), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					// Runs the base chain down to ObservableViewModel, whose destroyers and handle
					// disposal happen regardless of this level's flag.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
public sealed partial class AutoCursorNativeHandle : IDisposable
{
	private unsafe global::NativeInterop.NativeRecord16* pPtr;

	private unsafe void DisposeManaged()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void DisposeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe IAutoCursorAlongRelativePositionManager* GetAutoCursorManager()
	{
		IAutoCursorAlongRelativePositionManager* result = *(IAutoCursorAlongRelativePositionManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe IAutoCursorAlongRelativePositionManager* op_MemberSelection()
	{
		IAutoCursorAlongRelativePositionManager* result = *(IAutoCursorAlongRelativePositionManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		global::Module1.ResetAutoCursorManager(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
			return;
		}
		DisposeNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
public sealed partial class RelativeNativeHandle : IDisposable
{
	private unsafe global::NativeInterop.Blob16N24* pPtr;

	private unsafe void DisposeManaged()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void DisposeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset()
	{
		global::Module1.ResetAutoCursorObserver(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
			return;
		}
		DisposeNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
