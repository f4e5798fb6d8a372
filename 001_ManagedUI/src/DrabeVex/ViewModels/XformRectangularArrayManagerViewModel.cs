/*
 * Exposes a rectangular-array transform dialog to data binding by wrapping a native
 * IXformRectangularArrayManager. Action commands forward to native calls, and two parameterized
 * commands set a direction from a string. Two enum properties read and write native ints, and the
 * remaining properties are editable wrappers built over the addresses of native fields. Every
 * command and wrapper gets a destroyer registered right after it is created. At disposal the base
 * runs these in registration order, the four base commands first and then these in constructor
 * order, so every wrapper is disposed before the handle to the model it points into.
 */
using System;
using System.Runtime.InteropServices;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels;

public partial class XformRectangularArrayManagerViewModel : DialogViewModelBase5
{
	/// <summary>
	/// The values are implicit: DefinedSide is 0, OppositeSide is 1 and BothSides is 2. They have
	/// to line up with the ints the native model stores in Direction1Direction and
	/// Direction2Direction, because the properties cast between the two directly.
	/// </summary>
	public enum TranslateDirection
	{
		DefinedSide,
		OppositeSide,
		BothSides
	}

	/// <summary>
	/// This flag is private to this class and separate from the flags of the same name in the
	/// bases; only Dispose below sets it.
	/// </summary>
	private bool m_IsDisposed;

	private global::System.Windows.Input.ICommand m_ReselectCommand;

	/// <summary>
	/// Holds a RelayParameterizedCommand rather than an ActionCommand, because the command
	/// parameter carries the direction name.
	/// </summary>
	private global::System.Windows.Input.ICommand m_SetDirection1DirectionCommand;

	private global::System.Windows.Input.ICommand m_SetDirection2DirectionCommand;

	private global::System.Windows.Input.ICommand m_RemoveCommand;

	private global::System.Windows.Input.ICommand m_ResetCommand;

	private global::System.Windows.Input.ICommand m_PreviewCommand;

	private global::System.Windows.Input.ICommand m_FitCommand;

	private global::System.Windows.Input.ICommand m_SelectColorCommand;

	private global::System.Windows.Input.ICommand m_SelectLevelCommand;

	private global::ManagedUI.Interop.EditableBoolViewModel m_EnableReset;

	private global::ManagedUI.Interop.EditableIntViewModel m_Direction1Instances;

	private global::ManagedUI.Interop.EditableDoubleViewModel m_Direction1Distance;

	private global::ManagedUI.Interop.EditableDoubleViewModel m_Direction1Angle;

	private global::ManagedUI.Interop.EditableIntViewModel m_Direction2Instances;

	private global::ManagedUI.Interop.EditableDoubleViewModel m_Direction2Distance;

	private global::ManagedUI.Interop.EditableDoubleViewModel m_Direction2Angle;

	private global::ManagedUI.Interop.EditableBoolViewModel m_AutoPreview;

	private global::ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeLevel;

	private global::ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeColor;

	private global::ManagedUI.Interop.EditableIntViewModel m_Level;

	private global::ManagedUI.Interop.EditableBoolViewModel m_SeparateByLevel;

	private global::ManagedUI.Interop.EditableColorViewModel m_ResultColor;

