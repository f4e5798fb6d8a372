/*
 * Pairs the holder for the native deviation model with an editor for the PointStringMode enum.
 * NativeDeviationModel builds a native block from an IEditableDeviationModes pointer and returns
 * that pointer through GetModes or op_MemberSelection; NativeModelViewModel3 keeps one and reads
 * it for RawNativeModel. PointStringModeEditorBase follows the same pattern as the deviation-mode
 * editor: two ModeCollectionHandle observers for standard and recent values, Enter and Delete
 * commands that forward to the native model, and an ordered teardown that detaches, resets,
 * disposes the base and then disposes the observers. PointStringModeEditor supplies its own Value
 * storage, string parsing for assignment and the mapping of native records into the collections.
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

public sealed partial class NativeDeviationModel : IDisposable
{
	private unsafe NativeRecord97* pPtr;

	public unsafe NativeDeviationModel(IEditableDeviationModes* deviationModes)
	{
		// The block is built from the caller's pointer, and GetModes later reads that pointer back
		// from the block.
		pPtr = NativeBlock.New<NativeRecord97>(deviationModes);
	}

	private unsafe void DisposeNative()
	{
		// ref lets NativeBlock.Free write back to the field, and both dispose paths make this same
		// call.
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe IEditableDeviationModes* GetModes()
	{
		// Reads the block's first pointer-sized slot as the model pointer, so it is valid only
		// while pPtr is allocated. GetModes and op_MemberSelection return the same value.
		IEditableDeviationModes* result = *(IEditableDeviationModes**)pPtr;
		// KeepAlive keeps this wrapper reachable past the read, so finalization cannot free pPtr
		// partway through the call.
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe IEditableDeviationModes* op_MemberSelection()
	{
		IEditableDeviationModes* result = *(IEditableDeviationModes**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Releases the held native object through Module1.ResetDeviationModes; the accessors must not be used after
	/// this.
	/// </summary>
	public unsafe void reset()
	{
		// Passes the block itself, not the pointer that GetModes reads. The block's memory is
		// freed later through NativeBlock.Free.
		Module1.ResetDeviationModes(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Disposing from Dispose() runs DisposeNative; the finalizer path runs FinalizeNative instead, with managed
	/// objects left alone.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The return after DisposeNative keeps the explicit path from also running FinalizeNative.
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
		// After explicit disposal, the runtime skips finalizing this object, so the block is not
		// released through Dispose(false) as well.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

namespace ManagedUI.Interop
{
	/// <summary>
	/// Abstract editor for a single PointStringMode value on the string-model base. Its fields,
	/// commands and teardown order match DeviationModesEditorBase, but it uses ModeCollectionHandle
	/// observers and NativeRecord90 value records.
	/// </summary>
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class PointStringModeEditorBase : NativeStringModelViewModelBase, IDisposable
	{
		/// <summary>
		/// DisposeManaged sets this flag, so only the first disposing call detaches and resets the
		/// observers.
		/// </summary>
		private bool m_IsDisposed;

		private ICommand m_EnterKeyCommand;

		private ICommand m_DeleteCommand;

		private SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode m_Value;

		private ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode> m_StandardValues;

		private ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode> m_RecentValues;

		/// <summary>
		/// Standard-values observer. It is created in the constructor and is detached, reset and
		/// disposed only during Dispose(true).
		/// </summary>
		private readonly ModeCollectionHandle m_spStandardValuesObserver;

		private readonly ModeCollectionHandle m_spRecentValuesObserver;

		protected unsafe PointStringModeEditorBase(IEditablePointStringMode* nativeModel) : base(nativeModel)
		{
			m_spStandardValuesObserver = new ModeCollectionHandle();
			m_spRecentValuesObserver = new ModeCollectionHandle();
			m_StandardValues = new ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode>();
			m_RecentValues = new ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode>();
			// RawNativeModel is read each time the command runs, so EnterKey reaches whatever
			// native model the base holds at that moment.
			m_EnterKeyCommand = new ActionCommand(() => RawNativeModel->EnterKey());
			// Lets base teardown clear EnterKeyCommand, raise PropertyChanged and dispose the
			// command. A repeat registration of an equal delegate would be ignored if the base
			// filters duplicates the same way NativeModelViewModel3 does.
			RegisterPropertyDestroyer(DestroyEnterKeyCommandProperty);
			m_DeleteCommand = new ActionCommand(() => RawNativeModel->Delete());
		}

		protected virtual string DebuggerDisplay
		{
			get
			{
				// Goes through the virtual Value, so an override's value shows. For example,
				// ChordHeight displays as {ChordHeight}.
				string result = "{" + Value.ToString() + "}";
				GC.KeepAlive(this);
				return result;
			}
		}

		[DisplayName("EnterKeyCommand")]
		[Category("EditableValue")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}

		[DisplayName("DeleteCommand")]
		[Category("EditableValue")]
		public ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}

		/// <summary>
		/// Virtual so that PointStringModeEditor can keep the value in its own storage.
		/// </summary>
		[Category("EditableValue")]
		public virtual SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode Value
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
		/// One-byte marshalled bool flags held in auto-properties. Setting them raises no change
		/// notification.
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
		/// Assigning a new collection swaps the instance without raising PropertyChanged.
		/// </summary>
		[Category("EditableValue")]
		public ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode> StandardValues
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
		public ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode> RecentValues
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
		/// Implementations convert one native NativeRecord90 into an enum entry and add it to the
		/// collection passed in.
		/// </summary>
		protected unsafe abstract void AddCollectionValue(ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode> collection, NativeRecord90* spValue);

		protected unsafe abstract void RemoveCollectionValue(ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode> collection, NativeRecord90* spValue);

		/// <summary>
		/// Each observer is passed to Module1.DetachPointStringValuesObserver before it is reset, so the native handle is still
		/// valid when DetachPointStringValuesObserver reads it.
		/// </summary>
		private unsafe void DisposeManaged()
		{
			if (m_IsDisposed)
			{
				return;
			}
			// Detach receives the handle from op_MemberSelection. The standard observer is
			// finished before the recent one begins.
			Module1.DetachPointStringValuesObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			Module1.DetachPointStringValuesObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			// The flag records that teardown happened; the observer calls above run only on the
			// first disposing call.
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
			// Raised before the notification below and not cleared in this method.
			m_InPropertyDestroyer = true;
			ICommand result = m_EnterKeyCommand;
			// Nulling the field first means a listener that re-reads EnterKeyCommand sees null,
			// not a command that is about to be disposed.
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			// Commands that are not IDisposable are simply released.
			if (result is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Each finally block guarantees the next step runs even if the previous one throws:
			// detach and reset the observers, dispose the base, then dispose the recent observer
			// and finally the standard observer.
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
					// The finalizer path leaves the managed observers alone and only forwards to
					// the base.
					base.Dispose(false);
				}
			}
		}
	}

	/// <summary>
	/// Concrete PointStringMode editor that takes string assignments through AssignValueCommand and
	/// maps native records into the enum.
	/// </summary>
	public class PointStringModeEditor : PointStringModeEditorBase, IDisposable
	{
		private bool m_IsDisposed;

		private ICommand m_AssignValueCommand;

		public unsafe PointStringModeEditor(IEditablePointStringMode* nativeModel) : base(nativeModel)
		{
			// The base constructor has already registered the EnterKeyCommand destroyer, so
			// teardown clears AssignValueCommand after it.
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

		/// <summary>
		/// Separate backing storage: the base m_Value is not read or written through this property.
		/// </summary>
		public override SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode Value
		{
			get;
			set;
		}

		/// <summary>The native value record holds the mode as its enum value.</summary>
		protected override unsafe void AddCollectionValue(ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode> collection, NativeRecord90* spValue)
		{
			// The target value is cast straight to PointStringMode with no range check, so a
			// number outside the defined members is added as an unnamed value.
			collection.Add((SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode)(*spValue->Target));
		}

		protected override unsafe void RemoveCollectionValue(ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode> collection, NativeRecord90* spValue)
		{
			// Removes the first equal entry only. If there is no match, it returns false instead
			// of throwing.
			collection.Remove((SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode)(*spValue->Target));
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

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse is case-sensitive and takes a member name such as "ChordHeight" or a
			// numeric string. A null or unknown name throws, and Value stays unchanged.
			// ChordHeight only supplies the enum's Type.
			Value = (SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode)Enum.Parse(SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode.ChordHeight.GetType(), value);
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

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// Only records this class's disposal, then always hands off to the base, which
			// performs the real teardown.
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
