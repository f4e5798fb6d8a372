/*
 * Edits the mesh refine selection type as an enum. It maps native records to
 * MeshRefineManagerViewModel.SelectionType values in collections and offers a command that sets
 * Value from a string. The command is built in the constructor and released by its registered
 * destroyer when the base disposes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using DrabeVex.ViewModels;
using NativeInterop;
using QuameFen.MVVM;
using System.Collections.ObjectModel;

namespace ManagedUI.Interop
{
	unsafe public class EditableEnumViewModel4 : SelectionTypeViewModel
	{
		/// <summary>
		/// true, если объект удален.
		/// </summary>
		private bool m_IsDisposed;
		private ICommand m_AssignValueCommand;

		public EditableEnumViewModel4(IMeshRefineManager.IEditableSelectionType* nativeModel) : base(nativeModel)
		{
			m_AssignValueCommand = new RelayParameterizedCommand(OnAssignValueCommand);
			RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
		}

		/// <summary>The record holds the native value, the enum's number.</summary>
		protected override void AddCollectionValue(ObservableCollection<MeshRefineManagerViewModel.SelectionType> collection, NativeRecord82* spValue)
		{
			// The stored number is cast directly: 1 gives Facets, and a number with no named
			// member still casts without error.
			collection.Add((MeshRefineManagerViewModel.SelectionType)(*spValue->Value));
		}

		protected override void RemoveCollectionValue(ObservableCollection<MeshRefineManagerViewModel.SelectionType> collection, NativeRecord82* spValue)
		{
			// Remove drops the first equal entry and does nothing if the value is absent.
			collection.Remove((MeshRefineManagerViewModel.SelectionType)(*spValue->Value));
		}

		[DisplayName("AssignValueCommand")]
		[Browsable(false)]
		public ICommand AssignValueCommand => m_AssignValueCommand;

		private void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand assignValueCommand = m_AssignValueCommand;
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			(assignValueCommand as IDisposable)?.Dispose();
		}

		public override MeshRefineManagerViewModel.SelectionType Value
		{
			get;
			set;
		}

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse is case-sensitive here: "Facets" or "1" yields Facets, an unknown name
			// throws ArgumentException, and null throws ArgumentNullException.
			Value = (MeshRefineManagerViewModel.SelectionType)Enum.Parse(typeof(MeshRefineManagerViewModel.SelectionType), value);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