	/// <summary>
	/// Base constructors run first, so by this point the model handle exists for the lambdas to
	/// read through RawNativeModel, and the four base destroyers are already registered.
	/// </summary>
	public unsafe XformRectangularArrayManagerViewModel(global::IXformRectangularArrayManager* nativeModel) : base(nativeModel)
	{
		// Each creation is paired with a RegisterPropertyDestroyer call. A member added without
		// that pairing is never cleared or disposed during teardown.
		m_ReselectCommand = new ActionCommand(() => RawNativeModel->Reselect());
		RegisterPropertyDestroyer(DestroyReselectCommandProperty);
		// The handler takes a string, so a binding can supply an enum name such as "BothSides" as
		// the command parameter.
		m_SetDirection1DirectionCommand = new RelayParameterizedCommand(OnSetDirection1DirectionCommand);
		RegisterPropertyDestroyer(DestroySetDirection1DirectionCommandProperty);
		m_SetDirection2DirectionCommand = new RelayParameterizedCommand(OnSetDirection2DirectionCommand);
		RegisterPropertyDestroyer(DestroySetDirection2DirectionCommandProperty);
		m_RemoveCommand = new ActionCommand(() => RawNativeModel->Remove());
		RegisterPropertyDestroyer(DestroyRemoveCommandProperty);
		m_ResetCommand = new ActionCommand(() => RawNativeModel->Reset());
		RegisterPropertyDestroyer(DestroyResetCommandProperty);
		m_PreviewCommand = new ActionCommand(() => RawNativeModel->Preview());
		RegisterPropertyDestroyer(DestroyPreviewCommandProperty);
		m_FitCommand = new ActionCommand(() => RawNativeModel->Fit());
		RegisterPropertyDestroyer(DestroyFitCommandProperty);
		m_SelectColorCommand = new ActionCommand(() => RawNativeModel->SelectColor());
		RegisterPropertyDestroyer(DestroySelectColorCommandProperty);
		m_SelectLevelCommand = new ActionCommand(() => RawNativeModel->SelectLevel());
		RegisterPropertyDestroyer(DestroySelectLevelCommandProperty);
		// The wrapper gets the address of the native EnableReset field, so its reads and writes go
		// straight to native memory. That address depends on nativeModel staying alive, and
		// DisposeManaged disposes these wrappers before the base disposes the model handle.
		m_EnableReset = new global::ManagedUI.Interop.EditableBoolViewModel(&nativeModel->EnableReset);
		RegisterPropertyDestroyer(DestroyEnableResetProperty);
		m_Direction1Instances = new global::ManagedUI.Interop.EditableIntViewModel(&nativeModel->Direction1Instances);
		RegisterPropertyDestroyer(DestroyDirection1InstancesProperty);
		m_Direction1Distance = new global::ManagedUI.Interop.EditableDoubleViewModel(&nativeModel->Direction1Distance);
		RegisterPropertyDestroyer(DestroyDirection1DistanceProperty);
		m_Direction1Angle = new global::ManagedUI.Interop.EditableDoubleViewModel(&nativeModel->Direction1Angle);
		RegisterPropertyDestroyer(DestroyDirection1AngleProperty);
		m_Direction2Instances = new global::ManagedUI.Interop.EditableIntViewModel(&nativeModel->Direction2Instances);
		RegisterPropertyDestroyer(DestroyDirection2InstancesProperty);
		m_Direction2Distance = new global::ManagedUI.Interop.EditableDoubleViewModel(&nativeModel->Direction2Distance);
		RegisterPropertyDestroyer(DestroyDirection2DistanceProperty);
		m_Direction2Angle = new global::ManagedUI.Interop.EditableDoubleViewModel(&nativeModel->Direction2Angle);
		RegisterPropertyDestroyer(DestroyDirection2AngleProperty);
		m_AutoPreview = new global::ManagedUI.Interop.EditableBoolViewModel(&nativeModel->AutoPreview);
		RegisterPropertyDestroyer(DestroyAutoPreviewProperty);
		m_UseNewAttributeLevel = new global::ManagedUI.Interop.EditableBoolViewModel(&nativeModel->UseNewAttributeLevel);
		RegisterPropertyDestroyer(DestroyUseNewAttributeLevelProperty);
		m_UseNewAttributeColor = new global::ManagedUI.Interop.EditableBoolViewModel(&nativeModel->UseNewAttributeColor);
		RegisterPropertyDestroyer(DestroyUseNewAttributeColorProperty);
		m_Level = new global::ManagedUI.Interop.EditableIntViewModel(&nativeModel->Level);
		RegisterPropertyDestroyer(DestroyLevelProperty);
		m_SeparateByLevel = new global::ManagedUI.Interop.EditableBoolViewModel(&nativeModel->SeparateByLevel);
		RegisterPropertyDestroyer(DestroySeparateByLevelProperty);
		m_ResultColor = new global::ManagedUI.Interop.EditableColorViewModel(&nativeModel->ResultColor);
		RegisterPropertyDestroyer(DestroyResultColorProperty);
	}

	/// <summary>
	/// There is no range check: the getter casts whatever int the native model holds, so a stored 5
	/// comes back as an undefined TranslateDirection value instead of throwing.
	/// </summary>
	public unsafe TranslateDirection Direction1Direction
	{
		get => (TranslateDirection)RawNativeModel->Direction1Direction;
		// The native field is written before the notification, so a handler that re-reads the
		// property sees the new value. The event is raised even when the value is unchanged.
		set { RawNativeModel->Direction1Direction = (int)value; RaisePropertyChanged("Direction1Direction"); }
	}

