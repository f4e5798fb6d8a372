/*
 * Wraps native manager objects for WPF-style data binding in three layers. A sealed handle owns an
 * unmanaged block whose first slot holds a pointer to the native manager. A model base owns that
 * handle plus an observer handle, and raises PropertyChanged and ErrorsChanged. A view model
 * exposes commands and properties that read or write through RawNativeModel, so every call goes
 * view model → handle getter → pointer read from the block → native call. XformDistributeModelBase
 * and EditableDistributionModelBase create both handles in their constructors, before derived
 * constructors build commands and register destroyers. Dispose later runs those destroyers, then
 * frees the observer handle and then the native handle.
 */
using System;

public sealed partial class WireframeTrimToPointHandle: IDisposable {
	/// <summary>
	/// Native block owned by this handle; GetNativeModel and op_MemberSelection read its first
	/// pointer-sized slot as the IWireframeTrimToPointManager pointer.
	/// </summary>
	private unsafe NativeInterop.NativeRecord112* pPtr;

	/// <summary>
	/// Reached from Dispose(true); releases the block through NativeBlock.Free, which takes the
	/// field by reference.
	/// </summary>
	private unsafe void DisposeManaged() {
		NativeBlock.Free(ref pPtr);
	}

	/// <summary>
	/// Reached from Dispose(false); releases the block in the same way as DisposeManaged.
	/// </summary>
	private unsafe void DisposeUnmanaged() {
		NativeBlock.Free(ref pPtr);
	}
	
	/// <summary>
	/// Reinterprets the start of the block as a slot holding a manager pointer and returns that
	/// pointer. The model base's RawNativeModel is built on this. GC.KeepAlive keeps this handle
	/// reachable until the read has finished.
	/// </summary>
	public unsafe IWireframeTrimToPointManager* GetNativeModel() {
		IWireframeTrimToPointManager* model = *(IWireframeTrimToPointManager**)pPtr;
		GC.KeepAlive(this);
		return model;
	}
	
	/// <summary>
	/// Performs the same read as GetNativeModel and so returns the same pointer.
	/// </summary>
	public unsafe IWireframeTrimToPointManager* op_MemberSelection() {
		IWireframeTrimToPointManager* model = *(IWireframeTrimToPointManager**)pPtr;
		GC.KeepAlive(this);
		return model;
	}
	
