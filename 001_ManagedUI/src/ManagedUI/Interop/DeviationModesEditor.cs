/*
 * Wraps one native DeviationModes value so it can be edited through data binding.
 * DeviationModesObserver owns a native observer block that is allocated in its constructor.
 * DeviationModesEditorBase holds two of these observers, one for standard values and one for
 * recent values, along with ActionCommands that forward Enter and Delete to the native model
 * through RawNativeModel. DeviationModesEditor adds an AssignValueCommand that parses a string
 * into the enum, and it maps native value records into the observable collections. On
 * Dispose(true), each observer handle is detached and reset, then the base view model is disposed,
 * and only after that are the two observer blocks freed.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Input;
using QuameFen.MVVM;

using static ISurfaceToSurfaceDeviationAnalysisManager;
using NativeInterop;

using DrabeVex.ViewModels;
using ManagedUI.Interop;

public sealed partial class DeviationModesObserver : IDisposable
{
	/// <summary>
	/// Native observer record; the first slot is read as the handle that Module1.DetachDeviationModesValuesObserver works on.
	/// </summary>
	private unsafe Blob16N16* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe DeviationModesObserver()
	{
		pPtr = NativeBlock.New<Blob16N16>(null);
	}

	private unsafe void DisposeNative()
	{
		// The field is passed by ref so that NativeBlock.Free can write back to it. DisposeNative
		// and FinalizeNative make the same call, so both paths release the block the same way.
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	[SpecialName]
	public unsafe DeviationModesNativeHandle* op_MemberSelection()
	{
		// This is valid only while pPtr is still allocated.
		// DeviationModesEditorBase.DisposeManaged calls it before reset and before the observer is
		// disposed.
		DeviationModesNativeHandle* result = *(DeviationModesNativeHandle**)pPtr;
		// KeepAlive keeps this wrapper reachable until after the raw read, so finalization cannot
		// free pPtr while it is being dereferenced.
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		// Passes the whole block, not the handle in its first slot, to the native routine. The
		// block's memory is freed only by NativeBlock.Free on one of the dispose paths.
		Module1.ResetDeviationModesValuesObserver(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Explicit disposal runs DisposeNative; the finalizer runs FinalizeNative.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The return right after DisposeNative means FinalizeNative never also runs on the
		// explicit path.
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
		// After an explicit Dispose, the runtime no longer finalizes this object, so the block is
		// not freed a second time through Dispose(false).
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

namespace ManagedUI.Interop
{
	/// <summary>
	/// Abstract editor for a single DeviationModes value. It keeps the value, the standard and
	/// recent lists, binding flags and two commands. Subclasses decide how a native value record
	/// becomes an enum entry through AddCollectionValue and RemoveCollectionValue.
	/// </summary>
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class DeviationModesEditorBase : NativeModelViewModel3, IDisposable
	{
		/// <summary>
		/// DisposeManaged sets this flag, so a later disposing call skips detaching and resetting
		/// the observers a second time.
		/// </summary>
		private bool m_IsDisposed;

		private ICommand m_EnterKeyCommand;

		private ICommand m_DeleteCommand;

		private SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes m_Value;

		private ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes> m_StandardValues;

		private ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes> m_RecentValues;

		/// <summary>
		/// There is one observer per collection. Both are created in the constructor and are
		/// detached, reset and disposed together, and only during Dispose(true).
		/// </summary>
		private readonly DeviationModesObserver m_spStandardValuesObserver;

		private readonly DeviationModesObserver m_spRecentValuesObserver;

		protected unsafe DeviationModesEditorBase(IEditableDeviationModes* nativeModel) : base(nativeModel)
		{
			m_spStandardValuesObserver = new DeviationModesObserver();
			m_spRecentValuesObserver = new DeviationModesObserver();
			m_StandardValues = new ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes>();
			m_RecentValues = new ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes>();
			// The lambda reads RawNativeModel when the command runs, not when it is built, so the
			// command must only run while the native model wrapper is still undisposed.
			m_EnterKeyCommand = new ActionCommand(() => RawNativeModel->EnterKey());
			// Registration lets the base DisposeManaged clear EnterKeyCommand, raise
			// PropertyChanged for it and dispose the command. Registering the same delegate twice
			// adds it only once.
			RegisterPropertyDestroyer(DestroyEnterKeyCommandProperty);
			m_DeleteCommand = new ActionCommand(() => RawNativeModel->Delete());
		}

		protected virtual string DebuggerDisplay
		{
			get
			{
				// Value is virtual, so an override's value shows here. For example,
				// SurfaceToSurface appears in the debugger as {SurfaceToSurface}, with no quotes
				// because of nq.
				string result = "{" + Value.ToString() + "}";
				GC.KeepAlive(this);
				return result;
			}
		}

		[Category("EditableValue")]
		[DisplayName("EnterKeyCommand")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}

		[Category("EditableValue")]
		[DisplayName("DeleteCommand")]
		public ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}

		/// <summary>
		/// Virtual so that a subclass can supply its own storage. DebuggerDisplay reads through
		/// this property and therefore sees the override.
		/// </summary>
		[Category("EditableValue")]
		public virtual SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
			}
		}

		/// <summary>
		/// MarshalAs U1 marks the bool as one byte for native interop. These flags are plain
		/// auto-properties and raise no PropertyChanged.
		/// </summary>
		[Category("EditableValue")]
		public bool HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>
		/// The setter replaces the whole collection without raising PropertyChanged.
		/// </summary>
		[Category("EditableValue")]
		public ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes> StandardValues
		{
			get
			{
				return m_StandardValues;
			}
			set
			{
				m_StandardValues = value;
			}
		}

		[Category("EditableValue")]
		public bool UseRecentValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool CanRemoveRecentValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes> RecentValues
		{
			get
			{
				return m_RecentValues;
			}
			set
			{
				m_RecentValues = value;
			}
		}

		/// <summary>
		/// Subclasses read one native value record, convert it to an enum entry and add it to the
		/// given collection.
		/// </summary>
		protected unsafe abstract void AddCollectionValue(ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes> collection, NativeRecord88* spValue);

		protected unsafe abstract void RemoveCollectionValue(ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes> collection, NativeRecord88* spValue);

		/// <summary>
		/// Each observer's handle is passed to Module1.DetachDeviationModesValuesObserver before reset, while the handle can still
		/// be read.
		/// </summary>
		private unsafe void DisposeManaged()
		{
			// This guard makes repeated Dispose(true) calls skip the detach and reset steps.
			if (m_IsDisposed)
			{
				return;
			}
			Module1.DetachDeviationModesValuesObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			// The standard observer is fully detached and reset before the recent observer is
			// handled.
			Module1.DetachDeviationModesValuesObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void DisposeUnmanaged()
		{
		}

		private void DestroyEnterKeyCommandProperty()
		{
			// The flag is set before PropertyChanged fires and is not cleared in this method.
			m_InPropertyDestroyer = true;
			ICommand result = m_EnterKeyCommand;
			// The field is nulled before the event, so a listener that reads EnterKeyCommand gets
			// null rather than a command that is about to be disposed.
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			// The command is disposed only if it implements IDisposable; otherwise the reference
			// is simply dropped.
			if (result is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Nested finally blocks ensure each later step runs even if an earlier one throws.
			// First this class detaches and resets its observers, then the base runs its
			// destroyers and disposes its observer and native model, and finally the recent and
			// standard observer blocks are freed, in that order.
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
						base.Dispose(true);
					}
					finally
					{
						try
						{
							m_spRecentValuesObserver.Dispose();
						}
						finally
						{
							m_spStandardValuesObserver.Dispose();
						}
					}
				}
			}
			else
			{
				try
				{
					DisposeUnmanaged();
				}
				finally
				{
					// The finalizer path touches no managed members of this class and only
					// forwards to the base.
					base.Dispose(false);
				}
			}
		}
	}

	/// <summary>
	/// Concrete editor that stores Value in its own auto-property and accepts string assignments
	/// from the UI through AssignValueCommand.
	/// </summary>
	public class DeviationModesEditor : DeviationModesEditorBase, IDisposable
	{
		private bool m_IsDisposed;

		private ICommand m_AssignValueCommand;

		public unsafe DeviationModesEditor(IEditableDeviationModes* nativeModel) : base(nativeModel)
		{
			// The parameterized command passes its string argument to OnAssignValueCommand. Its
			// destroyer is registered after the base's, so base teardown clears and disposes it
			// after EnterKeyCommand.
			m_AssignValueCommand = new RelayParameterizedCommand(OnAssignValueCommand);
			RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
		}

		[System.ComponentModel.Browsable(false)]
		[DisplayName("AssignValueCommand")]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
		}

		private void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand result = m_AssignValueCommand;
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			if (result is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Separate backing storage: reads and writes through Value do not touch the base m_Value
		/// field.
		/// </summary>
		public override SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes Value
		{
			get;
			set;
		}

		/// <summary>The native value record holds the mode as its enum value.</summary>
		protected override unsafe void AddCollectionValue(ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes> collection, NativeRecord88* spValue)
		{
			// The target value is cast straight to the enum with no range check. For example, the
			// numeric value of SurfaceToSurface adds that member, while any other number is added
			// as an unnamed enum value.
			collection.Add((SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes)(*spValue->Target));
		}

		protected override unsafe void RemoveCollectionValue(ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes> collection, NativeRecord88* spValue)
		{
			// Remove drops only the first equal entry. If no entry matches, it returns false and
			// does not throw.
			collection.Remove((SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes)(*spValue->Target));
		}

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse is case-sensitive here and accepts a member name such as
			// "SurfaceToSurface" or a numeric string. A null string or an unknown name throws
			// before Value is assigned. SurfaceToSurface is used only to obtain the enum's Type.
			Value = (SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes)Enum.Parse(SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes.SurfaceToSurface.GetType(), value);
			GC.KeepAlive(this);
		}

		private void DisposeManaged()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void DisposeUnmanaged()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// This only sets this class's flag before handing off to the base, which does the
			// observer and native teardown. The base call sits in finally, so it runs even if the
			// first step throws.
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
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					DisposeUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
