/*
 * Binds the scale dialog to a native scale manager. The constructor creates sixteen commands and
 * twelve editable value wrappers and registers a destroyer for each one. Most commands call a
 * native method directly. The four Set...By commands instead parse a string argument into an enum
 * and store it through a property setter. The four enum properties read and write ints on the
 * native model, and every write raises a change notice. The RaisePropertyChanged override reacts
 * to CreateScaleBy and sets the two expander flags from it, so at most one of them is expanded.
 */
using QuameFen;
using QuameFen.MVVM;
using ManagedUI.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace DrabeVex.ViewModels
{
	public partial class XformScaleManagerViewModel : DialogViewModel11
	{
		/// <summary>
		/// Bound with a string parameter that names a ResultMethod member;
		/// OnSetCreateResultByCommand parses it.
		/// </summary>
		[DisplayName("SetCreateResultByCommand")]
		public ICommand SetCreateResultByCommand
		{
			get
			{
				return m_SetCreateResultByCommand;
			}
		}

		/// <summary>
		/// Runs at teardown. It flags teardown in the shared m_InPropertyDestroyer field and clears
		/// the field before the notice, so a binding that re-reads the property sees null. The old
		/// command is disposed only after that. The cast with ?. makes disposal a no-op for a
		/// command that does not implement IDisposable. Every other destroyer in this class follows
		/// the same steps.
		/// </summary>
		private void DestroySetCreateResultByCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_SetCreateResultByCommand;
			m_SetCreateResultByCommand = null;
			RaisePropertyChanged("SetCreateResultByCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("ReselectSelectionCommand")]
		public ICommand ReselectSelectionCommand
		{
			get
			{
				return m_ReselectSelectionCommand;
			}
		}

		private void DestroyReselectSelectionCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_ReselectSelectionCommand;
			m_ReselectSelectionCommand = null;
			RaisePropertyChanged("ReselectSelectionCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("ReselectReferencePointCommand")]
		public ICommand ReselectReferencePointCommand
		{
			get
			{
				return m_ReselectReferencePointCommand;
			}
		}

		private void DestroyReselectReferencePointCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_ReselectReferencePointCommand;
			m_ReselectReferencePointCommand = null;
			RaisePropertyChanged("ReselectReferencePointCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Parameterized like SetCreateResultByCommand, but its argument names a ScaleMethod
		/// member. Because it writes through the CreateScaleBy setter, running it also resets both
		/// expander flags.
		/// </summary>
		[DisplayName("SetCreateScaleByCommand")]
		public ICommand SetCreateScaleByCommand
		{
			get
			{
				return m_SetCreateScaleByCommand;
			}
		}

		private void DestroySetCreateScaleByCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_SetCreateScaleByCommand;
			m_SetCreateScaleByCommand = null;
			RaisePropertyChanged("SetCreateScaleByCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Its argument names a ScaleApplication member, which is stored into ApplyUniformScaleBy.
		/// </summary>
		[DisplayName("SetApplyUniformScaleByCommand")]
		public ICommand SetApplyUniformScaleByCommand
		{
			get
			{
				return m_SetApplyUniformScaleByCommand;
			}
		}

		private void DestroySetApplyUniformScaleByCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_SetApplyUniformScaleByCommand;
			m_SetApplyUniformScaleByCommand = null;
			RaisePropertyChanged("SetApplyUniformScaleByCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The two unit commands take no argument and call straight into the native model. This
		/// class neither changes nor announces any managed property when they run.
		/// </summary>
		[DisplayName("SetUnitsMetricCommand")]
		public ICommand SetUnitsMetricCommand
		{
			get
			{
				return m_SetUnitsMetricCommand;
			}
		}

		private void DestroySetUnitsMetricCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_SetUnitsMetricCommand;
			m_SetUnitsMetricCommand = null;
			RaisePropertyChanged("SetUnitsMetricCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("SetUnitsEnglishCommand")]
		public ICommand SetUnitsEnglishCommand
		{
			get
			{
				return m_SetUnitsEnglishCommand;
			}
		}

		private void DestroySetUnitsEnglishCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_SetUnitsEnglishCommand;
			m_SetUnitsEnglishCommand = null;
			RaisePropertyChanged("SetUnitsEnglishCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("CalculateScaleCommand")]
		public ICommand CalculateScaleCommand
		{
			get
			{
				return m_CalculateScaleCommand;
			}
		}

		private void DestroyCalculateScaleCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_CalculateScaleCommand;
			m_CalculateScaleCommand = null;
			RaisePropertyChanged("CalculateScaleCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Uses the same ScaleApplication enum as the uniform command but writes the separate
		/// ApplyByAxisScaleBy value, so the two modes keep independent settings.
		/// </summary>
		[DisplayName("SetApplyByAxisScaleByCommand")]
		public ICommand SetApplyByAxisScaleByCommand
		{
			get
			{
				return m_SetApplyByAxisScaleByCommand;
			}
		}

		private void DestroySetApplyByAxisScaleByCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_SetApplyByAxisScaleByCommand;
			m_SetApplyByAxisScaleByCommand = null;
			RaisePropertyChanged("SetApplyByAxisScaleByCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// CalculateXCommand, CalculateYCommand and CalculateZCommand each invoke their own native
		/// method. Nothing in this class reads a result back after they run.
		/// </summary>
		[DisplayName("CalculateXCommand")]
		public ICommand CalculateXCommand
		{
			get
			{
				return m_CalculateXCommand;
			}
		}

		private void DestroyCalculateXCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_CalculateXCommand;
			m_CalculateXCommand = null;
			RaisePropertyChanged("CalculateXCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("CalculateYCommand")]
		public ICommand CalculateYCommand
		{
			get
			{
				return m_CalculateYCommand;
			}
		}

		private void DestroyCalculateYCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_CalculateYCommand;
			m_CalculateYCommand = null;
			RaisePropertyChanged("CalculateYCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("CalculateZCommand")]
		public ICommand CalculateZCommand
		{
			get
			{
				return m_CalculateZCommand;
			}
		}

		private void DestroyCalculateZCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_CalculateZCommand;
			m_CalculateZCommand = null;
			RaisePropertyChanged("CalculateZCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("PreviewCommand")]
		public ICommand PreviewCommand
		{
			get
			{
				return m_PreviewCommand;
			}
		}

		private void DestroyPreviewCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_PreviewCommand;
			m_PreviewCommand = null;
			RaisePropertyChanged("PreviewCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("FitCommand")]
		public ICommand FitCommand
		{
			get
			{
				return m_FitCommand;
			}
		}

		private void DestroyFitCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_FitCommand;
			m_FitCommand = null;
			RaisePropertyChanged("FitCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("SelectColorCommand")]
		public ICommand SelectColorCommand
		{
			get
			{
				return m_SelectColorCommand;
			}
		}

		private void DestroySelectColorCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_SelectColorCommand;
			m_SelectColorCommand = null;
			RaisePropertyChanged("SelectColorCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("SelectLevelCommand")]
		public ICommand SelectLevelCommand
		{
			get
			{
				return m_SelectLevelCommand;
			}
		}

		private void DestroySelectLevelCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var commandViewModel = m_SelectLevelCommand;
			m_SelectLevelCommand = null;
			RaisePropertyChanged("SelectLevelCommand");
			(commandViewModel as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Same teardown as the command destroyers. Here the field is an editable wrapper built on
		/// the address of a native field, and it is disposed directly through the null-conditional
		/// call.
		/// </summary>
		private void DestroyAutoCenterProperty()
		{
			m_InPropertyDestroyer = true;
			var propertyViewModel = m_AutoCenter;
			m_AutoCenter = null;
			RaisePropertyChanged("AutoCenter");
			propertyViewModel?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyNumberProperty()
		{
			m_InPropertyDestroyer = true;
			var propertyViewModel = m_Number;
			m_Number = null;
			RaisePropertyChanged("Number");
			propertyViewModel?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyScaleProperty()
		{
			m_InPropertyDestroyer = true;
			var propertyViewModel = m_Scale;
			m_Scale = null;
			RaisePropertyChanged("Scale");
			propertyViewModel?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyXProperty()
		{
			m_InPropertyDestroyer = true;
			var propertyViewModel = m_X;
			m_X = null;
			RaisePropertyChanged("X");
			propertyViewModel?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyYProperty()
		{
			m_InPropertyDestroyer = true;
			var propertyViewModel = m_Y;
			m_Y = null;
			RaisePropertyChanged("Y");
			propertyViewModel?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyZProperty()
		{
			m_InPropertyDestroyer = true;
			var propertyViewModel = m_Z;
			m_Z = null;
			RaisePropertyChanged("Z");
			propertyViewModel?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Set by the RaisePropertyChanged override whenever CreateScaleBy is announced. The view
		/// may also toggle it, but the next CreateScaleBy notice overwrites that choice. The
		/// equality check means a notice goes out only on a real change.
		/// </summary>
		public bool UniformAdvancedExpanderIsExpanded
		{
			get
			{
				return m_UniformAdvancedExpanderIsExpanded;
			}
			set
			{
				if (m_UniformAdvancedExpanderIsExpanded != value)
				{
					m_UniformAdvancedExpanderIsExpanded = value;
					RaisePropertyChanged("UniformAdvancedExpanderIsExpanded");
				}
			}
		}

		/// <summary>
		/// Mirrors the uniform flag and is true only while CreateScaleBy is ByAxis.
		/// </summary>
		public bool ByAxisAdvancedExpanderIsExpanded
		{
			get
			{
				return m_ByAxisAdvancedExpanderIsExpanded;
			}
			set
			{
				if (m_ByAxisAdvancedExpanderIsExpanded != value)
				{
					m_ByAxisAdvancedExpanderIsExpanded = value;
					RaisePropertyChanged("ByAxisAdvancedExpanderIsExpanded");
				}
			}
		}

		private void DestroyAutoPreviewProperty()
		{
			m_InPropertyDestroyer = true;
			var propertyViewModel = m_AutoPreview;
			m_AutoPreview = null;
			RaisePropertyChanged("AutoPreview");
			propertyViewModel?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyUseNewAttributeLevelProperty()
		{
			m_InPropertyDestroyer = true;
			var propertyViewModel = m_UseNewAttributeLevel;
			m_UseNewAttributeLevel = null;
			RaisePropertyChanged("UseNewAttributeLevel");
			propertyViewModel?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyUseNewAttributeColorProperty()
		{
			m_InPropertyDestroyer = true;
			var propertyViewModel = m_UseNewAttributeColor;
			m_UseNewAttributeColor = null;
			RaisePropertyChanged("UseNewAttributeColor");
			propertyViewModel?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyLevelProperty()
		{
			m_InPropertyDestroyer = true;
			var propertyViewModel = m_Level;
			m_Level = null;
			RaisePropertyChanged("Level");
			propertyViewModel?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroySeparateByLevelProperty()
		{
			m_InPropertyDestroyer = true;
			var propertyViewModel = m_SeparateByLevel;
			m_SeparateByLevel = null;
			RaisePropertyChanged("SeparateByLevel");
			propertyViewModel?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyResultColorProperty()
		{
			m_InPropertyDestroyer = true;
			var propertyViewModel = m_ResultColor;
			m_ResultColor = null;
			RaisePropertyChanged("ResultColor");
			propertyViewModel?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Enum.Parse is case-sensitive here. "Move" gives ResultMethod.Move (1), and a numeric
		/// string such as "2" gives Join. An unknown name throws ArgumentException and null throws
		/// ArgumentNullException, and in both cases CreateResultBy is left unchanged.
		/// </summary>
		private void OnSetCreateResultByCommand(string value)
		{
			CreateResultBy = (ResultMethod)Enum.Parse(typeof(ResultMethod), value);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// A successful parse goes through the CreateScaleBy setter, so the expander update in
		/// RaisePropertyChanged runs as part of this command.
		/// </summary>
		private void OnSetCreateScaleByCommand(string value)
		{
			CreateScaleBy = (ScaleMethod)Enum.Parse(typeof(ScaleMethod), value);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Both application commands parse into ScaleApplication: "Factor" gives 0 and "Percentage"
		/// gives 1.
		/// </summary>
		private void OnSetApplyUniformScaleByCommand(string value)
		{
			ApplyUniformScaleBy = (ScaleApplication)Enum.Parse(typeof(ScaleApplication), value);
			GC.KeepAlive(this);
		}

		private void OnSetApplyByAxisScaleByCommand(string value)
		{
			ApplyByAxisScaleBy = (ScaleApplication)Enum.Parse(typeof(ScaleApplication), value);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The base notice goes out first; after that, only a CreateScaleBy notice drives the
		/// expanders. For example, setting CreateScaleBy to ByAxis writes 1 to the native model and
		/// raises CreateScaleBy. This method then sets the uniform flag false and the by-axis flag
		/// true, and each raises its own notice only if it changed. Those nested notices come back
		/// through this override and stop at the check. A native value other than 0 or 1 leaves
		/// both flags false. Destroyer notices pass through here too.
		/// </summary>
		public override void RaisePropertyChanged(string propertyName)
		{
			base.RaisePropertyChanged(propertyName);
			var stringList = new List<string>();
			stringList.Add("CreateScaleBy");
			if (!stringList.Contains(propertyName))
			{
				return;
			}
			UniformAdvancedExpanderIsExpanded = CreateScaleBy == ScaleMethod.Uniform;
			ByAxisAdvancedExpanderIsExpanded = CreateScaleBy == ScaleMethod.ByAxis;
		}

		/// <summary>
		/// Marks this level disposed, then runs the base cleanup in finally so it happens even if
		/// the flag update throws. When IsDisposing is false, the call goes straight to the base.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool IsDisposing)
		{
			if (IsDisposing)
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
				return;
			}
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}

		private bool m_IsDisposed;

		private ICommand m_SetCreateResultByCommand;

		private ICommand m_ReselectSelectionCommand;

		private ICommand m_ReselectReferencePointCommand;

		private ICommand m_SetCreateScaleByCommand;

		private ICommand m_SetApplyUniformScaleByCommand;

		private ICommand m_SetUnitsMetricCommand;

		private ICommand m_SetUnitsEnglishCommand;

		private ICommand m_CalculateScaleCommand;

		private ICommand m_SetApplyByAxisScaleByCommand;

		private ICommand m_CalculateXCommand;

		private ICommand m_CalculateYCommand;

		private ICommand m_CalculateZCommand;

		private ICommand m_PreviewCommand;

		private ICommand m_FitCommand;

		private ICommand m_SelectColorCommand;

		private ICommand m_SelectLevelCommand;

		/// <summary>
		/// Each of the twelve editable wrappers below is built in the constructor on the address of
		/// one field inside the native model.
		/// </summary>
		private EditableBoolViewModel m_AutoCenter;

		private EditableIntViewModel m_Number;

		private EditableDoubleViewModel m_Scale;

		private EditableDoubleViewModel m_X;

		private EditableDoubleViewModel m_Y;

		private EditableDoubleViewModel m_Z;

		private EditableBoolViewModel m_AutoPreview;

		private EditableBoolViewModel m_UseNewAttributeLevel;

		private EditableBoolViewModel m_UseNewAttributeColor;

		private EditableIntViewModel m_Level;

		private EditableBoolViewModel m_SeparateByLevel;

		private EditableColorViewModel m_ResultColor;

		/// <summary>
		/// The expander flags are purely managed state; nothing writes them to the native model.
		/// </summary>
		private bool m_UniformAdvancedExpanderIsExpanded;

		private bool m_ByAxisAdvancedExpanderIsExpanded;

		/// <summary>
		/// Each member is created and its destroyer registered immediately afterwards, so the
		/// destroyer chain keeps this order. The plain commands read RawNativeModel only when
		/// executed. The editable wrappers, by contrast, take the address of a field inside
		/// nativeModel right now. That memory must therefore stay valid until their destroyers
		/// dispose them.
		/// </summary>
		public unsafe XformScaleManagerViewModel(IXformScaleManager* nativeModel) : base(nativeModel)
		{
			m_SetCreateResultByCommand = new RelayParameterizedCommand(OnSetCreateResultByCommand);
			RegisterPropertyDestroyer(DestroySetCreateResultByCommandProperty);
			m_ReselectSelectionCommand = new ActionCommand(() => RawNativeModel->ReselectSelection());
			RegisterPropertyDestroyer(DestroyReselectSelectionCommandProperty);
			m_ReselectReferencePointCommand = new ActionCommand(() => RawNativeModel->ReselectReferencePoint());
			RegisterPropertyDestroyer(DestroyReselectReferencePointCommandProperty);
			m_SetCreateScaleByCommand = new RelayParameterizedCommand(OnSetCreateScaleByCommand);
			RegisterPropertyDestroyer(DestroySetCreateScaleByCommandProperty);
			m_SetApplyUniformScaleByCommand = new RelayParameterizedCommand(OnSetApplyUniformScaleByCommand);
			RegisterPropertyDestroyer(DestroySetApplyUniformScaleByCommandProperty);
			m_SetUnitsMetricCommand = new ActionCommand(() => RawNativeModel->SetUnitsMetric());
			RegisterPropertyDestroyer(DestroySetUnitsMetricCommandProperty);
			m_SetUnitsEnglishCommand = new ActionCommand(() => RawNativeModel->SetUnitsEnglish());
			RegisterPropertyDestroyer(DestroySetUnitsEnglishCommandProperty);
			m_CalculateScaleCommand = new ActionCommand(() => RawNativeModel->CalculateScale());
			RegisterPropertyDestroyer(DestroyCalculateScaleCommandProperty);
			m_SetApplyByAxisScaleByCommand = new RelayParameterizedCommand(OnSetApplyByAxisScaleByCommand);
			RegisterPropertyDestroyer(DestroySetApplyByAxisScaleByCommandProperty);
			m_CalculateXCommand = new ActionCommand(() => RawNativeModel->CalculateX());
			RegisterPropertyDestroyer(DestroyCalculateXCommandProperty);
			m_CalculateYCommand = new ActionCommand(() => RawNativeModel->CalculateY());
			RegisterPropertyDestroyer(DestroyCalculateYCommandProperty);
			m_CalculateZCommand = new ActionCommand(() => RawNativeModel->CalculateZ());
			RegisterPropertyDestroyer(DestroyCalculateZCommandProperty);
			m_PreviewCommand = new ActionCommand(() => RawNativeModel->Preview());
			RegisterPropertyDestroyer(DestroyPreviewCommandProperty);
			m_FitCommand = new ActionCommand(() => RawNativeModel->Fit());
			RegisterPropertyDestroyer(DestroyFitCommandProperty);
			m_SelectColorCommand = new ActionCommand(() => RawNativeModel->SelectColor());
			RegisterPropertyDestroyer(DestroySelectColorCommandProperty);
			m_SelectLevelCommand = new ActionCommand(() => RawNativeModel->SelectLevel());
			RegisterPropertyDestroyer(DestroySelectLevelCommandProperty);
			m_AutoCenter = new EditableBoolViewModel(&nativeModel->AutoCenter);
			RegisterPropertyDestroyer(DestroyAutoCenterProperty);
			m_Number = new EditableIntViewModel(&nativeModel->Number);
			RegisterPropertyDestroyer(DestroyNumberProperty);
			m_Scale = new EditableDoubleViewModel(&nativeModel->Scale);
			RegisterPropertyDestroyer(DestroyScaleProperty);
			m_X = new EditableDoubleViewModel(&nativeModel->X);
			RegisterPropertyDestroyer(DestroyXProperty);
			m_Y = new EditableDoubleViewModel(&nativeModel->Y);
			RegisterPropertyDestroyer(DestroyYProperty);
			m_Z = new EditableDoubleViewModel(&nativeModel->Z);
			RegisterPropertyDestroyer(DestroyZProperty);
			m_AutoPreview = new EditableBoolViewModel(&nativeModel->AutoPreview);
			RegisterPropertyDestroyer(DestroyAutoPreviewProperty);
			m_UseNewAttributeLevel = new EditableBoolViewModel(&nativeModel->UseNewAttributeLevel);
			RegisterPropertyDestroyer(DestroyUseNewAttributeLevelProperty);
			m_UseNewAttributeColor = new EditableBoolViewModel(&nativeModel->UseNewAttributeColor);
			RegisterPropertyDestroyer(DestroyUseNewAttributeColorProperty);
			m_Level = new EditableIntViewModel(&nativeModel->Level);
			RegisterPropertyDestroyer(DestroyLevelProperty);
			m_SeparateByLevel = new EditableBoolViewModel(&nativeModel->SeparateByLevel);
			RegisterPropertyDestroyer(DestroySeparateByLevelProperty);
			m_ResultColor = new EditableColorViewModel(&nativeModel->ResultColor);
			RegisterPropertyDestroyer(DestroyResultColorProperty);
		}

		/// <summary>
		/// Stored natively as an int: Copy is 0, Move 1 and Join 2. The getter casts whatever int
		/// is present without a range check. The setter writes and raises a notice on every call,
		/// even when the value is unchanged.
		/// </summary>
		public unsafe ResultMethod CreateResultBy
		{
			get
			{
				return (ResultMethod)RawNativeModel->CreateResultBy;
			}
			set
			{
				RawNativeModel->CreateResultBy = (int)value;
				RaisePropertyChanged("CreateResultBy");
			}
		}

		/// <summary>
		/// Uses the same int mapping, with Uniform as 0 and ByAxis as 1. The RaisePropertyChanged
		/// override reacts to this property's notice, so every write re-evaluates both expander
		/// flags.
		/// </summary>
		public unsafe ScaleMethod CreateScaleBy
		{
			get
			{
				return (ScaleMethod)RawNativeModel->CreateScaleBy;
			}
			set
			{
				RawNativeModel->CreateScaleBy = (int)value;
				RaisePropertyChanged("CreateScaleBy");
			}
		}

		/// <summary>
		/// Factor is 0 and Percentage is 1. ApplyByAxisScaleBy below uses the same mapping on its
		/// own native int.
		/// </summary>
		public unsafe ScaleApplication ApplyUniformScaleBy
		{
			get
			{
				return (ScaleApplication)RawNativeModel->ApplyUniformScaleBy;
			}
			set
			{
				RawNativeModel->ApplyUniformScaleBy = (int)value;
				RaisePropertyChanged("ApplyUniformScaleBy");
			}
		}

		public unsafe ScaleApplication ApplyByAxisScaleBy
		{
			get
			{
				return (ScaleApplication)RawNativeModel->ApplyByAxisScaleBy;
			}
			set
			{
				RawNativeModel->ApplyByAxisScaleBy = (int)value;
				RaisePropertyChanged("ApplyByAxisScaleBy");
			}
		}

		/// <summary>
		/// This getter and the ones below return null once the matching destroyer has run, so
		/// bindings must tolerate a null wrapper after teardown.
		/// </summary>
		public EditableBoolViewModel AutoCenter
		{
			get
			{
				return m_AutoCenter;
			}
		}

		public EditableIntViewModel Number
		{
			get
			{
				return m_Number;
			}
		}

		public EditableDoubleViewModel Scale
		{
			get
			{
				return m_Scale;
			}
		}

		public EditableDoubleViewModel X
		{
			get
			{
				return m_X;
			}
		}

		public EditableDoubleViewModel Y
		{
			get
			{
				return m_Y;
			}
		}

		public EditableDoubleViewModel Z
		{
			get
			{
				return m_Z;
			}
		}

		public EditableBoolViewModel AutoPreview
		{
			get
			{
				return m_AutoPreview;
			}
		}

		public EditableBoolViewModel UseNewAttributeLevel
		{
			get
			{
				return m_UseNewAttributeLevel;
			}
		}

		public EditableBoolViewModel UseNewAttributeColor
		{
			get
			{
				return m_UseNewAttributeColor;
			}
		}

		public EditableIntViewModel Level
		{
			get
			{
				return m_Level;
			}
		}

		public EditableBoolViewModel SeparateByLevel
		{
			get
			{
				return m_SeparateByLevel;
			}
		}

		public EditableColorViewModel ResultColor
		{
			get
			{
				return m_ResultColor;
			}
		}

		public enum CplaneCoordinateMode
		{
			Default,
			LatheRadius,
			LatheDiameter
		}

		/// <summary>
		/// Values are implicit and positional. The native model stores them as ints, so reordering
		/// or inserting members changes what stored values mean.
		/// </summary>
		public enum ResultMethod
		{
			Copy,
			Move,
			Join
		}

		public enum ScaleApplication
		{
			Factor,
			Percentage
		}

		public enum ScaleMethod
		{
			Uniform,
			ByAxis
		}
	}
}
