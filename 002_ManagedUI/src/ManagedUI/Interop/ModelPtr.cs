/*
 * Supplies the base class for view models backed by a native model, plus holder classes that each
 * wrap one native block. NotifyingViewModel2 provides property-change and error notification with
 * locked subscription, and collects the setters registered by derived classes as destroyers. On
 * Dispose(true) it runs the command and property destroyers with null, resets the native model
 * holder, then disposes the observer holder and the model holder in nested finally blocks.
 * RawNativeModel reads the model pointer from the model holder on each access. Each holder obtains
 * its block from NativeBlock.New, reads a pointer from it or passes it to a Module1 function, and
 * frees it through NativeBlock.Free when disposed.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Permissions;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MCCoreBase.Interop;
using NativeLayouts;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NotifyingViewModel2 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        // Members
        protected readonly NativeModelHolder2 m_spNativeModel;
        readonly NativeObserverHolder m_spModelObserverImpl;
        bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate: each RegisterCommandDestroyer call adds one setter, and a single
        /// invoke with null clears every registered command.
        /// </summary>
        Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds Action&lt;T&gt; setters of three different element types, so it is typed as
        /// Delegate and called through DynamicInvoke.
        /// </summary>
        readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

		// Disposables.
        void DestroyAllCommands()
        {
            // After the invoke the chain is dropped, so a second Dispose doesn't run the command
            // setters again.
            this.m_CommandDestroyer?.Invoke(null);
            this.m_CommandDestroyer = null;
        }

        void DestroyAllPropertyViewModels()
        {
            // Each entry gets a one-element argument array holding null. The list is not emptied,
            // so a repeat call runs the setters again, and they find their fields already null.
            foreach (var destroy in this.m_PropertyDestroyers)
                destroy.DynamicInvoke(new object[] { null });
        }

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing) {
			// Disposal order: managed commands first, then property view models, then the native
			// model reset. So the managed objects are released while the native model is still in
			// place.
			if (disposing) {
				try {
					this.DestroyAllCommands();
					this.DestroyAllPropertyViewModels();
					this.m_spNativeModel.reset();

					/* Set the flag that this object is being disposed */
					if (!this.m_IsDisposed) {
						this.m_IsDisposed = true;
					}
				}
				finally {
					// Nested finally: the model holder is disposed even if disposing the observer
					// holder throws.
					try {
						this.m_spModelObserverImpl.Dispose();
					}
					finally {
						this.m_spNativeModel.Dispose();
					}
				}
			}
		}
		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);
			// Keeps this object reachable until both disposal calls above have finished.
			GC.KeepAlive(this);
		}

		// Event members.
		PropertyChangedEventHandler PropertyChangedInvokeList;
		
		public virtual event PropertyChangedEventHandler PropertyChanged {
			// Locks on the instance, so two threads subscribing at once can't lose a handler in
			// the read-combine-write.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				this.PropertyChangedInvokeList = (PropertyChangedEventHandler)Delegate.Combine(this.PropertyChangedInvokeList, value);
				GC.KeepAlive(this);
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				this.PropertyChangedInvokeList = (PropertyChangedEventHandler)Delegate.Remove(this.PropertyChangedInvokeList, value);
				GC.KeepAlive(this);
			}
		}
		
		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1) {
			// Copies the list to a local, so a concurrent remove between the null check and the
			// call can't leave a null delegate to invoke.
			var PropertyChangedListenerList = this.PropertyChangedInvokeList;
			if (PropertyChangedListenerList != null)
				PropertyChangedListenerList(value0, value1);
		}
		
		/// <summary>
		/// Derived setters notify through here, always with this object as the sender.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName) {
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		
		EventHandler<DataErrorsChangedEventArgs> ErrorsChangedInvokeList;
		
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
			// Same locked combine as PropertyChanged.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				this.ErrorsChangedInvokeList = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.ErrorsChangedInvokeList, value);
				GC.KeepAlive(this);
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				this.ErrorsChangedInvokeList = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.ErrorsChangedInvokeList, value);
				GC.KeepAlive(this);
			}
		}
		
		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1) {
			// Same local-copy pattern as raise_PropertyChanged.
			var ErrorsChangedListenerList = this.ErrorsChangedInvokeList;
			if (ErrorsChangedListenerList != null)
				ErrorsChangedListenerList(value0, value1);
		}
		
		public void RaiseErrorsChanged(string propertyName) {
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		// Viewmodel common methods
		protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter) {
            // Adds the setter even if an equal one is already listed; duplicates only repeat the
            // null assignment at disposal.
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
		protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
		protected void RegisterIntDestroyer(Action<EditableIntViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
		protected void RegisterCommandDestroyer(Action<System.Windows.Input.ICommand> setter) {
            // Combining keeps duplicates, and each copy is invoked when DestroyAllCommands runs.
            m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }
		public bool HasErrors {
			get {
				// Always reports no errors, and GetErrors below returns an empty sequence for any
				// property name.
				return false;
			}
		}
		public System.Collections.IEnumerable GetErrors(string propertyName) {
			return Array.Empty<object>();
		}
		public unsafe IXformRectangularArrayManager* RawNativeModel {get {
            // Read fresh from the holder on every access. KeepAlive keeps this view model, and
            // with it the holder, reachable until the read is done.
            var localValue = m_spNativeModel.GetNativeModel();
            GC.KeepAlive(this);
            return localValue;
        }}
	}
}

