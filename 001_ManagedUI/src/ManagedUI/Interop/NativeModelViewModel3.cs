/*
 * Base view model that ties a native editable deviation-modes pointer to .NET change and error
 * notifications. The constructor wraps the pointer in a NativeDeviationModel and creates a
 * NativeModelObserver2 block, and RawNativeModel reads the pointer back for subclasses and
 * commands. Subclasses register property destroyers, and DisposeManaged runs them once during
 * Dispose(true), before the observer and then the native model are disposed. PropertyChanged and
 * ErrorsChanged keep their handlers in private delegate fields with synchronized add and remove.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

using ManagedUI.Interop;
using static ISurfaceToSurfaceDeviationAnalysisManager;
using NativeInterop;

using DrabeVex.ViewModels;

public sealed partial class NativeModelObserver2 : IDisposable
{
	/// <summary>
	/// Native observer record released through Module1.ResetDeviationModesObserver on reset.
	/// </summary>
	private unsafe Blob16N63* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe NativeModelObserver2()
	{
		pPtr = NativeBlock.New<Blob16N63>(null);
	}

	private unsafe void DisposeNative()
	{
		// ref lets NativeBlock.Free update the field, and the finalizer path makes the same call.
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset()
	{
		// Passes the whole block to the native routine. The block's memory is freed only by
		// NativeBlock.Free on a dispose path.
		Module1.ResetDeviationModesObserver(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// DisposeNative runs on explicit disposal and FinalizeNative on finalization.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DisposeNative();
			return;
		}
		FinalizeNative();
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
	public partial class NativeModelViewModel3 : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// Disposed last in Dispose(true), after the destroyers and the observer, so RawNativeModel
		/// stays readable while destroyer callbacks run.
		/// </summary>
		protected readonly NativeDeviationModel m_spNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// Subclass property destroyers set this to true, and nothing in this class clears it.
		/// </summary>
		protected bool m_InPropertyDestroyer;

		private readonly NativeModelObserver2 m_spModelObserver;

		private bool m_IsDisposed;

		/// <summary>
		/// Multicast chain of destroyers: RegisterPropertyDestroyer appends to it, and
		/// DisposeManaged detaches it and invokes it.
		/// </summary>
		private Action m_PropertyDestroyer;

		public unsafe NativeModelViewModel3(IEditableDeviationModes* nativeModel)
		{
			m_spNativeModel = new NativeDeviationModel(nativeModel);
			m_spModelObserver = new NativeModelObserver2();
		}

		/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
		private void DisposeManaged()
		{
			// The chain is taken and the field cleared before invoking it, so a second
			// DisposeManaged call finds null and runs nothing.
			Action destroyer = m_PropertyDestroyer;
			m_PropertyDestroyer = null;
			// Delegates run in registration order. In DeviationModesEditor, for example, the
			// EnterKeyCommand destroyer from the base constructor runs before the one for
			// AssignValueCommand.
			destroyer?.Invoke();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		public bool IsInvalid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		[System.ComponentModel.Browsable(false)]
		public unsafe IEditableDeviationModes* RawNativeModel
		{
			get
			{
				// Valid only until Dispose(true) has disposed m_spNativeModel.
				IEditableDeviationModes* ptr = m_spNativeModel.GetModes();
				GC.KeepAlive(this);
				return ptr;
			}
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a handler while the delegate is being combined.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			// The local copy keeps a concurrent remove from nulling the field between the null
			// check and the invocation.
			PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChanged;
			propertyChangedEventHandler?.Invoke(value0, value1);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			// The sender is always this view model. For example,
			// RaisePropertyChanged("EnterKeyCommand") sends arguments whose PropertyName is
			// EnterKeyCommand.
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChanged;
			eventHandler?.Invoke(value0, value1);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		private void DisposeUnmanaged()
		{
		}

		/// <summary>
		/// DisposeManaged runs first; the finally chain then disposes the observer before the native model.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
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
			else
			{
				// The finalizer path touches neither wrapper, because managed objects may already
				// have been finalized.
				DisposeUnmanaged();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Appends only when the chain is empty or holds no equal delegate. Delegates compare
			// by target and method, so the same instance method registered twice is added once.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)System.Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}
	}
}
