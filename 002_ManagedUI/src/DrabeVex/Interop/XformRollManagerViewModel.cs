/*
 * Connects a dialog to a native model: six enum properties read and write int fields of the struct
 * reached through RawNativeModel, and each matching Set…Command handler parses a string argument
 * into the enum with Enum.Parse and assigns it, which writes the native field and raises
 * PropertyChanged. The other commands and the editable double, bool and int view models sit in
 * fields behind private setters that register a null-setting callback with the base, notify
 * listeners, then dispose the replaced object. When the instance is disposed with true, the base
 * calls those callbacks with null, so every filled slot is emptied and its old object disposed
 * before the native holder is reset.
 */
using System;
using NativeLayouts;
using System.Windows;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace DrabeVex.Interop
{
	public partial class XformRollManagerViewModel
	: DialogViewModelBase2
		, global::System.IDisposable
	{
		private void DestroyMembers()
		{
			if (!this.m_IsDisposed)
			{
				this.m_IsDisposed = true;
			}
		}

	private void FinalizeMembers()
	{
	}
	
	
	/// <summary>
	/// The numeric values are the ints stored in the native RotationAxis field, so renumbering a
	/// member changes what is written there; Enum.Parse in the handlers accepts either the member
	/// name or its number as text.
	/// </summary>
	public enum AxisDefinition : int
	{
		X = 0,
		
		Y = 1,
		
	}

	
	/// <summary>
	/// Angle is 0 and TwoPoints is 1 in the native PositionBy field.
	/// </summary>
	public enum PositioningDefinition : int
	{
		Angle = 0,
		
		TwoPoints = 1,
		
	}

	
	/// <summary>
	/// Three members, 0 to 2; CreateGeometryAs casts any stored int without checking, so a native 3
	/// would read back as an unnamed ResultGeometry.
	/// </summary>
	public enum ResultGeometry : int
	{
		LinesAndArcs = 0,
		
		Points = 1,
		
		Splines = 2,
		
	}

	
	/// <summary>
	/// Copy is stored as 0 and Move as 1 in the native CreateResultBy field.
	/// </summary>
	public enum ResultMethod : int
	{
		Copy = 0,
		
		Move = 1,
		
	}

	
	/// <summary>
	/// Roll is stored as 0 and Unroll as 1 in the native DoTransformAs field.
	/// </summary>
	public enum ResultType : int
	{
		Roll = 0,
		
		Unroll = 1,
		
	}

	
	/// <summary>
	/// Clockwise is stored as 0 and Counterclockwise as 1 in the native Direction field.
	/// </summary>
	public enum RollDirection : int
	{
		Clockwise = 0,
		
		Counterclockwise = 1,
		
	}
	


///<summary>
///指定した命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("SetCreateResultBy")]
public global::System.Windows.Input.ICommand SetCreateResultByCommand
{
	get
	{
		return this.m_SetCreateResultByCommand;
	}
	// Same register, swap, notify, dispose order as every command slot in this class; the
	// registered callback is what empties the slot when the base is disposed.
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.SetCreateResultByCommand = v);
		}
		if (this.m_SetCreateResultByCommand != value)
		{
			var preValue = this.m_SetCreateResultByCommand;
			this.m_SetCreateResultByCommand = value;
			this.RaisePropertyChanged("SetCreateResultByCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_SetCreateResultByCommand;

/// <summary>
/// Parses by exact, case-sensitive member name or by numeric text: "Move" gives ResultMethod.Move
/// and CreateResultBy writes 1 to the native field; "move" or null makes Enum.Parse throw, while
/// "7" parses without error and is written as 7.
/// </summary>
private void OnSetCreateResultByCommand(string value)
{
	this.CreateResultBy = (ResultMethod)Enum.Parse(typeof(ResultMethod), value);
	// Keeps the instance reachable until the property write through the native pointer has
	// finished.
	global::System.GC.KeepAlive(this);
}

	
	///<summary>
///指定した命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("SetDoTransformAs")]
public global::System.Windows.Input.ICommand SetDoTransformAsCommand
{
	get
	{
		return this.m_SetDoTransformAsCommand;
	}
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.SetDoTransformAsCommand = v);
		}
		if (this.m_SetDoTransformAsCommand != value)
		{
			var preValue = this.m_SetDoTransformAsCommand;
			this.m_SetDoTransformAsCommand = value;
			this.RaisePropertyChanged("SetDoTransformAsCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_SetDoTransformAsCommand;

/// <summary>
/// "Unroll" becomes ResultType.Unroll and DoTransformAs stores 1; the same parsing rules as the
/// CreateResultBy handler apply.
/// </summary>
private void OnSetDoTransformAsCommand(string value)
{
	this.DoTransformAs = (ResultType)Enum.Parse(typeof(ResultType), value);
	global::System.GC.KeepAlive(this);
}

	
	///<summary>
///指定した命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("Reselect")]
public global::System.Windows.Input.ICommand ReselectCommand
{
	get
	{
		return this.m_ReselectCommand;
	}
	// Assigning null here does not register anything and, if the slot was filled, disposes the old
	// command after notification.
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.ReselectCommand = v);
		}
		if (this.m_ReselectCommand != value)
		{
			var preValue = this.m_ReselectCommand;
			this.m_ReselectCommand = value;
			this.RaisePropertyChanged("ReselectCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_ReselectCommand;

		
		
		///<summary>
///指定した命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("SetRotationAxis")]
public global::System.Windows.Input.ICommand SetRotationAxisCommand
{
	get
	{
		return this.m_SetRotationAxisCommand;
	}
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.SetRotationAxisCommand = v);
		}
		if (this.m_SetRotationAxisCommand != value)
		{
			var preValue = this.m_SetRotationAxisCommand;
			this.m_SetRotationAxisCommand = value;
			this.RaisePropertyChanged("SetRotationAxisCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_SetRotationAxisCommand;

/// <summary>
/// "Y" and "1" both give AxisDefinition.Y, which RotationAxis stores as 1; "Z" makes Enum.Parse
/// throw because no such member exists.
/// </summary>
private void OnSetRotationAxisCommand(string value)
{
	this.RotationAxis = (AxisDefinition)Enum.Parse(typeof(AxisDefinition), value);
	global::System.GC.KeepAlive(this);
}
		
		
		///<summary>
///指定した命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("SelectDiameter")]
public global::System.Windows.Input.ICommand SelectDiameterCommand
{
	get
	{
		return this.m_SelectDiameterCommand;
	}
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.SelectDiameterCommand = v);
		}
		if (this.m_SelectDiameterCommand != value)
		{
			var preValue = this.m_SelectDiameterCommand;
			this.m_SelectDiameterCommand = value;
			this.RaisePropertyChanged("SelectDiameterCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_SelectDiameterCommand;

		
		
		///<summary>
///指定した命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("SelectAngle")]
public global::System.Windows.Input.ICommand SelectAngleCommand
{
	get
	{
		return this.m_SelectAngleCommand;
	}
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.SelectAngleCommand = v);
		}
		if (this.m_SelectAngleCommand != value)
		{
			var preValue = this.m_SelectAngleCommand;
			this.m_SelectAngleCommand = value;
			this.RaisePropertyChanged("SelectAngleCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_SelectAngleCommand;

		
		
		///<summary>
///指定した命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("SetPositionBy")]
public global::System.Windows.Input.ICommand SetPositionByCommand
{
	get
	{
		return this.m_SetPositionByCommand;
	}
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.SetPositionByCommand = v);
		}
		if (this.m_SetPositionByCommand != value)
		{
			var preValue = this.m_SetPositionByCommand;
			this.m_SetPositionByCommand = value;
			this.RaisePropertyChanged("SetPositionByCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_SetPositionByCommand;

/// <summary>
/// "TwoPoints" gives 1 and "Angle" gives 0 in the native PositionBy field.
/// </summary>
private void OnSetPositionByCommand(string value)
{
	this.PositionBy = (PositioningDefinition)Enum.Parse(typeof(PositioningDefinition), value);
	global::System.GC.KeepAlive(this);
}

		
		
		///<summary>
///指定した命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("Select2Points")]
public global::System.Windows.Input.ICommand Select2PointsCommand
{
	get
	{
		return this.m_Select2PointsCommand;
	}
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.Select2PointsCommand = v);
		}
		if (this.m_Select2PointsCommand != value)
		{
			var preValue = this.m_Select2PointsCommand;
			this.m_Select2PointsCommand = value;
			this.RaisePropertyChanged("Select2PointsCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_Select2PointsCommand;

		
		
		///<summary>
///指定した命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("SetCreateGeometryAs")]
public global::System.Windows.Input.ICommand SetCreateGeometryAsCommand
{
	get
	{
		return this.m_SetCreateGeometryAsCommand;
	}
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.SetCreateGeometryAsCommand = v);
		}
		if (this.m_SetCreateGeometryAsCommand != value)
		{
			var preValue = this.m_SetCreateGeometryAsCommand;
			this.m_SetCreateGeometryAsCommand = value;
			this.RaisePropertyChanged("SetCreateGeometryAsCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_SetCreateGeometryAsCommand;

/// <summary>
/// "Splines" gives ResultGeometry.Splines, stored as 2 in CreateGeometryAs; "2" as text gives the
/// same result.
/// </summary>
private void OnSetCreateGeometryAsCommand(string value)
{
	this.CreateGeometryAs = (ResultGeometry)Enum.Parse(typeof(ResultGeometry), value);
	global::System.GC.KeepAlive(this);
}

		
		
		///<summary>
///指定した命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("SetDirection")]
public global::System.Windows.Input.ICommand SetDirectionCommand
{
	get
	{
		return this.m_SetDirectionCommand;
	}
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.SetDirectionCommand = v);
		}
		if (this.m_SetDirectionCommand != value)
		{
			var preValue = this.m_SetDirectionCommand;
			this.m_SetDirectionCommand = value;
			this.RaisePropertyChanged("SetDirectionCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_SetDirectionCommand;

/// <summary>
/// "Counterclockwise" gives 1 in Direction; any name outside the two members throws before the
/// native field is touched.
/// </summary>
private void OnSetDirectionCommand(string value)
{
	this.Direction = (RollDirection)Enum.Parse(typeof(RollDirection), value);
	global::System.GC.KeepAlive(this);
}

		
		
		///<summary>
///指定した命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("Preview")]
public global::System.Windows.Input.ICommand PreviewCommand
{
	get
	{
		return this.m_PreviewCommand;
	}
	// Reassigning the current command raises no event and disposes nothing, because the equality
	// check fails before the swap.
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.PreviewCommand = v);
		}
		if (this.m_PreviewCommand != value)
		{
			var preValue = this.m_PreviewCommand;
			this.m_PreviewCommand = value;
			this.RaisePropertyChanged("PreviewCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_PreviewCommand;

		
		
		///<summary>
///指定した命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("Fit")]
public global::System.Windows.Input.ICommand FitCommand
{
	get
	{
		return this.m_FitCommand;
	}
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.FitCommand = v);
		}
		if (this.m_FitCommand != value)
		{
			var preValue = this.m_FitCommand;
			this.m_FitCommand = value;
			this.RaisePropertyChanged("FitCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_FitCommand;

		
		
		///<summary>
///指定した命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("SelectColor")]
public global::System.Windows.Input.ICommand SelectColorCommand
{
	get
	{
		return this.m_SelectColorCommand;
	}
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.SelectColorCommand = v);
		}
		if (this.m_SelectColorCommand != value)
		{
			var preValue = this.m_SelectColorCommand;
			this.m_SelectColorCommand = value;
			this.RaisePropertyChanged("SelectColorCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_SelectColorCommand;

		
		
		///<summary>
///指定した命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("SelectLevel")]
public global::System.Windows.Input.ICommand SelectLevelCommand
{
	get
	{
		return this.m_SelectLevelCommand;
	}
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.SelectLevelCommand = v);
		}
		if (this.m_SelectLevelCommand != value)
		{
			var preValue = this.m_SelectLevelCommand;
			this.m_SelectLevelCommand = value;
			this.RaisePropertyChanged("SelectLevelCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_SelectLevelCommand;

		
		
		///<summary>
///View Model 用プロパティ
///</summary>
public global::ManagedUI.Interop.EditableDoubleViewModel Diameter
{
	get
	{
		return this.m_Diameter;
	}
	// The cast to object makes this a plain reference test, whatever operators the view model type
	// declares.
	private set
	{
		if ((object)value != null)
		{
			this.RegisterDoublePropertyDestroyer(v => this.Diameter = v);
		}
		// Unlike the command slots, the old value is disposed directly rather than through an
		// IDisposable cast, so every replaced non-null view model is disposed.
		if (this.m_Diameter != value)
		{
			var preValue = this.m_Diameter;
			// ViewModelのセットの際に 依存側イベントを上げてしまうとpreValueが破棄済みのため
			// ユーザー依存イベントを上げた最後に破棄する。
			this.m_Diameter = value;
			this.RaisePropertyChanged("Diameter");
			if (preValue != null)
			{
				preValue.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::ManagedUI.Interop.EditableDoubleViewModel m_Diameter;

		
		
		///<summary>
///View Model 用プロパティ
///</summary>
public global::ManagedUI.Interop.EditableDoubleViewModel AngleTolerance
{
	get
	{
		return this.m_AngleTolerance;
	}
	private set
	{
		if ((object)value != null)
		{
			this.RegisterDoublePropertyDestroyer(v => this.AngleTolerance = v);
		}
		if (this.m_AngleTolerance != value)
		{
			var preValue = this.m_AngleTolerance;
			// ViewModelのセットの際に 依存側イベントを上げてしまうとpreValueが破棄済みのため
			// ユーザー依存イベントを上げた最後に破棄する。
			this.m_AngleTolerance = value;
			this.RaisePropertyChanged("AngleTolerance");
			if (preValue != null)
			{
				preValue.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::ManagedUI.Interop.EditableDoubleViewModel m_AngleTolerance;

		
		
		///<summary>
///View Model 用プロパティ
///</summary>
public global::ManagedUI.Interop.EditableDoubleViewModel Angle
{
	get
	{
		return this.m_Angle;
	}
	private set
	{
		if ((object)value != null)
		{
			this.RegisterDoublePropertyDestroyer(v => this.Angle = v);
		}
		if (this.m_Angle != value)
		{
			var preValue = this.m_Angle;
			// ViewModelのセットの際に 依存側イベントを上げてしまうとpreValueが破棄済みのため
			// ユーザー依存イベントを上げた最後に破棄する。
			this.m_Angle = value;
			this.RaisePropertyChanged("Angle");
			if (preValue != null)
			{
				preValue.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::ManagedUI.Interop.EditableDoubleViewModel m_Angle;

		
		
		///<summary>
///View Model 用プロパティ
///</summary>
public global::ManagedUI.Interop.EditableBoolViewModel AutoPreview
{
	get
	{
		return this.m_AutoPreview;
	}
	private set
	{
		// Bool view models register through the bool overload, which puts the setter into the same
		// shared list as the double and int ones.
		if ((object)value != null)
		{
			this.RegisterBoolPropertyDestroyer(v => this.AutoPreview = v);
		}
		if (this.m_AutoPreview != value)
		{
			var preValue = this.m_AutoPreview;
			// ViewModelのセットの際に 依存側イベントを上げてしまうとpreValueが破棄済みのため
			// ユーザー依存イベントを上げた最後に破棄する。
			this.m_AutoPreview = value;
			this.RaisePropertyChanged("AutoPreview");
			if (preValue != null)
			{
				preValue.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::ManagedUI.Interop.EditableBoolViewModel m_AutoPreview;

		
		
		///<summary>
///View Model 用プロパティ
///</summary>
public global::ManagedUI.Interop.EditableBoolViewModel UseNewAttributeLevel
{
	get
	{
		return this.m_UseNewAttributeLevel;
	}
	private set
	{
		if ((object)value != null)
		{
			this.RegisterBoolPropertyDestroyer(v => this.UseNewAttributeLevel = v);
		}
		if (this.m_UseNewAttributeLevel != value)
		{
			var preValue = this.m_UseNewAttributeLevel;
			// ViewModelのセットの際に 依存側イベントを上げてしまうとpreValueが破棄済みのため
			// ユーザー依存イベントを上げた最後に破棄する。
			this.m_UseNewAttributeLevel = value;
			this.RaisePropertyChanged("UseNewAttributeLevel");
			if (preValue != null)
			{
				preValue.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeLevel;

		
		
		///<summary>
///View Model 用プロパティ
///</summary>
public global::ManagedUI.Interop.EditableBoolViewModel UseNewAttributeColor
{
	get
	{
		return this.m_UseNewAttributeColor;
	}
	private set
	{
		if ((object)value != null)
		{
			this.RegisterBoolPropertyDestroyer(v => this.UseNewAttributeColor = v);
		}
		if (this.m_UseNewAttributeColor != value)
		{
			var preValue = this.m_UseNewAttributeColor;
			// ViewModelのセットの際に 依存側イベントを上げてしまうとpreValueが破棄済みのため
			// ユーザー依存イベントを上げた最後に破棄する。
			this.m_UseNewAttributeColor = value;
			this.RaisePropertyChanged("UseNewAttributeColor");
			if (preValue != null)
			{
				preValue.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeColor;

		
		
		///<summary>
///View Model 用プロパティ
///</summary>
public global::ManagedUI.Interop.EditableIntViewModel Level
{
	get
	{
		return this.m_Level;
	}
	private set
	{
		if ((object)value != null)
		{
			// At disposal this setter is called with null, so the slot ends empty and the old int
			// view model is disposed after listeners are notified.
			this.RegisterIntPropertyDestroyer(v => this.Level = v);
		}
		if (this.m_Level != value)
		{
			var preValue = this.m_Level;
			// ViewModelのセットの際に 依存側イベントを上げてしまうとpreValueが破棄済みのため
			// ユーザー依存イベントを上げた最後に破棄する。
			this.m_Level = value;
			this.RaisePropertyChanged("Level");
			if (preValue != null)
			{
				preValue.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::ManagedUI.Interop.EditableIntViewModel m_Level;

		

		/// <summary>
		/// On the true path the flag is set first, then the base chain empties every slot and
		/// releases native state; on the false path no cleanup happens here or in any base shown.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!this.m_IsDisposed)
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
		
		/// <summary>
		/// Reads and writes straight through the native pointer with no cached copy, so the getter
		/// always reflects the native field; the setter raises PropertyChanged even when the value
		/// is unchanged and does not check the int range.
		/// </summary>
		public unsafe ResultMethod CreateResultBy
		{
			get
			{
				return (ResultMethod)this.RawNativeModel->CreateResultBy;
			}
			set
			{
				this.RawNativeModel->CreateResultBy = (int)value;
				this.RaisePropertyChanged("CreateResultBy");
			}
		}

		/// <summary>
		/// Setting ResultType.Unroll writes 1; a native 0 reads back as Roll.
		/// </summary>
		public unsafe ResultType DoTransformAs
		{
			get
			{
				return (ResultType)this.RawNativeModel->DoTransformAs;
			}
			set
			{
				this.RawNativeModel->DoTransformAs = (int)value;
				this.RaisePropertyChanged("DoTransformAs");
			}
		}

		/// <summary>
		/// Setting AxisDefinition.Y writes 1; a native 0 reads back as X.
		/// </summary>
		public unsafe AxisDefinition RotationAxis
		{
			get
			{
				return (AxisDefinition)this.RawNativeModel->RotationAxis;
			}
			set
			{
				this.RawNativeModel->RotationAxis = (int)value;
				this.RaisePropertyChanged("RotationAxis");
			}
		}

		/// <summary>
		/// Same direct pass-through to the native int field as the other enum properties, with an
		/// unconditional change notification.
		/// </summary>
		public unsafe PositioningDefinition PositionBy
		{
			get
			{
				return (PositioningDefinition)this.RawNativeModel->PositionBy;
			}
			set
			{
				this.RawNativeModel->PositionBy = (int)value;
				this.RaisePropertyChanged("PositionBy");
			}
		}

		/// <summary>
		/// Setting ResultGeometry.Points writes 1; a native 2 reads back as Splines.
		/// </summary>
		public unsafe ResultGeometry CreateGeometryAs
		{
			get
			{
				return (ResultGeometry)this.RawNativeModel->CreateGeometryAs;
			}
			set
			{
				this.RawNativeModel->CreateGeometryAs = (int)value;
				this.RaisePropertyChanged("CreateGeometryAs");
			}
		}

		/// <summary>
		/// Setting RollDirection.Counterclockwise writes 1; a native 0 reads back as Clockwise.
		/// </summary>
		public unsafe RollDirection Direction
		{
			get
			{
				return (RollDirection)this.RawNativeModel->Direction;
			}
			set
			{
				this.RawNativeModel->Direction = (int)value;
				this.RaisePropertyChanged("Direction");
			}
		}

		/// <summary>
		/// Becomes true on the first Dispose(true) and stays true.
		/// </summary>
		private bool m_IsDisposed = false;
	}
}
