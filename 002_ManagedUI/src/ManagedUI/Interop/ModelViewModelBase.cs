/*
 * Presents a native editable entity method to UI binding as a view model. ModelViewModelBase holds
 * an EditableEntityMethodHandle and a ModalStackHandle, raises PropertyChanged and ErrorsChanged,
 * and on Dispose nulls commands, runs property destroyers, resets the native model and disposes
 * both handles. EntityMethodViewModelBase adds an EnterKey command, an EntityMethod Value and
 * state flags. EntityMethodViewModel adds an AssignValue command and a handler that turns a string
 * into an EntityMethod.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ModelViewModelBase
		: INotifyPropertyChanged
		, INotifyDataErrorInfo
		, IDisposable
	{
		#region INotifyPropertyChanged impl
		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			PropertyChanged?.Invoke(sender, e);
		}
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
		#region INotifyDataErrorInfo impl
		public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs e)
		{
			ErrorsChanged?.Invoke(sender, e);
		}
		public virtual bool HasErrors { get; }
		/// <summary>
		/// Ignores propertyName and returns an empty array, even after ErrorsChanged has been
		/// raised for that property.
		/// </summary>
		public System.Collections.IEnumerable GetErrors(string propertyName) => Array.Empty<object>();
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		#endregion
		#region NativeModel
		public unsafe global::IMeshRefineManager.IEditableEntityMethod* RawNativeModel
		{
			get
			{
				var rawValue = m_spNativeModel.GetNativeModel();
				global::System.GC.KeepAlive(this);
				return rawValue;
			}
		}
		#endregion

		#region Construction and Destruction
		protected readonly global::EditableEntityMethodHandle m_spNativeModel;
		private readonly global::ModalStackHandle m_spModelObserverImpl;
		private bool m_IsDisposed;
		private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

		private void Cleanup()
		{
			// Calls every command setter registered through RegisterCommandDestroyer with null.
			// Each setter clears its property, raises PropertyChanged and disposes the previous
			// command; the field is then cleared so a later Cleanup skips this step.
			if (m_CommandDestroyer != null)
			{
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}

			foreach (var d in m_PropertyDestroyers)
			{
				var dargs = new object[] { null };
				// Each property destroyer is called through reflection with one null argument, so
				// a delegate with a different parameter count or a non-nullable parameter throws
				// and stops the rest of Cleanup.
				d.DynamicInvoke(dargs);
			}
			// Runs after commands and properties are cleared, and before the handles are disposed
			// in the finally chain of Dispose.
			m_spNativeModel.reset();

			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}
		protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
		{
			m_CommandDestroyer += setter;
			global::System.GC.KeepAlive(this);
		}
		#endregion
		#region Dispose
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// With disposing false nothing happens. With true, Cleanup runs first, then the
			// ModalStackHandle is disposed and then the model handle, each in a finally block so a
			// throw earlier still releases both.
			if (disposing)
			{
				try { Cleanup(); }
				finally { try { m_spModelObserverImpl.Dispose(); } finally { m_spNativeModel.Dispose(); } }
			}
		}
		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
			global::System.GC.KeepAlive(this);
		}
		#endregion
	}
}
namespace ManagedUI.Interop
{
	public abstract class EntityMethodViewModelBase
		: ModelViewModelBase
		, IDisposable
	{
		#region Binding helpers
		[DisplayName("EnterKey")]
		public System.Windows.Input.ICommand EnterKeyCommand
		{
			get => m_EnterKeyCommand;
			private set
			{
				if (value != null)
				{
					// Registers a setter for every non-null assignment. With two assignments,
					// Cleanup calls two setters: the first sets null and disposes, and the second
					// sees the field already null and does nothing.
					RegisterCommandDestroyer(command => EnterKeyCommand = command);
				}

				var temp = m_EnterKeyCommand;
				if (temp != value)
				{
					var temp2 = temp;
					m_EnterKeyCommand = value;
					// Notifies before disposing the replaced command, so handlers read the new
					// value and the old command is released last.
					RaisePropertyChanged(nameof(EnterKeyCommand));

					(temp2 as global::System.IDisposable)?.Dispose();
				}
				global::System.GC.KeepAlive(this);
			}
		}
		#endregion

		#region Construction and Destruction
		private System.Windows.Input.ICommand m_EnterKeyCommand;
		private DrabeVex.Interop.MeshRefineManagerViewModel.EntityMethod m_Value;
		#endregion
		#region Public Properties
		public virtual DrabeVex.Interop.MeshRefineManagerViewModel.EntityMethod Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}
		public bool IsEnabled { get; set; }
		public bool IsHardLocked { get; set; }
		public bool IsSoftLocked { get; set; }
		public bool HasSyntaxError { get; set; }
		public bool HasValue { get; set; }
		#endregion
		#region Dispose
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try { }
				finally { base.Dispose(true); }
			}
			else
			{
				try { }
				finally { base.Dispose(false); }
			}
		}
		#endregion
	}
}
namespace ManagedUI.Interop
{
	public class EntityMethodViewModel
		: EntityMethodViewModelBase
	{
		#region Binding helpers
		[DisplayName("AssignValue")]
		public System.Windows.Input.ICommand AssignValueCommand
		{
			get => m_AssignValueCommand;
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => AssignValueCommand = command);
				}

				var temp = m_AssignValueCommand;
				if (temp != value)
				{
					var temp2 = temp;
					m_AssignValueCommand = value;
					RaisePropertyChanged(nameof(AssignValueCommand));

					(temp2 as global::System.IDisposable)?.Dispose();
				}
				global::System.GC.KeepAlive(this);
			}
		}
		#endregion

		#region Construction and Destruction
		private System.Windows.Input.ICommand m_AssignValueCommand;
		#endregion
		#region Public Properties
		/// <summary>
		/// Overrides with its own backing storage, so the base m_Value field is bypassed for
		/// instances of this type.
		/// </summary>
		public override DrabeVex.Interop.MeshRefineManagerViewModel.EntityMethod Value { get; set; }
		#endregion
		private void OnAssignValueCommand(string value)
		{
			// Parses the string as an EntityMethod name, for example "Modify" gives
			// EntityMethod.Modify. Matching is case-sensitive, numeric strings are accepted even
			// without a matching member, and unknown names throw ArgumentException.
			Value = (DrabeVex.Interop.MeshRefineManagerViewModel.EntityMethod)Enum.Parse(DrabeVex.Interop.MeshRefineManagerViewModel.EntityMethod.Modify.GetType(), value);
			global::System.GC.KeepAlive(this);
		}
		#region Dispose
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try { }
				finally { base.Dispose(true); }
			}
			else
			{
				try { }
				finally { base.Dispose(false); }
			}
		}
		#endregion
	}
}