public sealed partial class NativeModelHolder2 : IDisposable
{
	/// <summary>
	/// Address of the native block from NativeBlock.New; its first pointer-sized slot is read back
	/// as the model pointer.
	/// </summary>
	private unsafe NativeBlock16_86* pPtr;

	public unsafe NativeModelHolder2(IXformRectangularArrayManager* nativeModel) {
		this.pPtr = NativeBlock.New<NativeBlock16_86>(nativeModel);
	}
	unsafe void ReleaseModel() {
		// Both the disposing path and the finalizing path free the block through NativeBlock.Free.
		NativeBlock.Free(ref this.pPtr);
	}
	unsafe void FinalizeModel() {
		NativeBlock.Free(ref this.pPtr);
	}

	public unsafe IXformRectangularArrayManager* GetNativeModel() {
		// Treats the block's start as a stored model pointer and dereferences it once.
		var localValue = *(IXformRectangularArrayManager**)this.pPtr;
		GC.KeepAlive(this);
		return localValue;
	}
	[SpecialName]
	public unsafe IXformRectangularArrayManager* op_MemberSelection() {
		var localValue = *(IXformRectangularArrayManager**)this.pPtr;
		GC.KeepAlive(this);
		return localValue;
	}
	public unsafe void reset() {
		// Passes the block itself, not the model pointer read from it, to Module1.
		Module1.ResetRectangularArrayManager(this.pPtr);
		GC.KeepAlive(this);
	}
	[HandleProcessCorruptedStateExceptions]
	void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
		if (disposing) {
			this.ReleaseModel();
		}
		else {
			this.FinalizeModel();
		}
	}
	public void Dispose() {
		this.Dispose(true);
		// Suppresses finalization, because the disposing path has already freed the block.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class NativeObserverHolder : IDisposable
{
	private unsafe OpaqueBlock16S* pPtr;

	public unsafe NativeObserverHolder() {
		// Created from null rather than from a pointer argument. reset is the only member here
		// that passes in a callback pointer.
		this.pPtr = NativeBlock.New<OpaqueBlock16S>(null);
	}
	unsafe void ReleaseObserver() {
		NativeBlock.Free(ref this.pPtr);
	}
	unsafe void FinalizeObserver() {
		NativeBlock.Free(ref this.pPtr);
	}

	public unsafe void reset(ManagedUI.Interop.NativeObserverCallback* ptr) {
		// Hands both the block and the callback pointer to Module1 in one call.
		Module1.ResetRectangularArrayObserver(this.pPtr, ptr);
		GC.KeepAlive(this);
	}
	[HandleProcessCorruptedStateExceptions]
	void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
		if (disposing) {
			this.ReleaseObserver();
		}
		else {
			this.FinalizeObserver();
		}
	}
	public void Dispose() {
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class NativeRollHolder : IDisposable
{
	private unsafe NativeBlock16_87* pPtr;

	public unsafe NativeRollHolder(IXformRollManager* nativeModel) {
		// Same construction as NativeModelHolder2, but the block wraps an IXformRollManager
		// pointer.
		this.pPtr = NativeBlock.New<NativeBlock16_87>(nativeModel);
	}
	unsafe void ReleaseModel() {
		NativeBlock.Free(ref this.pPtr);
	}
	unsafe void FinalizeModel() {
		NativeBlock.Free(ref this.pPtr);
	}

	public unsafe IXformRollManager* GetNativeRollManager() {
		// Same pointer-slot read as GetNativeModel, typed for the roll manager.
		var localValue = *(IXformRollManager**)this.pPtr;
		GC.KeepAlive(this);
		return localValue;
	}
	[SpecialName]
	public unsafe IXformRollManager* op_MemberSelection() {
		var localValue = *(IXformRollManager**)this.pPtr;
		GC.KeepAlive(this);
		return localValue;
	}
	public unsafe void reset() {
		// Passes the block to a separate Module1 reset function for roll managers.
		Module1.ResetXformRollManager(this.pPtr);
		GC.KeepAlive(this);
	}
	[HandleProcessCorruptedStateExceptions]
	void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
		if (disposing) {
			this.ReleaseModel();
		}
		else {
			this.FinalizeModel();
		}
	}
	public void Dispose() {
		this.Dispose(true);
		// Suppresses finalization after the block is freed, as in the other two holders.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