	/// <summary>
	/// Passes the whole block, not the manager pointer read from it, to the native reset wrapper.
	/// </summary>
	public unsafe void reset() {
		DrabeVexWrappers.__void_NativeWireframeTrimToPointManager__reset(pPtr);
		GC.KeepAlive(this);
	}
	
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing) {
		if (disposing) {
			DisposeManaged();
		} else {
			try {
				DisposeUnmanaged();
			} finally {
			}
		}
	}
	
	/// <summary>
	/// Releases the block, then tells the GC that no finalization is needed for this object.
	/// </summary>
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class WireframeTrimToPointObserverHandle: IDisposable {
	/// <summary>
	/// Observer-side block. This class offers only reset and dispose, with no pointer getter.
	/// </summary>
	private unsafe NativeInterop.Blob16N78* pPtr;

	private unsafe void DisposeManaged() {
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void DisposeUnmanaged() {
		NativeBlock.Free(ref pPtr);
	}
	
	/// <summary>
	/// Hands the observer block to the native reset wrapper for the smart pointer it holds.
	/// </summary>
	public unsafe void reset() {
		DrabeVexWrappers.__void_NativeSmartPtrToNativeWireframeTrimToPointManager__reset(pPtr);
		GC.KeepAlive(this);
	}
	
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing) {
		if (disposing) {
			DisposeManaged();
		} else {
			try {
				DisposeUnmanaged();
			} finally {
			}
		}
	}
	
	/// <summary>
	/// Same pattern as the model handle's Dispose.
	/// </summary>
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
namespace ManagedUI.Interop {
	
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Input;
	
	using QuameFen.MVVM;
	using Microsoft.Win32.SafeHandles;
	
	using ManagedUI.Common;
	using ManagedUI.Data;
	using ManagedUI.Interop;
	using ManagedUI.ViewModels;
	
	using ZalvoBex.ViewModels;
	
	
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class WireframeTrimToPointModelBase: IViewModelBase, IDisposable {
		/// <summary>
		/// Bindings subscribe here. In this class it is fired only through raise_PropertyChanged.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Skips the call when no handler is attached. An exception thrown by a handler propagates
		/// to whoever called RaisePropertyChanged.
		/// </summary>
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1) {
			if (PropertyChanged != null) {
				PropertyChanged(value0, value1);
			}
		}
		
		/// <summary>
		/// Uses this object as the sender. Derived Destroy*Property methods call it right after
		/// clearing a field, so bound targets re-read and get null.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName) {
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
		/// <summary>
		/// Fires only when at least one handler is attached, in the same way as
		/// raise_PropertyChanged.
		/// </summary>
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1) {
			if (ErrorsChanged != null) {
				ErrorsChanged(value0, value1);
			}
		}
		
		/// <summary>
		/// Unlike RaisePropertyChanged, this method is not virtual, so derived classes cannot
		/// redirect it.
		/// </summary>
		public void RaiseErrorsChanged(string propertyName) {
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		
		[Browsable(false)]
		public unsafe IWireframeTrimToPointManager* RawNativeModel {
			get {
				IWireframeTrimToPointManager* model = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return model;
			}
		}
		
		public static string IsInvalidPropertyName;
		
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;
		
		// Defines a convenience method that can be used to register a destroyer method
		//  for a given property.
		protected void RegisterPropertyDestroyer(Action destroyer) {
			// Adds the delegate only if no equal one is already in the multicast list. Delegate
			// equality compares target and method, so passing this.DestroyOKCommandProperty twice
			// adds it once, even though each call creates a new delegate. Example: registering A,
			// B, A leaves the list as A then B.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1) {
				m_PropertyDestroyer += destroyer;
			}
			
			GC.KeepAlive(this);
		}
		#region IDispoable support
		
		/// <summary>
		/// Handle for the native manager block; Dispose(true) releases it last.
		/// </summary>
		protected readonly WireframeTrimToPointHandle m_spNativeModel;
		
		protected unsafe IObservableModelProxy* m_pModelProxy;
		/// <summary>
		/// Derived Destroy*Property methods set this to true while they tear down a property.
		/// </summary>
		protected bool m_InPropertyDestroyer = false;
		/// <summary>
		/// Observer handle; Dispose(true) releases it before m_spNativeModel.
		/// </summary>
		private readonly WireframeTrimToPointObserverHandle m_spModelObserver;
		
		private bool m_IsDisposed = false;
		/// <summary>
		/// Multicast of registered destroyers. It is null until the first RegisterPropertyDestroyer
		/// call, and null again once OnDispose has taken it.
		/// </summary>
		private Action m_PropertyDestroyer;

		/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
		private void OnDispose() {
			// Takes the list and clears the field before invoking it. A second Dispose, or a
			// destroyer that triggers Dispose again, then finds null and runs nothing. If one
			// destroyer throws, the remaining ones in the multicast are skipped and the exception
			// leaves OnDispose, but the finally blocks in Dispose still release both handles.
			Action destroyer = m_PropertyDestroyer;
			m_PropertyDestroyer = null;
			destroyer?.Invoke();
			if (!m_IsDisposed) {
				m_IsDisposed = true;
			}
		}
		
		private void OnNativeModelDestroyed() {
		}
		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing) {
			if (disposing) {
				try {
					OnDispose();
				} finally {
					try {
						m_spModelObserver.Dispose();
					} finally {
						try {
							m_spNativeModel.Dispose();
						} finally {
						}
					}
				}
			} else {
				// On the finalizer path (disposing false) this class releases nothing.
				try {
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Dispose(bool) is virtual, so a derived override runs first and reaches this class's body
		/// through base.Dispose.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion
	}
}
namespace DrabeVex.ViewModels {
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Input;
	
	using QuameFen.MVVM;
	
	using ManagedUI.Collections;
	using ManagedUI.Common;
	using ManagedUI.Data;
	using ManagedUI.Interop;
	using ManagedUI.ViewModels;
	
	using ZalvoBex.ViewModels;
	
	
	/// <summary>
	/// Adds OK, Apply, Cancel and Help command properties on top of WireframeTrimToPointModelBase.
	/// Each property has a destroyer method that clears it and disposes the old command.
	/// </summary>
	public class DialogViewModelBase4: ManagedUI.Interop.WireframeTrimToPointModelBase, IDisposable {
		/// <summary>
		/// Private to this level and separate from the base class's flag of the same name.
		/// </summary>
		private bool m_IsDisposed = false;
		/// <summary>
		/// Backing field; the getter returns it unchanged, which is null after
		/// DestroyOKCommandProperty has run.
		/// </summary>
		private ICommand m_OKCommand;
		
		/// <summary>
		///  The OKCommand property gets the value of the
		///  'OKCommand' ICommand field.
		/// </summary>
		[DisplayName("OKCommand")]
		[Browsable(false)]
		public ICommand OKCommand {
			get {
				return m_OKCommand;
			}
		}
		
		/// <summary>
		/// Teardown for OKCommand: clear the field, raise PropertyChanged so bindings drop the
		/// command, then dispose the old command if it implements IDisposable. Raising the event
		/// before disposing means no binding is still pointing at the command when it is disposed.
		/// A command that is not IDisposable is simply dropped.
		/// </summary>
		private void DestroyOKCommandProperty() {
			m_InPropertyDestroyer = true;
			var src = m_OKCommand;
			m_OKCommand = null;
			RaisePropertyChanged("OKCommand");
			var disposable = src as IDisposable;
			if (disposable != null) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		
		private ICommand m_ApplyCommand;
		
		/// <summary>
		///  The ApplyCommand property gets the value of the
		///  'ApplyCommand' ICommand field.
		/// </summary>
		[DisplayName("ApplyCommand")]
		[Browsable(false)]
		public ICommand ApplyCommand {
			get {
				return m_ApplyCommand;
			}
		}
		
		/// <summary>
		/// Same steps as DestroyOKCommandProperty, applied to ApplyCommand.
		/// </summary>
		private void DestroyApplyCommandProperty() {
			m_InPropertyDestroyer = true;
			var src = m_ApplyCommand;
			m_ApplyCommand = null;
			RaisePropertyChanged("ApplyCommand");
			var disposable = src as IDisposable;
			if (disposable != null) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		
		private ICommand m_CancelCommand;
		
		/// <summary>
		///  The CancelCommand property gets the value of the
		///  'CancelCommand' ICommand field.
		/// </summary>
		[DisplayName("CancelCommand")]
		[Browsable(false)]
		public ICommand CancelCommand {
			get {
				return m_CancelCommand;
			}
		}
		
		/// <summary>
		/// Same steps as DestroyOKCommandProperty, applied to CancelCommand.
		/// </summary>
		private void DestroyCancelCommandProperty() {
			m_InPropertyDestroyer = true;
			var src = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");
			var disposable = src as IDisposable;
			if (disposable != null) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		
		private ICommand m_HelpCommand;
		
		/// <summary>
		///  The HelpCommand property gets the value of the
		///  'HelpCommand' ICommand field.
		/// </summary>
		[DisplayName("HelpCommand")]
		[Browsable(false)]
		public ICommand HelpCommand {
			get {
				return m_HelpCommand;
			}
		}
		
		/// <summary>
		/// Same steps as DestroyOKCommandProperty, applied to HelpCommand.
		/// </summary>
		private void DestroyHelpCommandProperty() {
			m_InPropertyDestroyer = true;
			var src = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");
			var disposable = src as IDisposable;
			if (disposable != null) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		
		#region IDispoable support
		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing) {
			if (disposing) {
				try {
					if (!m_IsDisposed) {
						m_IsDisposed = true;
					}
				} finally {
					base.Dispose(disposing);
				}
			} else {
				try {
				} finally {
					base.Dispose(disposing);
				}
			}
		}
		#endregion
	}
}
namespace DrabeVex.ViewModels {
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Input;
	
	using QuameFen.MVVM;
	
	using ManagedUI.Common;
	using ManagedUI.Converters;
	using ManagedUI.Interop;
	
	
	// Extendible implementation for the corresponding native model.
	public partial class WireframeTrimToPointManagerViewModel: DialogViewModelBase4 {
		/// <summary>
		/// Default enum numbering gives Trim = 0 and Break = 1. These are the numbers the native
		/// CreateResultBy int is read and written with.
		/// </summary>
		public enum ResultMethod {
			Trim,
			Break,
		};
		
		private bool m_IsDisposed = false;
		private ICommand m_EnumCreateResultByCommand;

		/// <summary>
		/// The getter casts the native int without a range check: native 1 reads as Break, while 7
		/// would read as an unnamed ResultMethod value. The setter writes the int and then raises
		/// PropertyChanged with no equality test, so assigning the current value still notifies.
		/// </summary>
		public unsafe ResultMethod CreateResultBy {
			get {
				return (ResultMethod)this.RawNativeModel->CreateResultBy;
			}
			set {
				this.RawNativeModel->CreateResultBy = (int)value;
				this.RaisePropertyChanged("CreateResultBy");
			}
		}
		
		/// <summary>
		///  The EnumCreateResultByCommand property gets the value of the
		///  'EnumCreateResultByCommand' ICommand field.
		/// </summary>
		[DisplayName("EnumCreateResultByCommand")]
		public ICommand EnumCreateResultByCommand {
			get {
				return m_EnumCreateResultByCommand;
			}
		}
		
		/// <summary>
		/// Same steps as the command destroyers in DialogViewModelBase4, applied to
		/// EnumCreateResultByCommand.
		/// </summary>
		private void DestroyEnumCreateResultByCommandProperty() {
			m_InPropertyDestroyer = true;
			var src = m_EnumCreateResultByCommand;
			m_EnumCreateResultByCommand = null;
			RaisePropertyChanged("EnumCreateResultByCommand");
			var disposable = src as IDisposable;
			if (disposable != null) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Maps a command parameter name to the enum and stores it through the setter: "Break" →
		/// Break → native 1. Enum.Parse matches names case-sensitively, throws
		/// ArgumentNullException on null and ArgumentException on an unknown name. A numeric string
		/// such as "0" also parses, to Trim.
		/// </summary>
		private void OnEnumCreateResultByCommand(string value) {
			CreateResultBy = (ResultMethod)(Enum.Parse(typeof(ResultMethod),value));
			GC.KeepAlive(this);
		}
		
		#region IDispoable support
		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing) {
			if (disposing) {
				try {
					if (!m_IsDisposed) {
						m_IsDisposed = true;
					}
				} finally {
					base.Dispose(disposing);
				}
			} else {
				try {
				} finally {
					base.Dispose(disposing);
				}
			}
		}
		#endregion
	}
}

public sealed partial class XformDistributeHandle: IDisposable {
	/// <summary>
	/// Block whose first slot GetXformDistributeManager reads as the IXformDistributeManager
	/// pointer.
	/// </summary>
	private unsafe NativeInterop.NativeRecord115* pPtr;

	/// <summary>
	/// Allocates the block from the given manager pointer. XformDistributeModelBase's constructor
	/// creates this handle.
	/// </summary>
	public unsafe XformDistributeHandle(IXformDistributeManager* distributeManager) {
		pPtr = NativeBlock.New<NativeInterop.NativeRecord115>(distributeManager);
	}

	private unsafe void DisposeManaged() {
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void DisposeUnmanaged() {
		NativeBlock.Free(ref pPtr);
	}
	
	/// <summary>
	/// Reinterprets the start of the block as a manager-pointer slot and returns it. GC.KeepAlive
	/// keeps the handle reachable until the read completes.
	/// </summary>
	public unsafe IXformDistributeManager* GetXformDistributeManager() {
		IXformDistributeManager* manager = *(IXformDistributeManager**)pPtr;
		GC.KeepAlive(this);
		return manager;
	}
	
	/// <summary>
	/// Performs the same read as GetXformDistributeManager.
	/// </summary>
	public unsafe IXformDistributeManager* op_MemberSelection() {
		IXformDistributeManager* manager = *(IXformDistributeManager**)pPtr;
		GC.KeepAlive(this);
		return manager;
	}
	
	/// <summary>
	/// Passes the block itself to the native reset wrapper.
	/// </summary>
	public unsafe void reset() {
		DrabeVexWrappers.__void_NativeXformDistributeManager__reset(pPtr);
		GC.KeepAlive(this);
	}
	
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing) {
		if (disposing) {
			DisposeManaged();
		} else {
			try {
				DisposeUnmanaged();
			} finally {
			}
		}
	}
	
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class XformDistributeObserverHandle: IDisposable {
	/// <summary>
	/// Observer block for the distribute model.
	/// </summary>
	private unsafe NativeInterop.Blob16N81* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe XformDistributeObserverHandle() {
		// The block is allocated here, so it exists from construction until Dispose frees it.
		pPtr = NativeBlock.New<NativeInterop.Blob16N81>(null);
	}

	private unsafe void DisposeManaged() {
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void DisposeUnmanaged() {
		NativeBlock.Free(ref pPtr);
	}
	
	/// <summary>
	/// Hands the observer block to the native smart-pointer reset wrapper.
	/// </summary>
	public unsafe void reset() {
		DrabeVexWrappers.__void_NativeSmartPtrToNativeXformDistributeManager__reset(pPtr);
		GC.KeepAlive(this);
	}
	
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing) {
		if (disposing) {
			DisposeManaged();
		} else {
			try {
				DisposeUnmanaged();
			} finally {
			}
		}
	}
	
	/// <summary>
	/// Frees the observer block, then suppresses finalization.
	/// </summary>
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
namespace ManagedUI.Interop {
	
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Input;
	
	using QuameFen.MVVM;
	using Microsoft.Win32.SafeHandles;
	
	using ManagedUI.Common;
	using ManagedUI.Data;
	using ManagedUI.Interop;
	using ManagedUI.ViewModels;
	
	using ZalvoBex.ViewModels;
	
	
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class XformDistributeModelBase: IViewModelBase, IDisposable {
		public virtual event PropertyChangedEventHandler PropertyChanged;
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1) {
			if (PropertyChanged != null) {
				PropertyChanged(value0, value1);
			}
		}
		
		/// <summary>
		/// Same sender and usage as the other model bases: derived destroyers call it after
		/// clearing a field.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName) {
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1) {
			if (ErrorsChanged != null) {
				ErrorsChanged(value0, value1);
			}
		}
		
		public void RaiseErrorsChanged(string propertyName) {
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		
		[Browsable(false)]
		public unsafe IXformDistributeManager* RawNativeModel {
			get {
				// Reads through XformDistributeHandle on every access, so commands built in the
				// derived class always use the pointer currently in the block.
				IXformDistributeManager* model = m_spNativeModel.GetXformDistributeManager();
				GC.KeepAlive(this);
				return model;
			}
		}
		
		public static string IsInvalidPropertyName;
		
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;
		
		// Defines a convenience method that can be used to register a destroyer method
		//  for a given property.
		protected void RegisterPropertyDestroyer(Action destroyer) {
			// Same duplicate check as the other model bases: delegates equal by target and method
			// are added only once.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1) {
				m_PropertyDestroyer += destroyer;
			}
			
			GC.KeepAlive(this);
		}
		#region IDispoable support
		
		/// <summary>
		/// Created in the constructor and released last in Dispose(true).
		/// </summary>
		protected readonly XformDistributeHandle m_spNativeModel;
		
		protected unsafe IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer = false;
		private readonly XformDistributeObserverHandle m_spModelObserver;
		
		private bool m_IsDisposed = false;
		private Action m_PropertyDestroyer;

		/// <summary>
		/// Creates the native handle first, then the observer handle. Both fields are readonly, so
		/// only constructors can assign them. Derived constructor bodies run after this one, so
		/// RawNativeModel already works when they build commands.
		/// </summary>
		public unsafe XformDistributeModelBase(IXformDistributeManager* nativeModel) {
			m_spNativeModel = new XformDistributeHandle(nativeModel);
			m_spModelObserver = new XformDistributeObserverHandle();
		}

		/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
		private void OnDispose() {
			// Clearing the field before invoking means a second Dispose runs no destroyers. A
			// throwing destroyer skips the ones after it, but the handles are still freed by
			// Dispose's finally blocks.
			Action destroyer = m_PropertyDestroyer;
			m_PropertyDestroyer = null;
			destroyer?.Invoke();
			if (!m_IsDisposed) {
				m_IsDisposed = true;
			}
		}
		
		private void OnNativeModelDestroyed() {
		}
		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing) {
			if (disposing) {
				try {
					OnDispose();
				} finally {
					try {
						m_spModelObserver.Dispose();
					} finally {
						try {
							m_spNativeModel.Dispose();
						} finally {
						}
					}
				}
			} else {
				try {
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Runs the derived override chain, then suppresses finalization.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion
	}
}
namespace DrabeVex.ViewModels {
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Input;
	
	using QuameFen.MVVM;
	
	using ManagedUI.Collections;
	using ManagedUI.Common;
	using ManagedUI.Data;
	using ManagedUI.Interop;
	using ManagedUI.ViewModels;
	
	using ZalvoBex.ViewModels;
	
	
	/// <summary>
	/// View model for the distribute dialog. Its four commands forward to the native manager's OK,
	/// Apply, Cancel and Help.
	/// </summary>
	public class XformDistributeViewModel: ManagedUI.Interop.XformDistributeModelBase, IDisposable {
		private bool m_IsDisposed = false;
		private ICommand m_OKCommand;

		/// <summary>
		/// Each lambda calls through RawNativeModel when it executes rather than capturing a
		/// pointer, so it always uses the pointer currently in the handle's block. Each destroyer
		/// is registered right after its command is assigned, so on dispose they run in the order
		/// OK, Apply, Cancel, Help. No PropertyChanged is raised here, because no handler can
		/// subscribe before the constructor returns.
		/// </summary>
		public unsafe XformDistributeViewModel(IXformDistributeManager* nativeModel) : base(nativeModel) {
			this.m_OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
			this.RegisterPropertyDestroyer(this.DestroyOKCommandProperty);
			this.m_ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
			this.RegisterPropertyDestroyer(this.DestroyApplyCommandProperty);
			this.m_CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
			this.RegisterPropertyDestroyer(this.DestroyCancelCommandProperty);
			this.m_HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
			this.RegisterPropertyDestroyer(this.DestroyHelpCommandProperty);
		}
		
		/// <summary>
		///  The OKCommand property gets the value of the
		///  'OKCommand' ICommand field.
		/// </summary>
		[DisplayName("OKCommand")]
		[Browsable(false)]
		public ICommand OKCommand {
			get {
				return m_OKCommand;
			}
		}
		
		/// <summary>
		/// Clears OKCommand, notifies bindings, then disposes the old command if it implements
		/// IDisposable. Run once by the base OnDispose.
		/// </summary>
		private void DestroyOKCommandProperty() {
			m_InPropertyDestroyer = true;
			var src = m_OKCommand;
			m_OKCommand = null;
			RaisePropertyChanged("OKCommand");
			var disposable = src as IDisposable;
			if (disposable != null) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		
		private ICommand m_ApplyCommand;
		
		/// <summary>
		///  The ApplyCommand property gets the value of the
		///  'ApplyCommand' ICommand field.
		/// </summary>
		[DisplayName("ApplyCommand")]
		[Browsable(false)]
		public ICommand ApplyCommand {
			get {
				return m_ApplyCommand;
			}
		}
		
		/// <summary>
		/// Same steps as DestroyOKCommandProperty, applied to ApplyCommand.
		/// </summary>
		private void DestroyApplyCommandProperty() {
			m_InPropertyDestroyer = true;
			var src = m_ApplyCommand;
			m_ApplyCommand = null;
			RaisePropertyChanged("ApplyCommand");
			var disposable = src as IDisposable;
			if (disposable != null) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		
		private ICommand m_CancelCommand;
		
		/// <summary>
		///  The CancelCommand property gets the value of the
		///  'CancelCommand' ICommand field.
		/// </summary>
		[DisplayName("CancelCommand")]
		[Browsable(false)]
		public ICommand CancelCommand {
			get {
				return m_CancelCommand;
			}
		}
		
		/// <summary>
		/// Same steps as DestroyOKCommandProperty, applied to CancelCommand.
		/// </summary>
		private void DestroyCancelCommandProperty() {
			m_InPropertyDestroyer = true;
			var src = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");
			var disposable = src as IDisposable;
			if (disposable != null) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		
		private ICommand m_HelpCommand;
		
		/// <summary>
		///  The HelpCommand property gets the value of the
		///  'HelpCommand' ICommand field.
		/// </summary>
		[DisplayName("HelpCommand")]
		[Browsable(false)]
		public ICommand HelpCommand {
			get {
				return m_HelpCommand;
			}
		}
		
		/// <summary>
		/// Same steps as DestroyOKCommandProperty, applied to HelpCommand.
		/// </summary>
		private void DestroyHelpCommandProperty() {
			m_InPropertyDestroyer = true;
			var src = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");
			var disposable = src as IDisposable;
			if (disposable != null) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		
		#region IDispoable support
		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing) {
			if (disposing) {
				try {
					if (!m_IsDisposed) {
						m_IsDisposed = true;
					}
				} finally {
					base.Dispose(disposing);
				}
			} else {
				try {
				} finally {
					base.Dispose(disposing);
				}
			}
		}
		#endregion
	}
}

public sealed partial class EditableDistributionHandle: IDisposable {
	/// <summary>
	/// Block whose first slot holds the IEditableDistributionMethod pointer.
	/// </summary>
	private unsafe NativeInterop.NativeRecord114* pPtr;

	/// <summary>
	/// Allocates the block from the distribution-method pointer. EditableDistributionModelBase's
	/// constructor creates this handle.
	/// </summary>
	public unsafe EditableDistributionHandle(IXformDistributeManager.IEditableDistributionMethod* distributionMethod) {
		pPtr = NativeBlock.New<NativeInterop.NativeRecord114>(distributionMethod);
	}

	private unsafe void DisposeManaged() {
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void DisposeUnmanaged() {
		NativeBlock.Free(ref pPtr);
	}
	
	/// <summary>
	/// Reinterprets the start of the block as a method-pointer slot and returns it, keeping the
	/// handle reachable until the read completes.
	/// </summary>
	public unsafe IXformDistributeManager.IEditableDistributionMethod* GetEditableDistributionMethod() {
		IXformDistributeManager.IEditableDistributionMethod* method = *(IXformDistributeManager.IEditableDistributionMethod**)pPtr;
		GC.KeepAlive(this);
		return method;
	}
	
	public unsafe IXformDistributeManager.IEditableDistributionMethod* op_MemberSelection() {
		IXformDistributeManager.IEditableDistributionMethod* method = *(IXformDistributeManager.IEditableDistributionMethod**)pPtr;
		GC.KeepAlive(this);
		return method;
	}
	
	/// <summary>
	/// Passes the block to the native reset wrapper for the editable distribution method.
	/// </summary>
	public unsafe void reset() {
		DrabeVexWrappers.__void_NativeEditableDistributionMethod__reset(pPtr);
		GC.KeepAlive(this);
	}
	
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing) {
		if (disposing) {
			DisposeManaged();
		} else {
			try {
				DisposeUnmanaged();
			} finally {
			}
		}
	}
	
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class EditableDistributionObserverHandle: IDisposable {
	private unsafe NativeInterop.Blob16N80* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe EditableDistributionObserverHandle() {
		// Allocated at construction and freed by Dispose, in the same way as the other observer
		// handles.
		pPtr = NativeBlock.New<NativeInterop.Blob16N80>(null);
	}

	private unsafe void DisposeManaged() {
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void DisposeUnmanaged() {
		NativeBlock.Free(ref pPtr);
	}
	
	/// <summary>
	/// Hands the observer block to the matching smart-pointer reset wrapper.
	/// </summary>
	public unsafe void reset() {
		DrabeVexWrappers.__void_NativeSmartPtrToNativeEditableDistributionMethod__reset(pPtr);
		GC.KeepAlive(this);
	}
	
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing) {
		if (disposing) {
			DisposeManaged();
		} else {
			try {
				DisposeUnmanaged();
			} finally {
			}
		}
	}
	
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class InteropModelHandle: IDisposable {
	/// <summary>
	/// Block whose first slot op_MemberSelection reads as an XformBridgeRef pointer.
	/// </summary>
	private unsafe NativeInterop.Blob16N22* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe InteropModelHandle() {
		// Allocates the block with a null argument, in the same way as the observer handles.
		pPtr = NativeBlock.New<NativeInterop.Blob16N22>(null);
	}

	private unsafe void DisposeManaged() {
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void DisposeUnmanaged() {
		NativeBlock.Free(ref pPtr);
	}
	
	/// <summary>
	/// This is the only accessor on this handle. It reinterprets the start of the block as an
	/// XformBridgeRef pointer slot and returns that pointer.
	/// </summary>
	public unsafe ManagedUI.Interop.XformBridgeRef* op_MemberSelection() {
		ManagedUI.Interop.XformBridgeRef* bridge = *(ManagedUI.Interop.XformBridgeRef**)pPtr;
		GC.KeepAlive(this);
		return bridge;
	}
	
	public unsafe void reset() {
		// Passes the block to the native reset wrapper for this observer.
		DrabeVexWrappers.__void_ObserverImpl_2820598d__reset(pPtr);
		GC.KeepAlive(this);
	}
	
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing) {
		if (disposing) {
			DisposeManaged();
		} else {
			try {
				DisposeUnmanaged();
			} finally {
			}
		}
	}
	
	/// <summary>
	/// Frees the block, then suppresses finalization.
	/// </summary>
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
namespace ManagedUI.Interop {
	
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Input;
	
	using QuameFen.MVVM;
	using Microsoft.Win32.SafeHandles;
	
	using ManagedUI.Common;
	using ManagedUI.Data;
	using ManagedUI.Interop;
	using ManagedUI.ViewModels;
	
	using ZalvoBex.ViewModels;
	
	
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class EditableDistributionModelBase: IViewModelBase, IDisposable {
		public virtual event PropertyChangedEventHandler PropertyChanged;
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1) {
			if (PropertyChanged != null) {
				PropertyChanged(value0, value1);
			}
		}
		
		public virtual void RaisePropertyChanged(string propertyName) {
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1) {
			if (ErrorsChanged != null) {
				ErrorsChanged(value0, value1);
			}
		}
		
		public void RaiseErrorsChanged(string propertyName) {
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		
		/// <summary>
		/// Virtual get-only auto-property, so only a constructor of this class can assign it. The
		/// constructor below does not set it, so an object built through that constructor reports
		/// false.
		/// </summary>
		public virtual bool HasErrors {
			get;
		}
		
		/// <summary>
		/// Get-only auto-property; the constructor below leaves it at false.
		/// </summary>
		public bool IsInvalid {
			get;
		}
		
		[Browsable(false)]
		public unsafe IXformDistributeManager.IEditableDistributionMethod* RawNativeModel {
			get {
				// Fetched through EditableDistributionHandle on every access, never cached.
				IXformDistributeManager.IEditableDistributionMethod* model = m_spNativeModel.GetEditableDistributionMethod();
				GC.KeepAlive(this);
				return model;
			}
		}
		
		public static string IsInvalidPropertyName;
		
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;
		
		// Defines a convenience method that can be used to register a destroyer method
		//  for a given property.
		protected void RegisterPropertyDestroyer(Action destroyer) {
			// Adds the destroyer only if an equal delegate (same target and method) is not already
			// in the list.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1) {
				m_PropertyDestroyer += destroyer;
			}
			
			GC.KeepAlive(this);
		}
		#region IDispoable support
		
		protected readonly EditableDistributionHandle m_spNativeModel;
		
		protected unsafe IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer = false;
		private readonly EditableDistributionObserverHandle m_spModelObserver;
		
		private bool m_IsDisposed = false;
		private Action m_PropertyDestroyer;

		/// <summary>
		/// Creates the native handle from the method pointer, then the observer handle. Derived
		/// constructors run after this and can use RawNativeModel at once.
		/// </summary>
		public unsafe EditableDistributionModelBase(IXformDistributeManager.IEditableDistributionMethod* nativeModel) {
			m_spNativeModel = new EditableDistributionHandle(nativeModel);
			m_spModelObserver = new EditableDistributionObserverHandle();
		}

		/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
		private void OnDispose() {
			// Taking and clearing the list first makes a repeated Dispose run no destroyers.
			Action destroyer = m_PropertyDestroyer;
			m_PropertyDestroyer = null;
			destroyer?.Invoke();
			if (!m_IsDisposed) {
				m_IsDisposed = true;
			}
		}
		
		private void OnNativeModelDestroyed() {
		}
		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing) {
			if (disposing) {
				try {
					OnDispose();
				} finally {
					try {
						m_spModelObserver.Dispose();
					} finally {
						try {
							m_spNativeModel.Dispose();
						} finally {
						}
					}
				}
			} else {
				try {
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Dispatches through the virtual Dispose(bool), then suppresses finalization.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion
	}
}