	public unsafe TranslateDirection Direction2Direction
	{
		get => (TranslateDirection)RawNativeModel->Direction2Direction;
		set { RawNativeModel->Direction2Direction = (int)value; RaisePropertyChanged("Direction2Direction"); }
	}

	/// <summary>
	/// These getters return null once the matching destroyer has run, so a consumer that reads them
	/// after disposal has to cope with null.
	/// </summary>
	public global::ManagedUI.Interop.EditableBoolViewModel EnableReset => m_EnableReset;

	public global::ManagedUI.Interop.EditableIntViewModel Direction1Instances => m_Direction1Instances;

	public global::ManagedUI.Interop.EditableDoubleViewModel Direction1Distance => m_Direction1Distance;

	public global::ManagedUI.Interop.EditableDoubleViewModel Direction1Angle => m_Direction1Angle;

	public global::ManagedUI.Interop.EditableIntViewModel Direction2Instances => m_Direction2Instances;

	public global::ManagedUI.Interop.EditableDoubleViewModel Direction2Distance => m_Direction2Distance;

	public global::ManagedUI.Interop.EditableDoubleViewModel Direction2Angle => m_Direction2Angle;

	public global::ManagedUI.Interop.EditableBoolViewModel AutoPreview => m_AutoPreview;

	public global::ManagedUI.Interop.EditableBoolViewModel UseNewAttributeLevel => m_UseNewAttributeLevel;

	public global::ManagedUI.Interop.EditableBoolViewModel UseNewAttributeColor => m_UseNewAttributeColor;

	public global::ManagedUI.Interop.EditableIntViewModel Level => m_Level;

	public global::ManagedUI.Interop.EditableBoolViewModel SeparateByLevel => m_SeparateByLevel;

	public global::ManagedUI.Interop.EditableColorViewModel ResultColor => m_ResultColor;

	/// <summary>
	/// Unlike the base's OK, Apply, Cancel and Help commands, these commands lack Browsable(false),
	/// so a property grid lists them under their DisplayName label.
	/// </summary>
	[global::System.ComponentModel.DisplayName("ReselectCommand")]
	public global::System.Windows.Input.ICommand ReselectCommand => m_ReselectCommand;

	[global::System.ComponentModel.DisplayName("SetDirection1DirectionCommand")]
	public global::System.Windows.Input.ICommand SetDirection1DirectionCommand => m_SetDirection1DirectionCommand;

	[global::System.ComponentModel.DisplayName("SetDirection2DirectionCommand")]
	public global::System.Windows.Input.ICommand SetDirection2DirectionCommand => m_SetDirection2DirectionCommand;

	[global::System.ComponentModel.DisplayName("RemoveCommand")]
	public global::System.Windows.Input.ICommand RemoveCommand => m_RemoveCommand;

	[global::System.ComponentModel.DisplayName("ResetCommand")]
	public global::System.Windows.Input.ICommand ResetCommand => m_ResetCommand;

	[global::System.ComponentModel.DisplayName("PreviewCommand")]
	public global::System.Windows.Input.ICommand PreviewCommand => m_PreviewCommand;

	[global::System.ComponentModel.DisplayName("FitCommand")]
	public global::System.Windows.Input.ICommand FitCommand => m_FitCommand;

	[global::System.ComponentModel.DisplayName("SelectColorCommand")]
	public global::System.Windows.Input.ICommand SelectColorCommand => m_SelectColorCommand;

	[global::System.ComponentModel.DisplayName("SelectLevelCommand")]
	public global::System.Windows.Input.ICommand SelectLevelCommand => m_SelectLevelCommand;

