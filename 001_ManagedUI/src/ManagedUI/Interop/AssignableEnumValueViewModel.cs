/*
 * Editable line direction value. The int in a native record is cast to the enum when it is added
 * to or removed from a value collection, and a string passed to AssignValueCommand is parsed into
 * Value. Dispose marks this object and then forwards to the base chain.
 */
using DrabeVex.ViewModels;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;

namespace ManagedUI.Interop
{
	public partial class AssignableEnumValueViewModel : SelectableValueViewModelBase
	{
		private bool m_IsDisposed;

		private ICommand m_AssignValueCommand;

		/// <summary>The native value record holds the line direction as int.</summary>
		protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<WireframeModifyVectorManagerViewModel.LineDirectionMethod> collection, NativeInterop.NativeRecord92* spValue)
		{
			// There is no range check, so an int other than 0 or 1 is still added, as an enum
			// value with no name.
			collection.Add((WireframeModifyVectorManagerViewModel.LineDirectionMethod)spValue->Value);
		}

		protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<WireframeModifyVectorManagerViewModel.LineDirectionMethod> collection, NativeInterop.NativeRecord92* spValue)
		{
			// Removes only the first equal entry. If no entry matches, the collection is left
			// unchanged.
			collection.Remove((WireframeModifyVectorManagerViewModel.LineDirectionMethod)spValue->Value);
		}

		[DisplayName("AssignValueCommand")]
		[Browsable(false)]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
		}

		/// <summary>
		/// This auto-property has its own backing storage, so reads and writes through Value never
		/// touch the base class field m_Value.
		/// </summary>
		public override WireframeModifyVectorManagerViewModel.LineDirectionMethod Value
		{
			get;
			set;
		}

		private void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand assignValueCommand = m_AssignValueCommand;
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			(assignValueCommand as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		private void OnAssignValueCommand(string value)
		{
			// Parsing is case-sensitive. "Opposite" gives Opposite (1), and "1" also gives
			// Opposite. An unknown name throws ArgumentException, and null throws
			// ArgumentNullException.
			Value = (WireframeModifyVectorManagerViewModel.LineDirectionMethod)Enum.Parse(WireframeModifyVectorManagerViewModel.LineDirectionMethod.Defined.GetType(), value);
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
					base.Dispose(disposing);
				}
			}
			else
			{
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
