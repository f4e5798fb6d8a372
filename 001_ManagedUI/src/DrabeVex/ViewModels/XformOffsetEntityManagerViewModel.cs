/*
 * Binds a native model's settings and actions to WPF. Two enum-backed properties read and write
 * integer fields on the native model. Seven commands either forward straight to native methods or
 * parse a string parameter into one of the two enums. Eight editable wrappers are built over the
 * addresses of native fields. Each command and wrapper has a destroyer registered with the base,
 * which on dispose nulls the field, raises PropertyChanged and disposes the old object. The enum
 * setters write native memory before notifying, so a listener that re-reads sees the new value.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
	public partial class XformOffsetEntityManagerViewModel : DialogViewModel8
	{
		/// <summary>
		/// The numbers are the integers stored in the native CreateResultBy field. Move is 0 even
		/// though Copy is declared first, and changing a number changes which native value that
		/// name reads and writes.
		/// </summary>
		public enum ResultMethod
		{
			Copy = 1,
			Move = 0,
			Join = 2,
			Slot = 3,
		}
		
		
		/// <summary>
		/// The values are the integers stored in the native Direction field, cast both ways without
		/// range checks.
		/// </summary>
		public enum TranslateDirection
		{
			SelectedSide = 0,
			OppositeSide = 1,
			BothSides = 2,
		}
		
		
		/// <summary>
		/// This is separate from the base class's private flag, and only Dispose below touches it.
		/// </summary>
		private bool m_IsDisposed = false;
		
		
		/// <summary>
		/// Each command field becomes null once the destroyer registered for it in the constructor
		/// has run.
		/// </summary>
		private System.Windows.Input.ICommand m_SetCreateResultByCommand;
		
		
		private System.Windows.Input.ICommand m_SetDirectionCommand;
		
		
		private System.Windows.Input.ICommand m_SelectPositionCommand;
		
		
		private System.Windows.Input.ICommand m_PreviewCommand;
		
		private System.Windows.Input.ICommand m_FitCommand;
		
		private System.Windows.Input.ICommand m_SelectColorCommand;
		
		private System.Windows.Input.ICommand m_SelectLevelCommand;
		
		/// <summary>
		/// Each editable wrapper below is built over the address of a native field that the
		/// constructor hands in, not over a copied value.
		/// </summary>
		private EditableIntViewModel m_Number;
		
		private EditableDoubleViewModel m_Distance;
		
		private EditableBoolViewModel m_AutoPreview;
		
		private EditableBoolViewModel m_UseNewAttributeLevel;
		
		private EditableBoolViewModel m_UseNewAttributeColor;
		
		private EditableIntViewModel m_Level;
		
		private EditableBoolViewModel m_SeparateByLevel;
		
		private EditableColorViewModel m_ResultColor;

		/// <summary>
		/// Order matters for disposal: destroyers are registered in the order built here and run in
		/// that order, the commands first and then the eight wrappers.
		/// </summary>
		public unsafe XformOffsetEntityManagerViewModel(global::IXformOffsetEntityManager* nativeModel) : base(nativeModel)
		{
			// The two parameterized commands take the string name of an enum member. The five
			// action commands fetch RawNativeModel each time they run.
			this.m_SetCreateResultByCommand = new RelayParameterizedCommand(this.OnSetCreateResultByCommand);
			this.RegisterPropertyDestroyer(this.DestroySetCreateResultByCommandProperty);
			this.m_SetDirectionCommand = new RelayParameterizedCommand(this.OnSetDirectionCommand);
			this.RegisterPropertyDestroyer(this.DestroySetDirectionCommandProperty);
			this.m_SelectPositionCommand = new ActionCommand(() => this.RawNativeModel->SelectPosition());
			this.RegisterPropertyDestroyer(this.DestroySelectPositionCommandProperty);
			this.m_PreviewCommand = new ActionCommand(() => this.RawNativeModel->Preview());
			this.RegisterPropertyDestroyer(this.DestroyPreviewCommandProperty);
			this.m_FitCommand = new ActionCommand(() => this.RawNativeModel->Fit());
			this.RegisterPropertyDestroyer(this.DestroyFitCommandProperty);
			this.m_SelectColorCommand = new ActionCommand(() => this.RawNativeModel->SelectColor());
			this.RegisterPropertyDestroyer(this.DestroySelectColorCommandProperty);
			this.m_SelectLevelCommand = new ActionCommand(() => this.RawNativeModel->SelectLevel());
			this.RegisterPropertyDestroyer(this.DestroySelectLevelCommandProperty);
			// Each wrapper receives &nativeModel->Field, a pointer into the native object, rather
			// than the field's current value.
			this.m_Number = new EditableIntViewModel(&nativeModel->Number);
			this.RegisterPropertyDestroyer(this.DestroyNumberProperty);
			this.m_Distance = new EditableDoubleViewModel(&nativeModel->Distance);
			this.RegisterPropertyDestroyer(this.DestroyDistanceProperty);
			this.m_AutoPreview = new EditableBoolViewModel(&nativeModel->AutoPreview);
			this.RegisterPropertyDestroyer(this.DestroyAutoPreviewProperty);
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
		/// The getter casts the native int without checking it, so native 3 reads as Slot and an
		/// out-of-range 5 reads as the unnamed value (ResultMethod)5. The setter always writes and
		/// then raises the change, even when the value is unchanged.
		/// </summary>
		public unsafe XformOffsetEntityManagerViewModel.ResultMethod CreateResultBy
		{
			get
			{
				return (XformOffsetEntityManagerViewModel.ResultMethod)this.RawNativeModel->CreateResultBy;
			}
			set
			{
				// Casting to int gives the enum's numeric value, so Copy writes 1 and Move writes
				// 0.
				this.RawNativeModel->CreateResultBy = (int)value;
				this.RaisePropertyChanged("CreateResultBy");
			}
		}

		/// <summary>
		/// Follows the same pattern as CreateResultBy: SelectedSide, OppositeSide and BothSides map
		/// to native 0, 1 and 2, and any other native integer comes back as an unnamed enum value.
		/// </summary>
		public unsafe XformOffsetEntityManagerViewModel.TranslateDirection Direction
		{
			get
			{
				return (XformOffsetEntityManagerViewModel.TranslateDirection)this.RawNativeModel->Direction;
			}
			set
			{
				this.RawNativeModel->Direction = (int)value;
				this.RaisePropertyChanged("Direction");
			}
		}

		/// <summary>
		/// The eight wrapper getters return null once the matching destroyer has run.
		/// </summary>
		public EditableIntViewModel Number
		{
			get
			{
				return this.m_Number;
			}
		}

		public EditableDoubleViewModel Distance
		{
			get
			{
				return this.m_Distance;
			}
		}

		public EditableBoolViewModel AutoPreview
		{
			get
			{
				return this.m_AutoPreview;
			}
		}

		public EditableBoolViewModel UseNewAttributeLevel
		{
			get
			{
				return this.m_UseNewAttributeLevel;
			}
		}

		public EditableBoolViewModel UseNewAttributeColor
		{
			get
			{
				return this.m_UseNewAttributeColor;
			}
		}

		public EditableIntViewModel Level
		{
			get
			{
				return this.m_Level;
			}
		}

		public EditableBoolViewModel SeparateByLevel
		{
			get
			{
				return this.m_SeparateByLevel;
			}
		}

		public EditableColorViewModel ResultColor
		{
			get
			{
				return this.m_ResultColor;
			}
		}
		
		
		[DisplayNameAttribute("SetCreateResultByCommand")]
		public System.Windows.Input.ICommand SetCreateResultByCommand
		{
			get
			{
				return this.m_SetCreateResultByCommand;
			}
		}
		
		
		/// <summary>
		/// Nulling before RaisePropertyChanged means a binding that reacts by re-reading the
		/// property gets null instead of a command being disposed. Commands that do not implement
		/// IDisposable are simply dropped.
		/// </summary>
		private void DestroySetCreateResultByCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand oldValue = this.m_SetCreateResultByCommand;
			this.m_SetCreateResultByCommand = null;
			this.RaisePropertyChanged("SetCreateResultByCommand");
			if ((oldValue is System.IDisposable))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		
		[DisplayNameAttribute("SetDirectionCommand")]
		public System.Windows.Input.ICommand SetDirectionCommand
		{
			get
			{
				return this.m_SetDirectionCommand;
			}
		}
		
		
		private void DestroySetDirectionCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand oldValue = this.m_SetDirectionCommand;
			this.m_SetDirectionCommand = null;
			this.RaisePropertyChanged("SetDirectionCommand");
			if ((oldValue is System.IDisposable))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		
		[DisplayNameAttribute("SelectPositionCommand")]
		public System.Windows.Input.ICommand SelectPositionCommand
		{
			get
			{
				return this.m_SelectPositionCommand;
			}
		}
		
		
		private void DestroySelectPositionCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand oldValue = this.m_SelectPositionCommand;
			this.m_SelectPositionCommand = null;
			this.RaisePropertyChanged("SelectPositionCommand");
			if ((oldValue is System.IDisposable))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		
		[DisplayNameAttribute("PreviewCommand")]
		public System.Windows.Input.ICommand PreviewCommand
		{
			get
			{
				return this.m_PreviewCommand;
			}
		}
		
		
		private void DestroyPreviewCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand oldValue = this.m_PreviewCommand;
			this.m_PreviewCommand = null;
			this.RaisePropertyChanged("PreviewCommand");
			if ((oldValue is System.IDisposable))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		
		[DisplayNameAttribute("FitCommand")]
		public System.Windows.Input.ICommand FitCommand
		{
			get
			{
				return this.m_FitCommand;
			}
		}
		
		
		private void DestroyFitCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand oldValue = this.m_FitCommand;
			this.m_FitCommand = null;
			this.RaisePropertyChanged("FitCommand");
			if ((oldValue is System.IDisposable))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		
		[DisplayNameAttribute("SelectColorCommand")]
		public System.Windows.Input.ICommand SelectColorCommand
		{
			get
			{
				return this.m_SelectColorCommand;
			}
		}
		
		
		private void DestroySelectColorCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand oldValue = this.m_SelectColorCommand;
			this.m_SelectColorCommand = null;
			this.RaisePropertyChanged("SelectColorCommand");
			if ((oldValue is System.IDisposable))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		
		[DisplayNameAttribute("SelectLevelCommand")]
		public System.Windows.Input.ICommand SelectLevelCommand
		{
			get
			{
				return this.m_SelectLevelCommand;
			}
		}
		
		
		private void DestroySelectLevelCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand oldValue = this.m_SelectLevelCommand;
			this.m_SelectLevelCommand = null;
			this.RaisePropertyChanged("SelectLevelCommand");
			if ((oldValue is System.IDisposable))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		private void DestroyNumberProperty()
		{
			this.m_InPropertyDestroyer = true;
			// Wrapper destroyers test for null rather than for the type and then cast to
			// IDisposable, so a repeat run finds null and skips Dispose.
			EditableIntViewModel oldValue = this.m_Number;
			this.m_Number = null;
			this.RaisePropertyChanged("Number");
			if ((oldValue != null))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		private void DestroyDistanceProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableDoubleViewModel oldValue = this.m_Distance;
			this.m_Distance = null;
			this.RaisePropertyChanged("Distance");
			if ((oldValue != null))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		private void DestroyAutoPreviewProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = this.m_AutoPreview;
			this.m_AutoPreview = null;
			this.RaisePropertyChanged("AutoPreview");
			if ((oldValue != null))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		private void DestroyUseNewAttributeLevelProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = this.m_UseNewAttributeLevel;
			this.m_UseNewAttributeLevel = null;
			this.RaisePropertyChanged("UseNewAttributeLevel");
			if ((oldValue != null))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		private void DestroyUseNewAttributeColorProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = this.m_UseNewAttributeColor;
			this.m_UseNewAttributeColor = null;
			this.RaisePropertyChanged("UseNewAttributeColor");
			if ((oldValue != null))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		private void DestroyLevelProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableIntViewModel oldValue = this.m_Level;
			this.m_Level = null;
			this.RaisePropertyChanged("Level");
			if ((oldValue != null))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		private void DestroySeparateByLevelProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = this.m_SeparateByLevel;
			this.m_SeparateByLevel = null;
			this.RaisePropertyChanged("SeparateByLevel");
			if ((oldValue != null))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		private void DestroyResultColorProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableColorViewModel oldValue = this.m_ResultColor;
			this.m_ResultColor = null;
			this.RaisePropertyChanged("ResultColor");
			if ((oldValue != null))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		
		/// <summary>
		/// Enum.Parse is case-sensitive here and accepts a member name or a numeric string. "Join"
		/// sets 2, "2" also sets Join and "7" sets the unnamed value 7. An unknown name such as
		/// "join", or a null parameter, throws before anything is written.
		/// </summary>
		private void OnSetCreateResultByCommand(string value)
		{
			this.CreateResultBy = ((XformOffsetEntityManagerViewModel.ResultMethod)(System.Enum.Parse(typeof(XformOffsetEntityManagerViewModel.ResultMethod), value)));
			// KeepAlive keeps this view model reachable until after the setter's native write and
			// change notification.
			GC.KeepAlive(this);
		}
		
		
		/// <summary>
		/// Parses the same way as OnSetCreateResultByCommand, so "BothSides" writes 2 to the native
		/// Direction and raises PropertyChanged("Direction").
		/// </summary>
		private void OnSetDirectionCommand(string value)
		{
			this.Direction = ((XformOffsetEntityManagerViewModel.TranslateDirection)(System.Enum.Parse(typeof(XformOffsetEntityManagerViewModel.TranslateDirection), value)));
			GC.KeepAlive(this);
		}
		
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool mgdDisposing)
		{
			// Managed dispose marks this class's flag on the first call and, through the finally,
			// always calls base.Dispose(true), which runs the destroyers registered in the
			// constructor. Unmanaged dispose only forwards false.
			if (mgdDisposing)
			{
				try
				{
					if ((this.m_IsDisposed == false))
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
