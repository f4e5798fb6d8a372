/*
 * Wraps native dialog managers in bindable view models: each one holds a pointer to a native
 * manager and exposes the manager's actions as ActionCommand objects, whose lambdas call the
 * native method when the command executes. Native fields are exposed as editable child view models
 * built from the fields' addresses. Every command and child is paired with a destroyer delegate
 * that is registered in the constructor. In ViewModelBase5, Dispose(true) runs those destroyers in
 * registration order, then frees the NativeObjectHandle and the XformMirrorManagerHandle that
 * holds the model pointer. Derived Dispose overrides call the base in a finally block, so that
 * teardown is reached even if their own step throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using ManagedUI.Interop;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
	//------------------------------------------------------------------------------
	public class DialogViewModel6 : ManagedUI.Interop.NativeBackedViewModel2, global::System.IDisposable
	{
		bool m_IsDisposed = false;

		/// <summary>
		/// Builds the four dialog commands and registers a destroyer right after each one, so
		/// teardown can clear and dispose every command made here; the native pointer goes straight
		/// to the base constructor, which runs first.
		/// </summary>
		public unsafe DialogViewModel6(global::IXformDynamicManager* nativeModel) : base(nativeModel)
		{
			// The lambda reads RawNativeModel each time the command executes, not when it is
			// built, so the pointer is looked up again on every execution.
			this.m_OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
			this.RegisterPropertyDestroyer(this.DestroyOKCommandProperty);
			this.m_ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
			this.RegisterPropertyDestroyer(this.DestroyApplyCommandProperty);
			this.m_CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
			this.RegisterPropertyDestroyer(this.DestroyCancelCommandProperty);
			this.m_HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
			this.RegisterPropertyDestroyer(this.DestroyHelpCommandProperty);
		}

		#region OKCommand
		/// <summary>
		/// Holds the ActionCommand from construction until DestroyOKCommandProperty sets it back to
		/// null; the getter returns null after that.
		/// </summary>
		ICommand m_OKCommand = null;
		/// <summary>
		/// DisplayName sets the name that designers show, and Browsable(false) keeps the command
		/// out of a PropertyGrid listing.
		/// </summary>
		[DisplayName("OKCommand")]
		[Browsable(false)]
		public ICommand OKCommand
		{
			get { return m_OKCommand; }
		}

		/// <summary>
		/// Clears the field before raising PropertyChanged, so a bound view that re-reads OKCommand
		/// gets null and drops its binding before the old command is disposed.
		/// </summary>
		private void DestroyOKCommandProperty()
		{
			// Marks that a destroyer has run; the flag is only set here, never cleared.
			this.m_InPropertyDestroyer = true;
			var oldValue = m_OKCommand;
			m_OKCommand = null;
			this.RaisePropertyChanged("OKCommand");
			// The command is disposed only if it implements IDisposable; otherwise the reference
			// is simply dropped.
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			// Keeps this object reachable until the notification and the dispose have both
			// finished.
			GC.KeepAlive(this);
		}
		#endregion OKCommand
		#region ApplyCommand
		ICommand m_ApplyCommand = null;
		[Browsable(false)]
		[DisplayName("ApplyCommand")]
		public ICommand ApplyCommand
		{
			get { return m_ApplyCommand; }
		}

		/// <summary>
		/// Same clear, notify, then dispose order as DestroyOKCommandProperty, for ApplyCommand.
		/// </summary>
		private void DestroyApplyCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_ApplyCommand;
			m_ApplyCommand = null;
			this.RaisePropertyChanged("ApplyCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion ApplyCommand
		#region CancelCommand
		ICommand m_CancelCommand = null;
		[DisplayName("CancelCommand")]
		[Browsable(false)]
		public ICommand CancelCommand
		{
			get { return m_CancelCommand; }
		}

		/// <summary>
		/// Same clear, notify, then dispose order, for CancelCommand.
		/// </summary>
		private void DestroyCancelCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_CancelCommand;
			m_CancelCommand = null;
			this.RaisePropertyChanged("CancelCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion CancelCommand
		#region HelpCommand
		ICommand m_HelpCommand = null;
		[Browsable(false)]
		[DisplayName("HelpCommand")]
		public ICommand HelpCommand
		{
			get { return m_HelpCommand; }
		}

		/// <summary>
		/// Same clear, notify, then dispose order, for HelpCommand.
		/// </summary>
		private void DestroyHelpCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_HelpCommand;
			m_HelpCommand = null;
			this.RaisePropertyChanged("HelpCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion HelpCommand
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// The flag is set and base.Dispose(true) runs in finally, so the base teardown still
			// happens if this step throws.
			if (disposing)
			{
				try
				{
					if (false == this.m_IsDisposed)
					{
						this.m_IsDisposed = true;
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
//------------------------------------------------------------------------------
namespace DrabeVex.ViewModels
{
	//------------------------------------------------------------------------------
	public class XformDynamicManagerViewModel : DrabeVex.ViewModels.DialogViewModel6
	{
		bool m_IsDisposed = false;

		/// <summary>
		/// Adds eleven commands and eleven editable field view models on top of the four dialog
		/// commands that the base constructor builds first, registering one destroyer per member
		/// right after creating it.
		/// </summary>
		public unsafe XformDynamicManagerViewModel(global::IXformDynamicManager* nativeModel) : base(nativeModel)
		{
			// As in the base, each lambda dereferences RawNativeModel only when the command
			// executes.
			this.m_ReselectAllCommand = new ActionCommand(() => this.RawNativeModel->ReselectAll());
			this.RegisterPropertyDestroyer(this.DestroyReselectAllCommandProperty);
			this.m_MoveToCplaneOriginCommand = new ActionCommand(() => this.RawNativeModel->MoveToCplaneOrigin());
			this.RegisterPropertyDestroyer(this.DestroyMoveToCplaneOriginCommandProperty);
			this.m_MoveToWorldOriginCommand = new ActionCommand(() => this.RawNativeModel->MoveToWorldOrigin());
			this.RegisterPropertyDestroyer(this.DestroyMoveToWorldOriginCommandProperty);
			this.m_MoveToTplaneOriginCommand = new ActionCommand(() => this.RawNativeModel->MoveToTplaneOrigin());
			this.RegisterPropertyDestroyer(this.DestroyMoveToTplaneOriginCommandProperty);
			this.m_MoveToWCSOriginCommand = new ActionCommand(() => this.RawNativeModel->MoveToWCSOrigin());
			this.RegisterPropertyDestroyer(this.DestroyMoveToWCSOriginCommandProperty);
			this.m_AlignWithCplaneAxesCommand = new ActionCommand(() => this.RawNativeModel->AlignWithCplaneAxes());
			this.RegisterPropertyDestroyer(this.DestroyAlignWithCplaneAxesCommandProperty);
			this.m_AlignWithWorldAxesCommand = new ActionCommand(() => this.RawNativeModel->AlignWithWorldAxes());
			this.RegisterPropertyDestroyer(this.DestroyAlignWithWorldAxesCommandProperty);
			this.m_AlignWithTplaneAxesCommand = new ActionCommand(() => this.RawNativeModel->AlignWithTplaneAxes());
			this.RegisterPropertyDestroyer(this.DestroyAlignWithTplaneAxesCommandProperty);
			this.m_AlignWithWCSAxesCommand = new ActionCommand(() => this.RawNativeModel->AlignWithWCSAxes());
			this.RegisterPropertyDestroyer(this.DestroyAlignWithWCSAxesCommandProperty);
			this.m_SelectColorCommand = new ActionCommand(() => this.RawNativeModel->SelectColor());
			this.RegisterPropertyDestroyer(this.DestroySelectColorCommandProperty);
			this.m_SelectLevelCommand = new ActionCommand(() => this.RawNativeModel->SelectLevel());
			this.RegisterPropertyDestroyer(this.DestroySelectLevelCommandProperty);
			// &nativeModel->IsCopy is the address of the field inside the native object, so the
			// editable view model works on that memory and not on a copy of the current value.
			this.m_IsCopy = new EditableBoolViewModel(&nativeModel->IsCopy);
			this.RegisterPropertyDestroyer(this.DestroyIsCopyProperty);
			this.m_IsSingle = new EditableBoolViewModel(&nativeModel->IsSingle);
			this.RegisterPropertyDestroyer(this.DestroyIsSingleProperty);
			this.m_OnlyApplyLastTransform = new EditableBoolViewModel(&nativeModel->OnlyApplyLastTransform);
			this.RegisterPropertyDestroyer(this.DestroyOnlyApplyLastTransformProperty);
			this.m_BothDirections = new EditableBoolViewModel(&nativeModel->BothDirections);
			this.RegisterPropertyDestroyer(this.DestroyBothDirectionsProperty);
			this.m_SetToGeometryWhenPlaced = new EditableBoolViewModel(&nativeModel->SetToGeometryWhenPlaced);
			this.RegisterPropertyDestroyer(this.DestroySetToGeometryWhenPlacedProperty);
			// CopyCount and Level use EditableIntViewModel and ResultColor uses
			// EditableColorViewModel; the other eight fields are bools.
			this.m_CopyCount = new EditableIntViewModel(&nativeModel->CopyCount);
			this.RegisterPropertyDestroyer(this.DestroyCopyCountProperty);
			this.m_UseNewAttributeLevel = new EditableBoolViewModel(&nativeModel->UseNewAttributeLevel);
			this.RegisterPropertyDestroyer(this.DestroyUseNewAttributeLevelProperty);
			this.m_UseNewAttributeColor = new EditableBoolViewModel(&nativeModel->UseNewAttributeColor);
			this.RegisterPropertyDestroyer(this.DestroyUseNewAttributeColorProperty);
			this.m_Level = new EditableIntViewModel(&nativeModel->Level);
			this.RegisterPropertyDestroyer(this.DestroyLevelProperty);
			this.m_SeparateByLevel = new EditableBoolViewModel(&nativeModel->SeparateByLevel);
			this.RegisterPropertyDestroyer(this.DestroySeparateByLevelProperty);
			this.m_ResultColor = new EditableColorViewModel(&nativeModel->ResultColor);
			this.RegisterPropertyDestroyer(this.DestroyResultColorProperty);
		}

		/// <summary>
		/// Like the other getters below, this returns null once the matching destroyer has run.
		/// </summary>
		public EditableBoolViewModel IsCopy
		{
			get { return m_IsCopy; }
		}

		public EditableBoolViewModel IsSingle
		{
			get { return m_IsSingle; }
		}

		public EditableBoolViewModel OnlyApplyLastTransform
		{
			get { return m_OnlyApplyLastTransform; }
		}

		public EditableBoolViewModel BothDirections
		{
			get { return m_BothDirections; }
		}

		public EditableBoolViewModel SetToGeometryWhenPlaced
		{
			get { return m_SetToGeometryWhenPlaced; }
		}

		public EditableIntViewModel CopyCount
		{
			get { return m_CopyCount; }
		}

		public EditableBoolViewModel UseNewAttributeLevel
		{
			get { return m_UseNewAttributeLevel; }
		}

		public EditableBoolViewModel UseNewAttributeColor
		{
			get { return m_UseNewAttributeColor; }
		}

		public EditableIntViewModel Level
		{
			get { return m_Level; }
		}

		public EditableBoolViewModel SeparateByLevel
		{
			get { return m_SeparateByLevel; }
		}

		public EditableColorViewModel ResultColor
		{
			get { return m_ResultColor; }
		}

		#region ReselectAllCommand
		/// <summary>
		/// Unlike the four dialog commands, these carry no Browsable(false), so a PropertyGrid
		/// lists them.
		/// </summary>
		ICommand m_ReselectAllCommand = null;
		[DisplayName("ReselectAllCommand")]
		public ICommand ReselectAllCommand
		{
			get { return m_ReselectAllCommand; }
		}

		/// <summary>
		/// Clears the field, raises PropertyChanged so bindings see null, then disposes the old
		/// command if it is IDisposable.
		/// </summary>
		private void DestroyReselectAllCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_ReselectAllCommand;
			m_ReselectAllCommand = null;
			this.RaisePropertyChanged("ReselectAllCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion ReselectAllCommand
		#region MoveToCplaneOriginCommand
		ICommand m_MoveToCplaneOriginCommand = null;
		[DisplayName("MoveToCplaneOriginCommand")]
		public ICommand MoveToCplaneOriginCommand
		{
			get { return m_MoveToCplaneOriginCommand; }
		}

		/// <summary>
		/// Same clear, notify, then dispose order, for MoveToCplaneOriginCommand.
		/// </summary>
		private void DestroyMoveToCplaneOriginCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_MoveToCplaneOriginCommand;
			m_MoveToCplaneOriginCommand = null;
			this.RaisePropertyChanged("MoveToCplaneOriginCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion MoveToCplaneOriginCommand
		#region MoveToWorldOriginCommand
		ICommand m_MoveToWorldOriginCommand = null;
		[DisplayName("MoveToWorldOriginCommand")]
		public ICommand MoveToWorldOriginCommand
		{
			get { return m_MoveToWorldOriginCommand; }
		}

		private void DestroyMoveToWorldOriginCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_MoveToWorldOriginCommand;
			m_MoveToWorldOriginCommand = null;
			this.RaisePropertyChanged("MoveToWorldOriginCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion MoveToWorldOriginCommand
		#region MoveToTplaneOriginCommand
		ICommand m_MoveToTplaneOriginCommand = null;
		[DisplayName("MoveToTplaneOriginCommand")]
		public ICommand MoveToTplaneOriginCommand
		{
			get { return m_MoveToTplaneOriginCommand; }
		}

		private void DestroyMoveToTplaneOriginCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_MoveToTplaneOriginCommand;
			m_MoveToTplaneOriginCommand = null;
			this.RaisePropertyChanged("MoveToTplaneOriginCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion MoveToTplaneOriginCommand
		#region MoveToWCSOriginCommand
		ICommand m_MoveToWCSOriginCommand = null;
		[DisplayName("MoveToWCSOriginCommand")]
		public ICommand MoveToWCSOriginCommand
		{
			get { return m_MoveToWCSOriginCommand; }
		}

		/// <summary>
		/// Same pattern, for MoveToWCSOriginCommand.
		/// </summary>
		private void DestroyMoveToWCSOriginCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_MoveToWCSOriginCommand;
			m_MoveToWCSOriginCommand = null;
			this.RaisePropertyChanged("MoveToWCSOriginCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion MoveToWCSOriginCommand
		#region AlignWithCplaneAxesCommand
		ICommand m_AlignWithCplaneAxesCommand = null;
		[DisplayName("AlignWithCplaneAxesCommand")]
		public ICommand AlignWithCplaneAxesCommand
		{
			get { return m_AlignWithCplaneAxesCommand; }
		}

		private void DestroyAlignWithCplaneAxesCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_AlignWithCplaneAxesCommand;
			m_AlignWithCplaneAxesCommand = null;
			this.RaisePropertyChanged("AlignWithCplaneAxesCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion AlignWithCplaneAxesCommand
		#region AlignWithWorldAxesCommand
		ICommand m_AlignWithWorldAxesCommand = null;
		[DisplayName("AlignWithWorldAxesCommand")]
		public ICommand AlignWithWorldAxesCommand
		{
			get { return m_AlignWithWorldAxesCommand; }
		}

		private void DestroyAlignWithWorldAxesCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_AlignWithWorldAxesCommand;
			m_AlignWithWorldAxesCommand = null;
			this.RaisePropertyChanged("AlignWithWorldAxesCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion AlignWithWorldAxesCommand
		#region AlignWithTplaneAxesCommand
		ICommand m_AlignWithTplaneAxesCommand = null;
		[DisplayName("AlignWithTplaneAxesCommand")]
		public ICommand AlignWithTplaneAxesCommand
		{
			get { return m_AlignWithTplaneAxesCommand; }
		}

		private void DestroyAlignWithTplaneAxesCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_AlignWithTplaneAxesCommand;
			m_AlignWithTplaneAxesCommand = null;
			this.RaisePropertyChanged("AlignWithTplaneAxesCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion AlignWithTplaneAxesCommand
		#region AlignWithWCSAxesCommand
		ICommand m_AlignWithWCSAxesCommand = null;
		[DisplayName("AlignWithWCSAxesCommand")]
		public ICommand AlignWithWCSAxesCommand
		{
			get { return m_AlignWithWCSAxesCommand; }
		}

		/// <summary>
		/// Same pattern, for AlignWithWCSAxesCommand.
		/// </summary>
		private void DestroyAlignWithWCSAxesCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_AlignWithWCSAxesCommand;
			m_AlignWithWCSAxesCommand = null;
			this.RaisePropertyChanged("AlignWithWCSAxesCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion AlignWithWCSAxesCommand
		#region SelectColorCommand
		ICommand m_SelectColorCommand = null;
		[DisplayName("SelectColorCommand")]
		public ICommand SelectColorCommand
		{
			get { return m_SelectColorCommand; }
		}

		private void DestroySelectColorCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_SelectColorCommand;
			m_SelectColorCommand = null;
			this.RaisePropertyChanged("SelectColorCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion SelectColorCommand
		#region SelectLevelCommand
		ICommand m_SelectLevelCommand = null;
		[DisplayName("SelectLevelCommand")]
		public ICommand SelectLevelCommand
		{
			get { return m_SelectLevelCommand; }
		}

		/// <summary>
		/// Same pattern, for SelectLevelCommand.
		/// </summary>
		private void DestroySelectLevelCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_SelectLevelCommand;
			m_SelectLevelCommand = null;
			this.RaisePropertyChanged("SelectLevelCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion SelectLevelCommand
		#region IsCopy
		/// <summary>
		/// The field is typed as EditableBoolViewModel, so its destroyer can call Dispose directly
		/// without the IDisposable cast the command destroyers need.
		/// </summary>
		EditableBoolViewModel m_IsCopy = null;
		/// <summary>
		/// If the field is already null, only the notification is raised and nothing is disposed.
		/// </summary>
		private void DestroyIsCopyProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = m_IsCopy;
			m_IsCopy = null;
			this.RaisePropertyChanged("IsCopy");
			if (null != oldValue)
				oldValue.Dispose();
			GC.KeepAlive(this);
		}
		#endregion IsCopy
		#region IsSingle
		EditableBoolViewModel m_IsSingle = null;
		private void DestroyIsSingleProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = m_IsSingle;
			m_IsSingle = null;
			this.RaisePropertyChanged("IsSingle");
			if (null != oldValue)
				oldValue.Dispose();
			GC.KeepAlive(this);
		}
		#endregion IsSingle
		#region OnlyApplyLastTransform
		EditableBoolViewModel m_OnlyApplyLastTransform = null;
		private void DestroyOnlyApplyLastTransformProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = m_OnlyApplyLastTransform;
			m_OnlyApplyLastTransform = null;
			this.RaisePropertyChanged("OnlyApplyLastTransform");
			if (null != oldValue)
				oldValue.Dispose();
			GC.KeepAlive(this);
		}
		#endregion OnlyApplyLastTransform
		#region BothDirections
		EditableBoolViewModel m_BothDirections = null;
		private void DestroyBothDirectionsProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = m_BothDirections;
			m_BothDirections = null;
			this.RaisePropertyChanged("BothDirections");
			if (null != oldValue)
				oldValue.Dispose();
			GC.KeepAlive(this);
		}
		#endregion BothDirections
		#region SetToGeometryWhenPlaced
		EditableBoolViewModel m_SetToGeometryWhenPlaced = null;
		private void DestroySetToGeometryWhenPlacedProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = m_SetToGeometryWhenPlaced;
			m_SetToGeometryWhenPlaced = null;
			this.RaisePropertyChanged("SetToGeometryWhenPlaced");
			if (null != oldValue)
				oldValue.Dispose();
			GC.KeepAlive(this);
		}
		#endregion SetToGeometryWhenPlaced
		#region CopyCount
		EditableIntViewModel m_CopyCount = null;
		/// <summary>
		/// Same clear, notify, then dispose order, applied to the int wrapper over CopyCount.
		/// </summary>
		private void DestroyCopyCountProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableIntViewModel oldValue = m_CopyCount;
			m_CopyCount = null;
			this.RaisePropertyChanged("CopyCount");
			if (null != oldValue)
				oldValue.Dispose();
			GC.KeepAlive(this);
		}
		#endregion CopyCount
		#region UseNewAttributeLevel
		EditableBoolViewModel m_UseNewAttributeLevel = null;
		private void DestroyUseNewAttributeLevelProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = m_UseNewAttributeLevel;
			m_UseNewAttributeLevel = null;
			this.RaisePropertyChanged("UseNewAttributeLevel");
			if (null != oldValue)
				oldValue.Dispose();
			GC.KeepAlive(this);
		}
		#endregion UseNewAttributeLevel
		#region UseNewAttributeColor
		EditableBoolViewModel m_UseNewAttributeColor = null;
		private void DestroyUseNewAttributeColorProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = m_UseNewAttributeColor;
			m_UseNewAttributeColor = null;
			this.RaisePropertyChanged("UseNewAttributeColor");
			if (null != oldValue)
				oldValue.Dispose();
			GC.KeepAlive(this);
		}
		#endregion UseNewAttributeColor
		#region Level
		EditableIntViewModel m_Level = null;
		private void DestroyLevelProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableIntViewModel oldValue = m_Level;
			m_Level = null;
			this.RaisePropertyChanged("Level");
			if (null != oldValue)
				oldValue.Dispose();
			GC.KeepAlive(this);
		}
		#endregion Level
		#region SeparateByLevel
		EditableBoolViewModel m_SeparateByLevel = null;
		private void DestroySeparateByLevelProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = m_SeparateByLevel;
			m_SeparateByLevel = null;
			this.RaisePropertyChanged("SeparateByLevel");
			if (null != oldValue)
				oldValue.Dispose();
			GC.KeepAlive(this);
		}
		#endregion SeparateByLevel
		#region ResultColor
		EditableColorViewModel m_ResultColor = null;
		/// <summary>
		/// Same pattern, for the color wrapper over ResultColor.
		/// </summary>
		private void DestroyResultColorProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableColorViewModel oldValue = m_ResultColor;
			m_ResultColor = null;
			this.RaisePropertyChanged("ResultColor");
			if (null != oldValue)
				oldValue.Dispose();
			GC.KeepAlive(this);
		}
		#endregion ResultColor
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// As in DialogViewModel6, base.Dispose(true) runs in finally, so the base destroyers
			// and release still run if this step throws.
			if (disposing)
			{
				try
				{
					if (false == this.m_IsDisposed)
					{
						this.m_IsDisposed = true;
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
//------------------------------------------------------------------------------
public sealed partial class XformMirrorManagerHandle : global::System.IDisposable
{
	/// <summary>
	/// Unmanaged block allocated by NativeBlock.New; GetModelPointer and op_MemberSelection read
	/// its first eight bytes as the model address.
	/// </summary>
	private unsafe NativeInterop.NativeRecord117* pPtr;

	/// <summary>
	/// Allocates the block once, passing the manager pointer to NativeBlock.New; this handle owns
	/// the block until Dispose frees it.
	/// </summary>
	public unsafe XformMirrorManagerHandle(global::IXformMirrorManager* mirrorManager)
	{
		pPtr = NativeBlock.New<NativeInterop.NativeRecord117>(mirrorManager);
	}

	/// <summary>
	/// Both release paths free the block the same way; passing pPtr by ref lets Free update the
	/// field itself.
	/// </summary>
	private unsafe void ReleaseOnDispose()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void ReleaseOnFinalize()
	{
		NativeBlock.Free(ref pPtr);
	}

	/// <summary>
	/// Returns the native pointer held by this handle.
	/// </summary>
	public unsafe global::IXformMirrorManager* GetModelPointer()
	{
		// Reinterprets the start of the block as a 64-bit address and casts it back to the manager
		// interface type.
		var address = *(long*)(this.pPtr);
		// Keeps the handle reachable until the read of pPtr has finished, so the runtime cannot
		// collect it mid-read.
		GC.KeepAlive(this);
		return (global::IXformMirrorManager*)address;
	}
	/// <summary>
	/// Returns the native pointer held by this handle.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe global::IXformMirrorManager* op_MemberSelection()
	{
		// Returns the same address as GetModelPointer; the SpecialName attribute marks it as the
		// member-selection operator for languages that map that name.
		var address = *(long*)(this.pPtr);
		GC.KeepAlive(this);
		return (global::IXformMirrorManager*)address;
	}
	public unsafe void reset()
	{
		// Passes the block, not the model pointer, to the native reset routine; the block itself
		// stays allocated until Dispose.
		NativeInterop.NativeMethods.ResetXformMirrorManagerPointer(this.pPtr);
		GC.KeepAlive(this);
	}
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		// Dispose(true) frees the block through ReleaseOnDispose, and any other call frees it
		// through ReleaseOnFinalize.
		if (disposing)
			this.ReleaseOnDispose();
		else
			this.ReleaseOnFinalize();
	}

	public void Dispose()
	{
		// Frees the block, then tells the runtime not to run a finalizer for this object.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
//------------------------------------------------------------------------------
public sealed partial class NativeObjectHandle : global::System.IDisposable
{
	/// <summary>
	/// Unmanaged block created by NativeBlock.New with a null argument and freed by Dispose.
	/// </summary>
	private unsafe NativeInterop.Blob16N83* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe NativeObjectHandle()
	{
		pPtr = NativeBlock.New<NativeInterop.Blob16N83>(null);
	}

	/// <summary>
	/// Both release paths free the block through NativeBlock.Free, passing the field by ref.
	/// </summary>
	private unsafe void ReleaseOnDispose()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void ReleaseOnFinalize()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset()
	{
		// Hands the block to the native observer reset routine; the block stays allocated until
		// Dispose.
		NativeInterop.NativeMethods.ResetModelObserverPointer(this.pPtr);
		GC.KeepAlive(this);
	}
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		if (disposing)
			this.ReleaseOnDispose();
		else
			this.ReleaseOnFinalize();
	}
	public void Dispose()
	{
		// Frees the block, suppresses finalization, and keeps this object alive until both calls
		// return.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
//------------------------------------------------------------------------------
namespace ManagedUI.Interop
{
	//------------------------------------------------------------------------------
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ViewModelBase5 : IViewModelBase, global::System.IDisposable
	{
		/// <summary>
		/// Multicast backing fields for the two events below; they are read into locals before
		/// invoking, never invoked directly.
		/// </summary>
		PropertyChangedEventHandler m_PropertyChanged;
		EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		#region PropertyChanged
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks this instance for the accessor, so two threads subscribing at
			// once cannot lose a handler in Combine's read, combine and write.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Copying to a local means that a remove on another thread between the null check and
			// the call cannot leave the handler null.
			var handler = m_PropertyChanged;
			if (null != handler)
				handler(sender, e);
		}

		/// <summary>
		/// The sender is always this view model; subclasses may override, since the method is
		/// virtual.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion PropertyChanged

		#region ErrorsChanged
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			// Removing a handler that was never added leaves the chain unchanged, because
			// Delegate.Remove returns the source when no match is found.
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			var handler = m_ErrorsChanged;
			if (null != handler)
				handler(sender, e);
		}

		/// <summary>
		/// Not virtual, unlike RaisePropertyChanged; it builds a DataErrorsChangedEventArgs for the
		/// named property and raises ErrorsChanged.
		/// </summary>
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		#endregion ErrorsChanged

		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;

		/// <summary>
		/// Readonly handle created in the constructor and disposed last in Dispose(true);
		/// RawNativeModel reads the model pointer through it.
		/// </summary>
		protected readonly global::XformMirrorManagerHandle m_spNativeModel;
		protected unsafe global::IObservableModelProxy* m_pModelProxy = null;
		protected bool m_InPropertyDestroyer = false;
		[Browsable(false)]
		public unsafe global::IXformMirrorManager* RawNativeModel
		{
			get
			{
				var __model = m_spNativeModel.GetModelPointer();
				GC.KeepAlive(this);
				return __model;
			}
		}
		/// <summary>
		/// Observer handle created in the constructor and disposed just before the model handle.
		/// </summary>
		readonly global::NativeObjectHandle m_spModelObserver;

		bool m_IsDisposed = false;

		/// <summary>
		/// Multicast chain of destroyers, extended by RegisterPropertyDestroyer and taken and
		/// cleared by DestroyCore.
		/// </summary>
		Action m_PropertyDestroyer;

		/// <summary>
		/// Wraps the raw pointer in a handle first, then creates the observer handle; both live
		/// until Dispose(true).
		/// </summary>
		public unsafe ViewModelBase5(global::IXformMirrorManager* nativeModel)
		{
			m_spNativeModel = new global::XformMirrorManagerHandle(nativeModel);
			m_spModelObserver = new global::NativeObjectHandle();
		}

		/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
		private void DestroyCore()
		{
			// Taking the chain and nulling the field before invoking means a second Dispose, or a
			// destroyer that re-enters Dispose, finds nothing left to run.
			Action destroyer = m_PropertyDestroyer;
			m_PropertyDestroyer = null;
			// Destroyers run in the order they were registered; if one throws, the rest of the
			// chain is skipped, but the finally blocks in Dispose still free both handles.
			destroyer?.Invoke();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Array.LastIndexOf compares with Delegate.Equals, which matches on target and method,
			// so a new delegate made from the same method group on the same instance counts as
			// present; for example, registering A, B, then A again leaves the chain as [A, B].
			if (null == m_PropertyDestroyer || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				// += appends to the end of the multicast chain, which sets the order DestroyCore
				// later runs them in.
				this.m_PropertyDestroyer += destroyer;
			}
			GC.KeepAlive(this);
		}

		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// With disposing false the method does nothing, so neither handle is touched on that
			// path.
			if (disposing)
			{
				try
				{
					// Destroyers run first, while both native handles are still allocated and
					// RawNativeModel still resolves.
					DestroyCore();
				}
				finally
				{
					try
					{
						// Runs in finally so the observer block is freed even if DestroyCore
						// throws.
						this.m_spModelObserver.Dispose();
					}
					finally
					{
						try
						{
							// Nested finally: the model handle is freed even if disposing the
							// observer handle throws, and it is always freed last.
							this.m_spNativeModel.Dispose();
						}
						finally
						{
						}
					}
				}
			}
		}

		public void Dispose()
		{
			// Runs the full teardown, then suppresses finalization and keeps this object alive
			// until both calls return.
			Dispose(true);
            GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
//------------------------------------------------------------------------------
namespace DrabeVex.ViewModels
{
	//------------------------------------------------------------------------------
	public class SecondaryDialogViewModel : ManagedUI.Interop.ViewModelBase5, global::System.IDisposable
	{
		bool m_IsDisposed = false;

		/// <summary>
		/// Builds the same four dialog commands as DialogViewModel6, but over IXformMirrorManager
		/// and with ViewModelBase5 as the base, whose handle and destroyer logic are shown above.
		/// </summary>
		public unsafe SecondaryDialogViewModel(global::IXformMirrorManager* nativeModel) : base(nativeModel)
		{
			// RawNativeModel is read from m_spNativeModel when the command executes, so a command
			// run after the handle is disposed reads a freed block.
			this.m_OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
			// The method group becomes a delegate bound to this instance; calling this again with
			// the same method adds nothing, because of the duplicate check in
			// RegisterPropertyDestroyer.
			this.RegisterPropertyDestroyer(this.DestroyOKCommandProperty);
			this.m_ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
			this.RegisterPropertyDestroyer(this.DestroyApplyCommandProperty);
			this.m_CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
			this.RegisterPropertyDestroyer(this.DestroyCancelCommandProperty);
			this.m_HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
			this.RegisterPropertyDestroyer(this.DestroyHelpCommandProperty);
		}

		#region OKCommand
		/// <summary>
		/// Non-null from construction until DestroyOKCommandProperty runs during Dispose(true).
		/// </summary>
		ICommand m_OKCommand = null;
		[DisplayName("OKCommand")]
		[Browsable(false)]
		public ICommand OKCommand
		{
			get { return m_OKCommand; }
		}

		/// <summary>
		/// Clears the field and raises PropertyChanged before disposing, so bindings drop the
		/// command before it is torn down.
		/// </summary>
		private void DestroyOKCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_OKCommand;
			m_OKCommand = null;
			this.RaisePropertyChanged("OKCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion OKCommand
		#region ApplyCommand
		ICommand m_ApplyCommand = null;
		[DisplayName("ApplyCommand")]
		[Browsable(false)]
		public ICommand ApplyCommand
		{
			get { return m_ApplyCommand; }
		}

		/// <summary>
		/// Same clear, notify, then dispose order, for ApplyCommand.
		/// </summary>
		private void DestroyApplyCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_ApplyCommand;
			m_ApplyCommand = null;
			this.RaisePropertyChanged("ApplyCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion ApplyCommand
		#region CancelCommand
		ICommand m_CancelCommand = null;
		[DisplayName("CancelCommand")]
		[Browsable(false)]
		public ICommand CancelCommand
		{
			get { return m_CancelCommand; }
		}

		/// <summary>
		/// Same pattern, for CancelCommand.
		/// </summary>
		private void DestroyCancelCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_CancelCommand;
			m_CancelCommand = null;
			this.RaisePropertyChanged("CancelCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion CancelCommand
		#region HelpCommand
		ICommand m_HelpCommand = null;
		[Browsable(false)]
		[DisplayName("HelpCommand")]
		public ICommand HelpCommand
		{
			get { return m_HelpCommand; }
		}

		/// <summary>
		/// Same pattern, for HelpCommand.
		/// </summary>
		private void DestroyHelpCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = m_HelpCommand;
			m_HelpCommand = null;
			this.RaisePropertyChanged("HelpCommand");
			var disposable = oldValue as IDisposable;
			if (null != disposable)
				disposable.Dispose();
			GC.KeepAlive(this);
		}
		#endregion HelpCommand
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// Sets the local flag, then calls base.Dispose(true) in finally, which runs all four
			// destroyers and frees both handles.
			if (disposing)
			{
				try
				{
					if (false == this.m_IsDisposed)
					{
						this.m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// With disposing false nothing local is released; ViewModelBase5 also does nothing
				// for false.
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
//------------------------------------------------------------------------------
