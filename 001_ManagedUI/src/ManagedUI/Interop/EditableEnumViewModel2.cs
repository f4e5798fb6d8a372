/*
 * Ties ResultMethod values to native records and to a string-driven assignment command. Values
 * read from native records are cast to ResultMethod and added to or removed from a given
 * collection. AssignValueCommand parses a name into Value, and a registered destroyer clears and
 * disposes that command during teardown.
 */
using System.Diagnostics.CodeAnalysis;
namespace ManagedUI.Interop
{
	public class EditableEnumViewModel2 : EditableValueBase2
	{
		[SuppressMessage("Critical Code Smell", "S3218:Inner class members should not shadow outer class \"static\" or type members", Justification = "Sonar Issue #4190")]
		private bool m_IsDisposed = false;
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DisplayName("AssignValueCommand")]
		public global::System.Windows.Input.ICommand AssignValueCommand => m_AssignValueCommand;

		private void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;
			global::System.Windows.Input.ICommand oldValue = m_AssignValueCommand;
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			global::System.IDisposable disposableCommand = oldValue as global::System.IDisposable;
			if (disposableCommand != null)
			{
				disposableCommand.Dispose();
			}
		}

		private global::System.Windows.Input.ICommand m_AssignValueCommand = null;

		public unsafe EditableEnumViewModel2(global::IMeshSmoothHoleEdgesManager.IEditableResultMethod* nativeModel) : base(nativeModel)
		{
			// Registered right after creation, so the destroyer chain clears and disposes this
			// command along with the others.
			m_AssignValueCommand = new global::QuameFen.MVVM.RelayParameterizedCommand(OnAssignValueCommand);
			RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
		}

		/// <summary>The record holds the native value, the enum's number.</summary>
		protected override unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod> collection, global::NativeInterop.NativeRecord86* spValue)
		{
			collection.Add((global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod)(*spValue->Value));
		}

		/// <summary>
		/// ObservableCollection.Remove drops only the first equal element and does nothing when
		/// none matches, so a value listed twice needs two calls.
		/// </summary>
		protected override unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod> collection, global::NativeInterop.NativeRecord86* spValue)
		{
			collection.Remove((global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod)(*spValue->Value));
		}
		/// <summary>
		/// As an auto-property it has its own backing field. Base members that read Value, such as
		/// DebuggerDisplay, see this field rather than the base storage.
		/// </summary>
		public override global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod Value { get; set; }
		/// <summary>
		/// Enum.Parse is case-sensitive here: "Modify" gives Modify, while "modify" throws
		/// ArgumentException. A numeric string such as "1" also gives Modify, and an unnamed number
		/// such as "7" parses without error.
		/// </summary>
		private void OnAssignValueCommand(string value)
		{
		    Value = (DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod)global::System.Enum.Parse(global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod.Copy.GetType(), value);
		}

		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Managed and finalizer paths both end in the matching base.Dispose call through
			// finally, so base cleanup is never skipped.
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
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
