/*
 * Holds the shared state of an editable ResultMethod value: the value itself, status flags,
 * standard and recent value lists, Enter and Delete commands, and two native observer handles.
 * Derived classes decide how a native record becomes a list entry by implementing
 * AddCollectionValue and RemoveCollectionValue. On managed disposal, the observers are first
 * detached and reset, then the base is disposed, then both handles are freed. Nested finally
 * blocks make each later step run even if an earlier one throws. The finalizer path only forwards
 * to the base.
 */
namespace ManagedUI.Interop
{
	/// <summary>
	/// The nq specifier drops the quotes, so a Copy value shows as {Copy} in the debugger.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class EditableValueBase2 : EditableResultViewModel, global::System.IDisposable
	{
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Critical Code Smell", "S3218:Inner class members should not shadow outer class \"static\" or type members", Justification = "Sonar Issue #4190")]
		private bool m_IsDisposed = false;
		[global::System.ComponentModel.Category("EditableValue")]
		[global::System.ComponentModel.DisplayName("EnterKeyCommand")]
		public global::System.Windows.Input.ICommand EnterKeyCommand => m_EnterKeyCommand;

		/// <summary>
		/// Clears the field and raises PropertyChanged before disposing, the same order the other
		/// property destroyers use.
		/// </summary>
		private void DestroyEnterKeyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			global::System.Windows.Input.ICommand oldValue = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			global::System.IDisposable disposableCommand = oldValue as global::System.IDisposable;
			if (disposableCommand != null)
			{
				disposableCommand.Dispose();
			}
		}

		private global::System.Windows.Input.ICommand m_EnterKeyCommand = null;
		[global::System.ComponentModel.Category("EditableValue")]
		[global::System.ComponentModel.DisplayName("DeleteCommand")]
		public global::System.Windows.Input.ICommand DeleteCommand => m_DeleteCommand;

		/// <summary>
		/// DeleteCommand has no registered destroyer, so the destroyer chain neither clears nor
		/// disposes it.
		/// </summary>
		private global::System.Windows.Input.ICommand m_DeleteCommand = null;
		/// <summary>
		/// Virtual: an override with its own storage, such as the auto-property in
		/// EditableEnumViewModel2, bypasses m_Value entirely.
		/// </summary>
		[global::System.ComponentModel.Category("EditableValue")]
		public virtual global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}

		private global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod m_Value = default;
		/// <summary>
		/// These flags are plain auto-properties, so setting one raises no PropertyChanged.
		/// MarshalAs U1 makes each bool cross to native code as a single byte.
		/// </summary>
		[global::System.ComponentModel.Category("EditableValue")]
		public bool IsEnabled { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]set; }
		[global::System.ComponentModel.Category("EditableValue")]
		public bool IsReadOnly { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]set; }
		[global::System.ComponentModel.Category("EditableValue")]
		public bool IsHardLocked { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]set; }
		[global::System.ComponentModel.Category("EditableValue")]
		public bool IsSoftLocked { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]set; }
		[global::System.ComponentModel.Category("EditableValue")]
		public bool HasSyntaxError { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]set; }
		[global::System.ComponentModel.Category("EditableValue")]
		public bool HasValue { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]set; }
		/// <summary>
		/// The setter swaps the whole collection without raising PropertyChanged, so existing
		/// bindings keep watching the old instance.
		/// </summary>
		[global::System.ComponentModel.Category("EditableValue")]
		public global::System.Collections.ObjectModel.ObservableCollection<global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod> StandardValues
		{
			get { return m_StandardValues; }
			set { m_StandardValues = value; }
		}

		private global::System.Collections.ObjectModel.ObservableCollection<global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod> m_StandardValues = default;
		[global::System.ComponentModel.Category("EditableValue")]
		public bool UseRecentValues { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]set; }
		[global::System.ComponentModel.Category("EditableValue")]
		public bool CanRemoveRecentValues { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]get; [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]set; }
		[global::System.ComponentModel.Category("EditableValue")]
		public global::System.Collections.ObjectModel.ObservableCollection<global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod> RecentValues
		{
			get { return m_RecentValues; }
			set { m_RecentValues = value; }
		}

		private global::System.Collections.ObjectModel.ObservableCollection<global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod> m_RecentValues = default;

		/// <summary>
		/// Example: a Value of Modify shows as {Modify}.
		/// </summary>
		protected virtual string DebuggerDisplay => "{" + Value.ToString() + "}";

		/// <summary>
		/// Derived classes convert the value in the native record to a ResultMethod and add it to
		/// the given collection.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod> collection, global::NativeInterop.NativeRecord86* spValue);

		protected abstract unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod> collection, global::NativeInterop.NativeRecord86* spValue);

		/// <summary>
		/// Returns at once when m_IsDisposed is already set, so a second Dispose does not detach
		/// again. Each observer is detached through the pointer its handle yields and then reset,
		/// standard values before recent values.
		/// </summary>
		private unsafe void ReleaseObservers()
		{
			if (m_IsDisposed)
			{
				return;
			}
			global::NativeModule.DetachObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			global::NativeModule.DetachObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		/// <summary>
		/// Readonly, so only the constructor can replace this default with a real handle.
		/// </summary>
		private readonly global::NativeEditableHandle m_spStandardValuesObserver = default(global::NativeEditableHandle);

		private readonly global::NativeEditableHandle m_spRecentValuesObserver = default(global::NativeEditableHandle);

		/// <summary>
		/// Both handles are created before the commands and lists. Each command reads
		/// RawNativeModel each time it runs, so it acts on the current native model.
		/// </summary>
		protected unsafe EditableValueBase2(global::IMeshSmoothHoleEdgesManager.IEditableResultMethod* nativeModel) : base(nativeModel)
		{
			m_spStandardValuesObserver = new global::NativeEditableHandle();
			m_spRecentValuesObserver = new global::NativeEditableHandle();
			m_EnterKeyCommand = new global::QuameFen.MVVM.ActionCommand(() => RawNativeModel->EnterKey());
			RegisterPropertyDestroyer(DestroyEnterKeyCommandProperty);
			m_DeleteCommand = new global::QuameFen.MVVM.ActionCommand(() => RawNativeModel->Delete());
			m_StandardValues = new global::System.Collections.ObjectModel.ObservableCollection<global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod>();
			m_RecentValues = new global::System.Collections.ObjectModel.ObservableCollection<global::DrabeVex.ViewModels.MeshSmoothHoleEdgesManagerViewModel.ResultMethod>();
		}

		/// <summary>
		/// Observers are released before base.Dispose and the handles are disposed after it. The
		/// nested finally blocks dispose the recent-values handle, then the standard-values handle,
		/// whatever throws earlier.
		/// </summary>
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseObservers();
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
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
