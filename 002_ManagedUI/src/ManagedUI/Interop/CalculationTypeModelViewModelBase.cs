/*
 * Presents a native editable calculation type to UI binding as a view model. The base class holds
 * the native model handle and an observer handle, raises change and error-change events, and on
 * Dispose clears commands, resets the native model and then disposes both handles.
 * CalculationTypeViewModelBase adds an EnterKey command, a Value and state flags.
 * CalculationTypeViewModel adds an AssignValue command and a handler that parses a string into a
 * CalculationType; each command setter registers itself with RegisterCommandDestroyer so that
 * Cleanup can null it.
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
	public partial class CalculationTypeModelViewModelBase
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
		/// Returns an empty array for any property name, so no error entries reach bindings through
		/// this method.
		/// </summary>
		public System.Collections.IEnumerable GetErrors(string propertyName) => Array.Empty<object>();
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		#endregion
		#region NativeModel
		public unsafe global::IMeshRefineManager.IEditableCalculationType* RawNativeModel
		{
			get
			{
				// Reads the first slot of the native block held by m_spNativeModel; the pointer is
				// usable only until Dispose frees that block.
				var rawValue = m_spNativeModel.GetEditableCalculationType();
				global::System.GC.KeepAlive(this);
				return rawValue;
			}
		}
		#endregion

		#region Construction and Destruction
		protected readonly global::ManagedUI.Interop.EditableCalculationTypeHandle m_spNativeModel;
		private readonly global::CalculationTypeObserverHandle2 m_spModelObserverImpl;
		private bool m_IsDisposed;
		private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

		private void Cleanup()
		{
			// Invoking the multicast delegate with null runs every registered setter, for example
			// EnterKeyCommand = null, which raises PropertyChanged and disposes the old command if
			// it is IDisposable. Clearing the field afterwards keeps a second Cleanup from running
			// the setters again.
			if (m_CommandDestroyer != null)
			{
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}

			foreach (var d in m_PropertyDestroyers)
			{
				var dargs = new object[] { null };
				// DynamicInvoke with a single null argument requires each stored delegate to take
				// exactly one parameter that accepts null. Otherwise it throws, and the native
				// reset below is not reached.
				d.DynamicInvoke(dargs);
			}
			// Resets the native model while its handle is still alive, because Dispose frees the
			// handles only after Cleanup returns.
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
			// Only the disposing path does any work; with false nothing is released here. The
			// nested finally blocks dispose the observer handle and then the model handle even if
			// Cleanup throws.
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
	public abstract class CalculationTypeViewModelBase
		: CalculationTypeModelViewModelBase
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
					// Each non-null assignment adds another setter to the destroyer chain.
					// Duplicates do no harm: once the first setter sets null, the later ones find
					// temp equal to value and change nothing.
					RegisterCommandDestroyer(command => EnterKeyCommand = command);
				}

				var temp = m_EnterKeyCommand;
				if (temp != value)
				{
					var temp2 = temp;
					m_EnterKeyCommand = value;
					// The event is raised after the field holds the new command, and the old one
					// is disposed only afterwards, so handlers reading the property get the new
					// command.
					RaisePropertyChanged(nameof(EnterKeyCommand));

					(temp2 as global::System.IDisposable)?.Dispose();
				}
				global::System.GC.KeepAlive(this);
			}
		}
		#endregion

		#region Construction and Destruction
		private System.Windows.Input.ICommand m_EnterKeyCommand;
		private DrabeVex.Interop.MeshRefineManagerViewModel.CalculationType m_Value;
		#endregion
		#region Public Properties
		public virtual DrabeVex.Interop.MeshRefineManagerViewModel.CalculationType Value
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
	public class CalculationTypeViewModel
		: CalculationTypeViewModelBase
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
		/// This auto-property has its own storage, so reads and writes through Value on this type
		/// no longer touch the base m_Value field.
		/// </summary>
		public override DrabeVex.Interop.MeshRefineManagerViewModel.CalculationType Value { get; set; }
		#endregion
		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse matches member names case-sensitively; for example "Anisotropic" gives
			// CalculationType.Anisotropic. A numeric string is converted to that value even if no
			// member has it, an unknown name throws ArgumentException and null throws
			// ArgumentNullException.
			Value = (DrabeVex.Interop.MeshRefineManagerViewModel.CalculationType)Enum.Parse(DrabeVex.Interop.MeshRefineManagerViewModel.CalculationType.Anisotropic.GetType(), value);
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
