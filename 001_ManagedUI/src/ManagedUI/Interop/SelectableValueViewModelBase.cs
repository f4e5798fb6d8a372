/*
 * Abstract base for an editable line direction value with a current Value, standard and recent
 * value lists, and state flags. Two native value observers feed the lists, and derived classes
 * turn each native record into the enum in AddCollectionValue and RemoveCollectionValue. Disposal
 * first detaches and resets both observers, then runs the base chain, then disposes the
 * recent-value observer and finally the standard-value observer.
 */
using DrabeVex.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using NativeInterop;

namespace ManagedUI.Interop
{
	/// <summary>
	/// The debugger shows the DebuggerDisplay string without quotes.
	/// </summary>
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class SelectableValueViewModelBase : NativeViewModelBase2, IDisposable
	{
		/// <summary>
		/// Private to this class and separate from the base flag. Here, true means the observers
		/// have been detached.
		/// </summary>
		private bool m_IsDisposed;

		private ICommand m_EnterKeyCommand;

		private ICommand m_DeleteCommand;

		private WireframeModifyVectorManagerViewModel.LineDirectionMethod m_Value;

		private ObservableCollection<WireframeModifyVectorManagerViewModel.LineDirectionMethod> m_StandardValues;

		private ObservableCollection<WireframeModifyVectorManagerViewModel.LineDirectionMethod> m_RecentValues;

		/// <summary>
		/// Each observer is detached and reset in DestroyObservers, then disposed at the end of
		/// Dispose(true).
		/// </summary>
		private readonly NativeValueObserver2 m_spStandardValuesObserver;

		private readonly NativeValueObserver2 m_spRecentValuesObserver;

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
		public bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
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
		/// Virtual, so a derived class can replace the storage. The base getter and setter only
		/// touch m_Value and raise no change notification.
		/// </summary>
		[Category("EditableValue")]
		public virtual WireframeModifyVectorManagerViewModel.LineDirectionMethod Value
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

		[Category("EditableValue")]
		public ObservableCollection<WireframeModifyVectorManagerViewModel.LineDirectionMethod> StandardValues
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
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool CanRemoveRecentValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public ObservableCollection<WireframeModifyVectorManagerViewModel.LineDirectionMethod> RecentValues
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

		protected virtual string DebuggerDisplay
		{
			get
			{
				// Reads the virtual Value, so a derived override is what gets shown. Opposite
				// gives "{Opposite}", and an unnamed value such as 5 gives "{5}".
				string result = "{" + Value.ToString() + "}";
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Derived classes convert the native record to the enum and add it to the collection.
		/// RemoveCollectionValue is the matching removal.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<WireframeModifyVectorManagerViewModel.LineDirectionMethod> collection, NativeRecord92* spValue);

		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<WireframeModifyVectorManagerViewModel.LineDirectionMethod> collection, NativeRecord92* spValue);

		private unsafe void DestroyObservers()
		{
			// This guard makes a second call do nothing, so the entries are not detached twice.
			if (m_IsDisposed)
			{
				return;
			}
			// The entry address is read from each observer and detached before that observer is
			// reset. The standard values go first, then the recent values.
			NativeMethods.DetachValueEntry(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			NativeMethods.DetachValueEntry(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			// Set only after both detach-and-reset steps finish. If either one throws, the flag
			// stays false.
			m_IsDisposed = true;
		}

		private void DestroyEnterKeyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand enterKeyCommand = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			(enterKeyCommand as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The observers are detached before base.Dispose runs the property destroyers and
			// releases the model handles. The observer wrappers are disposed only after that,
			// recent before standard, each inside a finally.
			if (disposing)
			{
				try
				{
					DestroyObservers();
				}
				finally
				{
					try
					{
						base.Dispose(disposing);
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
				// The finalizer path only forwards to the base class and leaves the observers
				// alone.
				try
				{
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
	}
}