	/// <summary>
	/// Sets only this class's flag. The try/finally makes the call always reach
	/// DialogViewModelBase5 and then NativeViewModelBase4, where the destroyers run and the handles
	/// are released. With disposing false the call goes straight down, and the NativeViewModelBase4
	/// version does nothing in that case.
	/// </summary>
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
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
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}

	/// <summary>
	/// Every destroyer follows the same order: take the field, null it, notify, then dispose.
	/// Notifying before disposing means a view that re-reads ReselectCommand gets null and never a
	/// disposed command.
	/// </summary>
	private void DestroyReselectCommandProperty()
	{
		// Sets the protected base flag that marks teardown as in progress; these destroyers set it
		// and do not clear it.
		m_InPropertyDestroyer = true;
		global::System.Windows.Input.ICommand reselectCommand = m_ReselectCommand;
		m_ReselectCommand = null;
		RaisePropertyChanged("ReselectCommand");
		// Only commands that implement IDisposable are disposed; any other command is released by
		// dropping the reference.
		if (reselectCommand is global::System.IDisposable obj)
		{
			obj.Dispose();
		}
		// GC.KeepAlive keeps this instance reachable until the end of the method, so it cannot be
		// finalized while the destroyer is still working on its fields.
		GC.KeepAlive(this);
	}

	/// <summary>
	/// This destroyer runs sixth at teardown, after the four base command destroyers and the
	/// Reselect destroyer.
	/// </summary>
	private void DestroySetDirection1DirectionCommandProperty()
	{
		m_InPropertyDestroyer = true;
		global::System.Windows.Input.ICommand setDirection1DirectionCommand = m_SetDirection1DirectionCommand;
		m_SetDirection1DirectionCommand = null;
		RaisePropertyChanged("SetDirection1DirectionCommand");
		if (setDirection1DirectionCommand is global::System.IDisposable obj)
		{
			obj.Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroySetDirection2DirectionCommandProperty()
	{
		m_InPropertyDestroyer = true;
		global::System.Windows.Input.ICommand setDirection2DirectionCommand = m_SetDirection2DirectionCommand;
		m_SetDirection2DirectionCommand = null;
		RaisePropertyChanged("SetDirection2DirectionCommand");
		if (setDirection2DirectionCommand is global::System.IDisposable obj)
		{
			obj.Dispose();
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Nulling the field before the notification means a binding that re-reads RemoveCommand gets
	/// null rather than a command whose lambda still calls into the native model.
	/// </summary>
	private void DestroyRemoveCommandProperty()
	{
		m_InPropertyDestroyer = true;
		global::System.Windows.Input.ICommand removeCommand = m_RemoveCommand;
		m_RemoveCommand = null;
		RaisePropertyChanged("RemoveCommand");
		if (removeCommand is global::System.IDisposable obj)
		{
			obj.Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroyResetCommandProperty()
	{
		m_InPropertyDestroyer = true;
		global::System.Windows.Input.ICommand resetCommand = m_ResetCommand;
		m_ResetCommand = null;
		RaisePropertyChanged("ResetCommand");
		if (resetCommand is global::System.IDisposable obj)
		{
			obj.Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroyPreviewCommandProperty()
	{
		m_InPropertyDestroyer = true;
		global::System.Windows.Input.ICommand previewCommand = m_PreviewCommand;
		m_PreviewCommand = null;
		RaisePropertyChanged("PreviewCommand");
		if (previewCommand is global::System.IDisposable obj)
		{
			obj.Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroyFitCommandProperty()
	{
		m_InPropertyDestroyer = true;
		global::System.Windows.Input.ICommand fitCommand = m_FitCommand;
		m_FitCommand = null;
		RaisePropertyChanged("FitCommand");
		if (fitCommand is global::System.IDisposable obj)
		{
			obj.Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroySelectColorCommandProperty()
	{
		m_InPropertyDestroyer = true;
		global::System.Windows.Input.ICommand selectColorCommand = m_SelectColorCommand;
		m_SelectColorCommand = null;
		RaisePropertyChanged("SelectColorCommand");
		if (selectColorCommand is global::System.IDisposable obj)
		{
			obj.Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroySelectLevelCommandProperty()
	{
		m_InPropertyDestroyer = true;
		global::System.Windows.Input.ICommand selectLevelCommand = m_SelectLevelCommand;
		m_SelectLevelCommand = null;
		RaisePropertyChanged("SelectLevelCommand");
		if (selectLevelCommand is global::System.IDisposable obj)
		{
			obj.Dispose();
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// The ?. call skips disposal when the field is already null. Unlike the commands, these
	/// wrappers are typed as view models that are disposed directly, so no IDisposable type test is
	/// needed.
	/// </summary>
	private void DestroyEnableResetProperty()
	{
		m_InPropertyDestroyer = true;
		global::ManagedUI.Interop.EditableBoolViewModel enableReset = m_EnableReset;
		m_EnableReset = null;
		RaisePropertyChanged("EnableReset");
		enableReset?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyDirection1InstancesProperty()
	{
		m_InPropertyDestroyer = true;
		global::ManagedUI.Interop.EditableIntViewModel direction1Instances = m_Direction1Instances;
		m_Direction1Instances = null;
		RaisePropertyChanged("Direction1Instances");
		direction1Instances?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyDirection1DistanceProperty()
	{
		m_InPropertyDestroyer = true;
		global::ManagedUI.Interop.EditableDoubleViewModel direction1Distance = m_Direction1Distance;
		m_Direction1Distance = null;
		RaisePropertyChanged("Direction1Distance");
		direction1Distance?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyDirection1AngleProperty()
	{
		m_InPropertyDestroyer = true;
		global::ManagedUI.Interop.EditableDoubleViewModel direction1Angle = m_Direction1Angle;
		m_Direction1Angle = null;
		RaisePropertyChanged("Direction1Angle");
		direction1Angle?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyDirection2InstancesProperty()
	{
		m_InPropertyDestroyer = true;
		global::ManagedUI.Interop.EditableIntViewModel direction2Instances = m_Direction2Instances;
		m_Direction2Instances = null;
		RaisePropertyChanged("Direction2Instances");
		direction2Instances?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyDirection2DistanceProperty()
	{
		m_InPropertyDestroyer = true;
		global::ManagedUI.Interop.EditableDoubleViewModel direction2Distance = m_Direction2Distance;
		m_Direction2Distance = null;
		RaisePropertyChanged("Direction2Distance");
		direction2Distance?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyDirection2AngleProperty()
	{
		m_InPropertyDestroyer = true;
		global::ManagedUI.Interop.EditableDoubleViewModel direction2Angle = m_Direction2Angle;
		m_Direction2Angle = null;
		RaisePropertyChanged("Direction2Angle");
		direction2Angle?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyAutoPreviewProperty()
	{
		m_InPropertyDestroyer = true;
		global::ManagedUI.Interop.EditableBoolViewModel autoPreview = m_AutoPreview;
		m_AutoPreview = null;
		RaisePropertyChanged("AutoPreview");
		autoPreview?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyUseNewAttributeLevelProperty()
	{
		m_InPropertyDestroyer = true;
		global::ManagedUI.Interop.EditableBoolViewModel useNewAttributeLevel = m_UseNewAttributeLevel;
		m_UseNewAttributeLevel = null;
		RaisePropertyChanged("UseNewAttributeLevel");
		useNewAttributeLevel?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyUseNewAttributeColorProperty()
	{
		m_InPropertyDestroyer = true;
		global::ManagedUI.Interop.EditableBoolViewModel useNewAttributeColor = m_UseNewAttributeColor;
		m_UseNewAttributeColor = null;
		RaisePropertyChanged("UseNewAttributeColor");
		useNewAttributeColor?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroyLevelProperty()
	{
		m_InPropertyDestroyer = true;
		global::ManagedUI.Interop.EditableIntViewModel level = m_Level;
		m_Level = null;
		RaisePropertyChanged("Level");
		level?.Dispose();
		GC.KeepAlive(this);
	}

	private void DestroySeparateByLevelProperty()
	{
		m_InPropertyDestroyer = true;
		global::ManagedUI.Interop.EditableBoolViewModel separateByLevel = m_SeparateByLevel;
		m_SeparateByLevel = null;
		RaisePropertyChanged("SeparateByLevel");
		separateByLevel?.Dispose();
		GC.KeepAlive(this);
	}

	/// <summary>
	/// ResultColor is registered last in the constructor, so this is the final destroyer
	/// DisposeManaged runs before the observer and model handles are disposed.
	/// </summary>
	private void DestroyResultColorProperty()
	{
		m_InPropertyDestroyer = true;
		global::ManagedUI.Interop.EditableColorViewModel resultColor = m_ResultColor;
		m_ResultColor = null;
		RaisePropertyChanged("ResultColor");
		resultColor?.Dispose();
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Enum.Parse is case-sensitive here. For example, "OppositeSide" yields 1, and the setter
	/// writes 1 to the native field and raises Direction1Direction. A numeric string such as "2"
	/// also parses (to BothSides), and a number outside 0 to 2 is accepted unchanged. An unknown
	/// name throws ArgumentException and null throws ArgumentNullException.
	/// </summary>
	private void OnSetDirection1DirectionCommand(string value)
	{
		// TranslateDirection.DefinedSide.GetType() is simply the TranslateDirection type; any
		// member would give the same result.
		Direction1Direction = (TranslateDirection)Enum.Parse(TranslateDirection.DefinedSide.GetType(), value);
		GC.KeepAlive(this);
	}

	private void OnSetDirection2DirectionCommand(string value)
	{
		// Works the same as the Direction1 handler but goes through the Direction2Direction
		// setter, so the notification names Direction2Direction.
		Direction2Direction = (TranslateDirection)Enum.Parse(TranslateDirection.DefinedSide.GetType(), value);
		GC.KeepAlive(this);
	}
}
