/*
 * Backs a mirror dialog. Command objects forward clicks to a native mirror manager, two enum
 * properties map native integer settings, and editable wrappers are given the addresses of fields
 * inside the native object. The constructor builds every command and wrapper and hands a matching
 * destroyer to RegisterPropertyDestroyer right after each one. The two parameterized commands take
 * a string from the view, parse it into an enum and assign it through CreateResultBy or
 * DefineAxisBy; these write the native integer and raise PropertyChanged. At teardown each
 * destroyer clears its field, announces the change and then disposes the old object, so bindings
 * let go first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using CNCSoftware.MVVM;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.InteropServices;
using MCCoreBase.ViewModels;
using QuameFen.MVVM;
namespace DrabeVex.ViewModels
{
	public partial class XformMirrorManagerViewModel : SecondaryDialogViewModel
	{
		/// <summary>
		/// Stored natively as its integer value: Copy is 0, Move is 1 and Join is 2.
		/// </summary>
		public enum ResultMethod
		{
			Copy,
			Move,
			Join
		}

		/// <summary>
		/// Members take the values 0, 1 and 2 in declaration order.
		/// </summary>
		public enum CplaneCoordinateMode
		{
			Default,
			LatheRadius,
			LatheDiameter
		}

		/// <summary>
		/// Stored natively as its integer value, from XAxis at 0 through Angle at 3 to Vector at 4.
		/// </summary>
		public enum AxisDefinition
		{
			XAxis,
			YAxis,
			XAndYAxes,
			Angle,
			Vector
		}

		/// <summary>
		/// Set only on the disposing path of Dispose below.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// Takes the result method's name as a string parameter rather than an enum.
		/// </summary>
		private ICommand m_SetCreateResultByCommand;

		private ICommand m_ReselectCommand;

		/// <summary>
		/// Paired with DefineAxisBy and, like SetCreateResultByCommand, takes the axis name as a
		/// string.
		/// </summary>
		private ICommand m_SetDefineAxisByCommand;

		private ICommand m_SelectXOffsetCommand;

		private ICommand m_SelectYOffsetCommand;

		private ICommand m_SelectXAndYOffsetCommand;

		private ICommand m_SelectAngleCommand;

		private ICommand m_SelectVectorCommand;

		/// <summary>
		/// The Preview, Fit, Remove and Reset commands take no parameter; each lambda makes one
		/// native call.
		/// </summary>
		private ICommand m_PreviewCommand;

		private ICommand m_FitCommand;

		private ICommand m_SelectColorCommand;

		private ICommand m_SelectLevelCommand;

		private ICommand m_RemoveCommand;

		private ICommand m_ResetCommand;

		/// <summary>
		/// Each editable wrapper below is given the address of a field inside the native model
		/// rather than a value.
		/// </summary>
		private EditableDoubleViewModel m_XOffset;

		private EditableDoubleViewModel m_YOffset;

		private EditableDoubleViewModel m_Angle;

		private EditableBoolViewModel m_MirrorText;

		private EditableBoolViewModel m_Translate;

		private EditableBoolViewModel m_AutoPreview;

		private EditableBoolViewModel m_UseNewAttributeLevel;

		private EditableBoolViewModel m_UseNewAttributeColor;

		private EditableIntViewModel m_Level;

		private EditableBoolViewModel m_SeparateByLevel;

		private EditableColorViewModel m_ResultColor;

		/// <summary>
		/// The native type here is the mirror manager, not the offset-chains type used by
		/// DialogViewModel7; it is passed straight to the base constructor.
		/// </summary>
		public unsafe XformMirrorManagerViewModel(global::IXformMirrorManager* nativeModel) : base(nativeModel)
		{
			// The handler receives the command parameter as a string; see
			// OnSetCreateResultByCommand for how the text becomes an enum value.
			this.m_SetCreateResultByCommand = new RelayParameterizedCommand(this.OnSetCreateResultByCommand);
			this.RegisterPropertyDestroyer(this.DestroySetCreateResultByCommandProperty);
			// Like every ActionCommand lambda here, this reads RawNativeModel each time the
			// command runs.
			this.m_ReselectCommand = new ActionCommand(() => this.RawNativeModel->Reselect());
			this.RegisterPropertyDestroyer(this.DestroyReselectCommandProperty);
			this.m_SetDefineAxisByCommand = new RelayParameterizedCommand(this.OnSetDefineAxisByCommand);
			this.RegisterPropertyDestroyer(this.DestroySetDefineAxisByCommandProperty);
			this.m_SelectXOffsetCommand = new ActionCommand(() => this.RawNativeModel->SelectXOffset());
			this.RegisterPropertyDestroyer(this.DestroySelectXOffsetCommandProperty);
			this.m_SelectYOffsetCommand = new ActionCommand(() => this.RawNativeModel->SelectYOffset());
			this.RegisterPropertyDestroyer(this.DestroySelectYOffsetCommandProperty);
			this.m_SelectXAndYOffsetCommand = new ActionCommand(() => this.RawNativeModel->SelectXAndYOffset());
			this.RegisterPropertyDestroyer(this.DestroySelectXAndYOffsetCommandProperty);
			this.m_SelectAngleCommand = new ActionCommand(() => this.RawNativeModel->SelectAngle());
			this.RegisterPropertyDestroyer(this.DestroySelectAngleCommandProperty);
			this.m_SelectVectorCommand = new ActionCommand(() => this.RawNativeModel->SelectVector());
			this.RegisterPropertyDestroyer(this.DestroySelectVectorCommandProperty);
			this.m_PreviewCommand = new ActionCommand(() => this.RawNativeModel->Preview());
			this.RegisterPropertyDestroyer(this.DestroyPreviewCommandProperty);
			this.m_FitCommand = new ActionCommand(() => this.RawNativeModel->Fit());
			this.RegisterPropertyDestroyer(this.DestroyFitCommandProperty);
			this.m_SelectColorCommand = new ActionCommand(() => this.RawNativeModel->SelectColor());
			this.RegisterPropertyDestroyer(this.DestroySelectColorCommandProperty);
			this.m_SelectLevelCommand = new ActionCommand(() => this.RawNativeModel->SelectLevel());
			this.RegisterPropertyDestroyer(this.DestroySelectLevelCommandProperty);
			this.m_RemoveCommand = new ActionCommand(() => this.RawNativeModel->Remove());
			this.RegisterPropertyDestroyer(this.DestroyRemoveCommandProperty);
			this.m_ResetCommand = new ActionCommand(() => this.RawNativeModel->Reset());
			this.RegisterPropertyDestroyer(this.DestroyResetCommandProperty);
			// &nativeModel->XOffset is the address of a member of the native object, so this
			// wrapper holds a pointer that is only meaningful while that object lives; the
			// destroyer registered next lets the wrapper be disposed at teardown.
			this.m_XOffset = new EditableDoubleViewModel(&nativeModel->XOffset);
			this.RegisterPropertyDestroyer(this.DestroyXOffsetProperty);
			this.m_YOffset = new EditableDoubleViewModel(&nativeModel->YOffset);
			this.RegisterPropertyDestroyer(this.DestroyYOffsetProperty);
			this.m_Angle = new EditableDoubleViewModel(&nativeModel->Angle);
			this.RegisterPropertyDestroyer(this.DestroyAngleProperty);
			// The bool wrappers get the addresses of native flags such as MirrorText, Translate
			// and AutoPreview.
			this.m_MirrorText = new EditableBoolViewModel(&nativeModel->MirrorText);
			this.RegisterPropertyDestroyer(this.DestroyMirrorTextProperty);
			this.m_Translate = new EditableBoolViewModel(&nativeModel->Translate);
			this.RegisterPropertyDestroyer(this.DestroyTranslateProperty);
			this.m_AutoPreview = new EditableBoolViewModel(&nativeModel->AutoPreview);
			this.RegisterPropertyDestroyer(this.DestroyAutoPreviewProperty);
			this.m_UseNewAttributeLevel = new EditableBoolViewModel(&nativeModel->UseNewAttributeLevel);
			this.RegisterPropertyDestroyer(this.DestroyUseNewAttributeLevelProperty);
			this.m_UseNewAttributeColor = new EditableBoolViewModel(&nativeModel->UseNewAttributeColor);
			this.RegisterPropertyDestroyer(this.DestroyUseNewAttributeColorProperty);
			// Level is an integer field, so it gets the int wrapper; ResultColor below gets the
			// colour wrapper.
			this.m_Level = new EditableIntViewModel(&nativeModel->Level);
			this.RegisterPropertyDestroyer(this.DestroyLevelProperty);
			this.m_SeparateByLevel = new EditableBoolViewModel(&nativeModel->SeparateByLevel);
			this.RegisterPropertyDestroyer(this.DestroySeparateByLevelProperty);
			this.m_ResultColor = new EditableColorViewModel(&nativeModel->ResultColor);
			this.RegisterPropertyDestroyer(this.DestroyResultColorProperty);
		}

		public unsafe ResultMethod CreateResultBy
		{
			// A plain cast with no range check: native 2 reads as Join, while a value outside 0 to
			// 2 comes back as an unnamed ResultMethod value.
			get => (ResultMethod)this.RawNativeModel->CreateResultBy;
			// The setter writes the integer and raises PropertyChanged on every assignment, even
			// when the value has not changed.
			set { this.RawNativeModel->CreateResultBy = (int)value; this.RaisePropertyChanged("CreateResultBy"); }
		}

		public unsafe AxisDefinition DefineAxisBy
		{
			// Same cast as CreateResultBy: native 3 reads as Angle, and out-of-range integers are
			// not rejected.
			get => (AxisDefinition)this.RawNativeModel->DefineAxisBy;
			set { this.RawNativeModel->DefineAxisBy = (int)value; this.RaisePropertyChanged("DefineAxisBy"); }
		}

		/// <summary>
		/// This and the other wrapper getters return null once the matching destroyer has run.
		/// </summary>
		public EditableDoubleViewModel XOffset => this.m_XOffset;

		public EditableDoubleViewModel YOffset => this.m_YOffset;

		public EditableDoubleViewModel Angle => this.m_Angle;

		public EditableBoolViewModel MirrorText => this.m_MirrorText;

		public EditableBoolViewModel Translate => this.m_Translate;

		public EditableBoolViewModel AutoPreview => this.m_AutoPreview;

		public EditableBoolViewModel UseNewAttributeLevel => this.m_UseNewAttributeLevel;

		public EditableBoolViewModel UseNewAttributeColor => this.m_UseNewAttributeColor;

		public EditableIntViewModel Level => this.m_Level;

		public EditableBoolViewModel SeparateByLevel => this.m_SeparateByLevel;

		public EditableColorViewModel ResultColor => this.m_ResultColor;

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Base cleanup is in finally on both paths, so it runs even if this class's step
			// throws.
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

		[DisplayName("SetCreateResultByCommand")]
		public ICommand SetCreateResultByCommand => m_SetCreateResultByCommand;

		private void DestroySetCreateResultByCommandProperty()
		{
			m_InPropertyDestroyer = true;
			// Copy the field, null it, then announce: listeners see null before the old command is
			// disposed, and the disposal acts on the copy.
			ICommand setCreateResultByCommand = m_SetCreateResultByCommand;
			m_SetCreateResultByCommand = null;
			RaisePropertyChanged("SetCreateResultByCommand");
			if (setCreateResultByCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			// Keeps this object reachable until the destroyer has finished.
			GC.KeepAlive(this);
		}

		[DisplayName("ReselectCommand")]
		public ICommand ReselectCommand => m_ReselectCommand;

		private void DestroyReselectCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand reselectCommand = m_ReselectCommand;
			m_ReselectCommand = null;
			RaisePropertyChanged("ReselectCommand");
			if (reselectCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("SetDefineAxisByCommand")]
		public ICommand SetDefineAxisByCommand => m_SetDefineAxisByCommand;

		private void DestroySetDefineAxisByCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand setDefineAxisByCommand = m_SetDefineAxisByCommand;
			m_SetDefineAxisByCommand = null;
			RaisePropertyChanged("SetDefineAxisByCommand");
			if (setDefineAxisByCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("SelectXOffsetCommand")]
		public ICommand SelectXOffsetCommand => m_SelectXOffsetCommand;

		/// <summary>
		/// Same copy, clear, announce and dispose sequence as the other command destroyers.
		/// </summary>
		private void DestroySelectXOffsetCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand selectXOffsetCommand = m_SelectXOffsetCommand;
			m_SelectXOffsetCommand = null;
			RaisePropertyChanged("SelectXOffsetCommand");
			if (selectXOffsetCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("SelectYOffsetCommand")]
		public ICommand SelectYOffsetCommand => m_SelectYOffsetCommand;

		private void DestroySelectYOffsetCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand selectYOffsetCommand = m_SelectYOffsetCommand;
			m_SelectYOffsetCommand = null;
			RaisePropertyChanged("SelectYOffsetCommand");
			if (selectYOffsetCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("SelectXAndYOffsetCommand")]
		public ICommand SelectXAndYOffsetCommand => m_SelectXAndYOffsetCommand;

		private void DestroySelectXAndYOffsetCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand selectXAndYOffsetCommand = m_SelectXAndYOffsetCommand;
			m_SelectXAndYOffsetCommand = null;
			RaisePropertyChanged("SelectXAndYOffsetCommand");
			if (selectXAndYOffsetCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("SelectAngleCommand")]
		public ICommand SelectAngleCommand => m_SelectAngleCommand;

		private void DestroySelectAngleCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand selectAngleCommand = m_SelectAngleCommand;
			m_SelectAngleCommand = null;
			RaisePropertyChanged("SelectAngleCommand");
			if (selectAngleCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("SelectVectorCommand")]
		public ICommand SelectVectorCommand => m_SelectVectorCommand;

		private void DestroySelectVectorCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand selectVectorCommand = m_SelectVectorCommand;
			m_SelectVectorCommand = null;
			RaisePropertyChanged("SelectVectorCommand");
			if (selectVectorCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("PreviewCommand")]
		public ICommand PreviewCommand => m_PreviewCommand;

		/// <summary>
		/// Clearing PreviewCommand raises PropertyChanged with the exact property name, so a
		/// binding on it re-reads and gets null.
		/// </summary>
		private void DestroyPreviewCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand previewCommand = m_PreviewCommand;
			m_PreviewCommand = null;
			RaisePropertyChanged("PreviewCommand");
			if (previewCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("FitCommand")]
		public ICommand FitCommand => m_FitCommand;

		private void DestroyFitCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand fitCommand = m_FitCommand;
			m_FitCommand = null;
			RaisePropertyChanged("FitCommand");
			if (fitCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("SelectColorCommand")]
		public ICommand SelectColorCommand => m_SelectColorCommand;

		private void DestroySelectColorCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand selectColorCommand = m_SelectColorCommand;
			m_SelectColorCommand = null;
			RaisePropertyChanged("SelectColorCommand");
			if (selectColorCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("SelectLevelCommand")]
		public ICommand SelectLevelCommand => m_SelectLevelCommand;

		private void DestroySelectLevelCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand selectLevelCommand = m_SelectLevelCommand;
			m_SelectLevelCommand = null;
			RaisePropertyChanged("SelectLevelCommand");
			if (selectLevelCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("RemoveCommand")]
		public ICommand RemoveCommand => m_RemoveCommand;

		private void DestroyRemoveCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand removeCommand = m_RemoveCommand;
			m_RemoveCommand = null;
			RaisePropertyChanged("RemoveCommand");
			if (removeCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("ResetCommand")]
		public ICommand ResetCommand => m_ResetCommand;

		/// <summary>
		/// The last command destroyer; the editable wrapper destroyers below follow the same
		/// pattern.
		/// </summary>
		private void DestroyResetCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand resetCommand = m_ResetCommand;
			m_ResetCommand = null;
			RaisePropertyChanged("ResetCommand");
			if (resetCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wrappers are torn down like commands, but the null-conditional call skips disposal when
		/// the field already held null.
		/// </summary>
		private void DestroyXOffsetProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel xOffset = m_XOffset;
			m_XOffset = null;
			RaisePropertyChanged("XOffset");
			((IDisposable)xOffset)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyYOffsetProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel yOffset = m_YOffset;
			m_YOffset = null;
			RaisePropertyChanged("YOffset");
			((IDisposable)yOffset)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyAngleProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel angle = m_Angle;
			m_Angle = null;
			RaisePropertyChanged("Angle");
			((IDisposable)angle)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The bool wrapper destroyers differ only in the field and the property name they
		/// announce.
		/// </summary>
		private void DestroyMirrorTextProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel mirrorText = m_MirrorText;
			m_MirrorText = null;
			RaisePropertyChanged("MirrorText");
			((IDisposable)mirrorText)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyTranslateProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel translate = m_Translate;
			m_Translate = null;
			RaisePropertyChanged("Translate");
			((IDisposable)translate)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyAutoPreviewProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel autoPreview = m_AutoPreview;
			m_AutoPreview = null;
			RaisePropertyChanged("AutoPreview");
			((IDisposable)autoPreview)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyUseNewAttributeLevelProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel useNewAttributeLevel = m_UseNewAttributeLevel;
			m_UseNewAttributeLevel = null;
			RaisePropertyChanged("UseNewAttributeLevel");
			((IDisposable)useNewAttributeLevel)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyUseNewAttributeColorProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel useNewAttributeColor = m_UseNewAttributeColor;
			m_UseNewAttributeColor = null;
			RaisePropertyChanged("UseNewAttributeColor");
			((IDisposable)useNewAttributeColor)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The int wrapper for Level is cleared and disposed the same way as the double and bool
		/// wrappers.
		/// </summary>
		private void DestroyLevelProperty()
		{
			m_InPropertyDestroyer = true;
			EditableIntViewModel level = m_Level;
			m_Level = null;
			RaisePropertyChanged("Level");
			((IDisposable)level)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroySeparateByLevelProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel separateByLevel = m_SeparateByLevel;
			m_SeparateByLevel = null;
			RaisePropertyChanged("SeparateByLevel");
			((IDisposable)separateByLevel)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// ResultColor is the last field created in the constructor, so its destroyer is registered
		/// last.
		/// </summary>
		private void DestroyResultColorProperty()
		{
			m_InPropertyDestroyer = true;
			EditableColorViewModel resultColor = m_ResultColor;
			m_ResultColor = null;
			RaisePropertyChanged("ResultColor");
			((IDisposable)resultColor)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Enum.Parse is case-sensitive here. "Move" sets CreateResultBy to 1 and raises
		/// PropertyChanged. "move" or an unknown name throws ArgumentException, null throws
		/// ArgumentNullException, and numeric text such as "2" parses to Join.
		/// </summary>
		private void OnSetCreateResultByCommand(string value)
		{
			CreateResultBy = (ResultMethod)Enum.Parse(typeof(ResultMethod), value);
			// Keeps the view model alive until the write through the setter has finished.
			GC.KeepAlive(this);
		}

		private void OnSetDefineAxisByCommand(string value)
		{
			// Same parsing rules: "Vector" stores 4 in the native DefineAxisBy, and "Angle" stores
			// 3.
			DefineAxisBy = (AxisDefinition)Enum.Parse(typeof(AxisDefinition), value);
			GC.KeepAlive(this);
		}
	}
}
