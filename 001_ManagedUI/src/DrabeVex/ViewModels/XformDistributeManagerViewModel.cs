/*
 * Exposes a native model's settings to data binding. Five enum properties read and write integer
 * fields of the native model in place and raise PropertyChanged on every set. Five
 * string-parameter commands parse an enum name into one of those properties, and ten parameterless
 * commands forward straight to native calls. Sixteen editable sub-view-models are built over
 * addresses of members inside the native model. The constructor pairs every command and
 * sub-view-model with a destroyer that nulls the field, announces the change and disposes the old
 * value, while two expander flags keep managed-only UI state.
 */
using ManagedUI.Interop;
using System.Windows.Input;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using QuameFen.MVVM;
#pragma warning disable 436

namespace DrabeVex.ViewModels
{
	public partial class XformDistributeManagerViewModel: XformDistributeViewModel
	{
		public enum DistributionMethod
		{
			Vector = 0,
			Chain = 1,
		}
		
		public enum DistributeDistanceMethod
		{
			/// <summary>
			/// Exposed through DistributeDistanceBy, where Number is stored natively as 0 and
			/// Spacing as 1.
			/// </summary>
			Number = 0,
			Spacing = 1,
		}
		
		/// <summary>
		/// The explicit values are what the native model stores, because CreateResultBy casts
		/// straight to and from int: Copy is written as 0 and Move as 1. Renumbering a member
		/// changes what the native side receives without any error.
		/// </summary>
		public enum ResultMethod
		{
			Copy = 0,
			Move = 1,
		}
		
		public enum FitVectorPlacement
		{
			Contain = 0,
			Center = 1,
		}
		
		public enum ChainingMethod
		{
			Rotate = 0,
			Translate = 1,
		}
		
		/// <summary>
		/// AlignmentBy round-trips these as 0, 1 and 2; a native value outside that range comes
		/// back as an unnamed AlignmentMethod rather than failing.
		/// </summary>
		public enum AlignmentMethod
		{
			Endpoint1 = 0,
			Center = 1,
			Endpoint2 = 2,
		}
		
		public enum OrientationMethod
		{
			Original = 0,
			AlignBox = 1,
			AlignGeometry = 2,
		}


		/// <summary>
		/// Wraps the distribution-method editor embedded in the native model and adds only a
		/// managed disposed flag on top of DistributionMethodEditor; DestroyDistributeUsingProperty
		/// ends its lifetime.
		/// </summary>
		public class EditableDistributionMethodViewModel: global::ManagedUI.Interop.DistributionMethodEditor
		{
			private bool m_IsDisposed;

			/// <summary>
			/// The pointer is the address of a member inside the owning native model, taken in the
			/// outer constructor, so it is valid only while that model is.
			/// </summary>
			public unsafe EditableDistributionMethodViewModel(IXformDistributeManager.IEditableDistributionMethod* nativeModel) : base(nativeModel)
			{
			}

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				// With disposing true, the flag is set inside try and base.Dispose(true) runs in
				// finally, so base cleanup happens even if the try block throws. The flag guards
				// only its own assignment, so a second call still reaches the base. The finalizer
				// path skips the flag and goes straight to the base.
				if (disposing)
				{
					try
					{
						if (!m_IsDisposed)
							m_IsDisposed = true;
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
		}
		
		/// <summary>
		/// Same disposal pattern as EditableDistributionMethodViewModel, over the native
		/// chaining-method editor; DestroyChainByUsingProperty disposes it.
		/// </summary>
		public class EditableChainingMethodViewModel: global::ManagedUI.Interop.ChainingMethodEditor
		{
			private bool m_IsDisposed;

			public unsafe EditableChainingMethodViewModel(IXformDistributeManager.IEditableChainingMethod* nativeModel) : base(nativeModel)
			{
			}

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
						if (!m_IsDisposed)
							m_IsDisposed = true;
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
		}


		/// <summary>
		/// Set by the first Dispose(true); base.Dispose(true) is called whether or not it was
		/// already set.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// Each member is created and at once registered with its destroyer, so destroyers are
		/// queued in creation order. A new member needs both steps, or its field is never nulled
		/// and disposed at teardown. The native pointer must outlive this object, because the
		/// sub-view-models below hold addresses inside it.
		/// </summary>
		public unsafe XformDistributeManagerViewModel(IXformDistributeManager* nativeModel) : base(nativeModel)
		{
			// Parameterized commands receive the bound command parameter as a string and route it
			// to the On...Command handlers, which parse it into the matching enum property.
			this.m_SetCreateResultByCommand = new RelayParameterizedCommand(this.OnSetCreateResultByCommand);
			this.RegisterPropertyDestroyer(this.DestroySetCreateResultByCommandProperty);
			// The lambda reads RawNativeModel when the command executes, not when it is built, so
			// every call goes through whatever pointer the base returns at that moment.
			this.m_ReselectGeometryCommand = new ActionCommand(() => this.RawNativeModel->ReselectGeometry());
			this.RegisterPropertyDestroyer(this.DestroyReselectGeometryCommandProperty);
			this.m_SetFitVectorPlacementByCommand = new RelayParameterizedCommand(this.OnSetFitVectorPlacementByCommand);
			this.RegisterPropertyDestroyer(this.DestroySetFitVectorPlacementByCommandProperty);
			this.m_ReselectFitVectorCommand = new ActionCommand(() => this.RawNativeModel->ReselectFitVector());
			this.RegisterPropertyDestroyer(this.DestroyReselectFitVectorCommandProperty);
			this.m_SetDistributeDistanceByCommand = new RelayParameterizedCommand(this.OnSetDistributeDistanceByCommand);
			this.RegisterPropertyDestroyer(this.DestroySetDistributeDistanceByCommandProperty);
			this.m_SetAlignmentByCommand = new RelayParameterizedCommand(this.OnSetAlignmentByCommand);
			this.RegisterPropertyDestroyer(this.DestroySetAlignmentByCommandProperty);
			this.m_SelectPointCommand = new ActionCommand(() => this.RawNativeModel->SelectPoint());
			this.RegisterPropertyDestroyer(this.DestroySelectPointCommandProperty);
			this.m_SetOrientByCommand = new RelayParameterizedCommand(this.OnSetOrientByCommand);
			this.RegisterPropertyDestroyer(this.DestroySetOrientByCommandProperty);
			this.m_ReselectAlignmentGeometryCommand = new ActionCommand(() => this.RawNativeModel->ReselectAlignmentGeometry());
			this.RegisterPropertyDestroyer(this.DestroyReselectAlignmentGeometryCommandProperty);
			this.m_PreviewCommand = new ActionCommand(() => this.RawNativeModel->Preview());
			this.RegisterPropertyDestroyer(this.DestroyPreviewCommandProperty);
			this.m_FitCommand = new ActionCommand(() => this.RawNativeModel->Fit());
			this.RegisterPropertyDestroyer(this.DestroyFitCommandProperty);
			this.m_SelectColorCommand = new ActionCommand(() => this.RawNativeModel->SelectColor());
			this.RegisterPropertyDestroyer(this.DestroySelectColorCommandProperty);
			this.m_SelectLevelCommand = new ActionCommand(() => this.RawNativeModel->SelectLevel());
			this.RegisterPropertyDestroyer(this.DestroySelectLevelCommandProperty);
			this.m_SelectVectorCommand = new ActionCommand(() => this.RawNativeModel->SelectVector());
			this.RegisterPropertyDestroyer(this.DestroySelectVectorCommandProperty);
			this.m_SelectChainCommand = new ActionCommand(() => this.RawNativeModel->SelectChain());
			this.RegisterPropertyDestroyer(this.DestroySelectChainCommandProperty);
			// &nativeModel->DistributeUsing is the address of a member stored inside the native
			// model, not a copy. This wrapper and the fifteen after it therefore depend on the
			// native model staying alive until their destroyers dispose them.
			this.m_DistributeUsing = new EditableDistributionMethodViewModel(&nativeModel->DistributeUsing);
			this.RegisterPropertyDestroyer(this.DestroyDistributeUsingProperty);
			this.m_ChainByUsing = new EditableChainingMethodViewModel(&nativeModel->ChainByUsing);
			this.RegisterPropertyDestroyer(this.DestroyChainByUsingProperty);
			this.m_Margin1 = new EditableDoubleViewModel(&nativeModel->Margin1);
			this.RegisterPropertyDestroyer(this.DestroyMargin1Property);
			this.m_Margin2 = new EditableDoubleViewModel(&nativeModel->Margin2);
			this.RegisterPropertyDestroyer(this.DestroyMargin2Property);
			this.m_AreMarginsLocked = new EditableBoolViewModel(&nativeModel->AreMarginsLocked);
			this.RegisterPropertyDestroyer(this.DestroyAreMarginsLockedProperty);
			this.m_Number = new EditableIntViewModel(&nativeModel->Number);
			this.RegisterPropertyDestroyer(this.DestroyNumberProperty);
			this.m_Spacing = new EditableDoubleViewModel(&nativeModel->Spacing);
			this.RegisterPropertyDestroyer(this.DestroySpacingProperty);
			this.m_MaximumNumber = new EditableIntViewModel(&nativeModel->MaximumNumber);
			this.RegisterPropertyDestroyer(this.DestroyMaximumNumberProperty);
			this.m_VectorOffset = new EditableBoolViewModel(&nativeModel->VectorOffset);
			this.RegisterPropertyDestroyer(this.DestroyVectorOffsetProperty);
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
		/// The native field is an int, and the getter casts it without a range check, so a stored 3
		/// surfaces as (ResultMethod)3 instead of throwing. The setter writes and raises
		/// PropertyChanged on every call, even when the value is unchanged.
		/// </summary>
		public unsafe ResultMethod CreateResultBy
		{
			get => (ResultMethod)this.RawNativeModel->CreateResultBy;
			set
			{
				this.RawNativeModel->CreateResultBy = (int)value;
				this.RaisePropertyChanged("CreateResultBy");
			}
		}

		public unsafe FitVectorPlacement FitVectorPlacementBy
		{
			get => (FitVectorPlacement)this.RawNativeModel->FitVectorPlacementBy;
			set
			{
				this.RawNativeModel->FitVectorPlacementBy = (int)value;
				this.RaisePropertyChanged("FitVectorPlacementBy");
			}
		}

		public unsafe DistributeDistanceMethod DistributeDistanceBy
		{
			get => (DistributeDistanceMethod)this.RawNativeModel->DistributeDistanceBy;
			set
			{
				this.RawNativeModel->DistributeDistanceBy = (int)value;
				this.RaisePropertyChanged("DistributeDistanceBy");
			}
		}

		public unsafe AlignmentMethod AlignmentBy
		{
			get => (AlignmentMethod)this.RawNativeModel->AlignmentBy;
			set
			{
				this.RawNativeModel->AlignmentBy = (int)value;
				this.RaisePropertyChanged("AlignmentBy");
			}
		}

		/// <summary>
		/// Example: assigning AlignGeometry writes 2 to the native OrientBy field and notifies
		/// "OrientBy". The string must match the property name for bindings to refresh.
		/// </summary>
		public unsafe OrientationMethod OrientBy
		{
			get => (OrientationMethod)this.RawNativeModel->OrientBy;
			set
			{
				this.RawNativeModel->OrientBy = (int)value;
				this.RaisePropertyChanged("OrientBy");
			}
		}

		/// <summary>
		/// These getters only return the field, which becomes null once its destroyer has run, so
		/// callers and bindings must tolerate null after teardown.
		/// </summary>
		public EditableDistributionMethodViewModel DistributeUsing => this.m_DistributeUsing;

		public EditableChainingMethodViewModel ChainByUsing => this.m_ChainByUsing;

		public EditableDoubleViewModel Margin1 => this.m_Margin1;

		public EditableDoubleViewModel Margin2 => this.m_Margin2;

		public EditableBoolViewModel AreMarginsLocked => this.m_AreMarginsLocked;

		public EditableIntViewModel Number => this.m_Number;

		public EditableDoubleViewModel Spacing => this.m_Spacing;

		public EditableIntViewModel MaximumNumber => this.m_MaximumNumber;

		public EditableBoolViewModel VectorOffset => this.m_VectorOffset;

		public EditableDoubleViewModel Distance => this.m_Distance;

		public EditableBoolViewModel AutoPreview => this.m_AutoPreview;

		public EditableBoolViewModel UseNewAttributeLevel => this.m_UseNewAttributeLevel;

		public EditableBoolViewModel UseNewAttributeColor => this.m_UseNewAttributeColor;

		public EditableIntViewModel Level => this.m_Level;

		public EditableBoolViewModel SeparateByLevel => this.m_SeparateByLevel;

		public EditableColorViewModel ResultColor => this.m_ResultColor;

		#pragma warning disable 169
		private ICommand m_SetCreateResultByCommand;
		#pragma warning restore 169

		/// <summary>
		/// DisplayName exposes the command under its property name to TypeDescriptor-based
		/// consumers.
		/// </summary>
		[DisplayName("SetCreateResultByCommand")]
		public ICommand SetCreateResultByCommand => m_SetCreateResultByCommand;
		
		/// <summary>
		/// Runs once at teardown and releases one command in a fixed order: capture it, null the
		/// field, notify, then dispose.
		/// </summary>
		private void DestroySetCreateResultByCommandProperty()
		{
			// Left true afterwards; nothing in this class resets it.
			m_InPropertyDestroyer = true;
			ICommand value = m_SetCreateResultByCommand;
			m_SetCreateResultByCommand = null;
			// Announced before disposal, so bound controls let go of the command while it is still
			// usable.
			RaisePropertyChanged("SetCreateResultByCommand");
			// ICommand does not require IDisposable, so only commands that implement it are
			// disposed; the rest are simply dropped.
			if (value is IDisposable)
				((IDisposable)value).Dispose();
			// Keeps this object reachable until here, so it cannot be finalized while the
			// destroyer is still working on its fields.
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private ICommand m_ReselectGeometryCommand;
		#pragma warning restore 169

		[DisplayName("ReselectGeometryCommand")]
		public ICommand ReselectGeometryCommand => m_ReselectGeometryCommand;
		
		private void DestroyReselectGeometryCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_ReselectGeometryCommand;
			m_ReselectGeometryCommand = null;
			RaisePropertyChanged("ReselectGeometryCommand");
			if (value is IDisposable)
				((IDisposable)value).Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private ICommand m_SetFitVectorPlacementByCommand;
		#pragma warning restore 169

		[DisplayName("SetFitVectorPlacementByCommand")]
		public ICommand SetFitVectorPlacementByCommand => m_SetFitVectorPlacementByCommand;
		
		private void DestroySetFitVectorPlacementByCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_SetFitVectorPlacementByCommand;
			m_SetFitVectorPlacementByCommand = null;
			RaisePropertyChanged("SetFitVectorPlacementByCommand");
			if (value is IDisposable)
				((IDisposable)value).Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private ICommand m_ReselectFitVectorCommand;
		#pragma warning restore 169

		[DisplayName("ReselectFitVectorCommand")]
		public ICommand ReselectFitVectorCommand => m_ReselectFitVectorCommand;
		
		private void DestroyReselectFitVectorCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_ReselectFitVectorCommand;
			m_ReselectFitVectorCommand = null;
			RaisePropertyChanged("ReselectFitVectorCommand");
			if (value is IDisposable)
				((IDisposable)value).Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private ICommand m_SetDistributeDistanceByCommand;
		#pragma warning restore 169

		[DisplayName("SetDistributeDistanceByCommand")]
		public ICommand SetDistributeDistanceByCommand => m_SetDistributeDistanceByCommand;
		
		private void DestroySetDistributeDistanceByCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_SetDistributeDistanceByCommand;
			m_SetDistributeDistanceByCommand = null;
			RaisePropertyChanged("SetDistributeDistanceByCommand");
			if (value is IDisposable)
				((IDisposable)value).Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private ICommand m_SetAlignmentByCommand;
		#pragma warning restore 169

		[DisplayName("SetAlignmentByCommand")]
		public ICommand SetAlignmentByCommand => m_SetAlignmentByCommand;
		
		private void DestroySetAlignmentByCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_SetAlignmentByCommand;
			m_SetAlignmentByCommand = null;
			RaisePropertyChanged("SetAlignmentByCommand");
			if (value is IDisposable)
				((IDisposable)value).Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private ICommand m_SelectPointCommand;
		#pragma warning restore 169

		[DisplayName("SelectPointCommand")]
		public ICommand SelectPointCommand => m_SelectPointCommand;
		
		private void DestroySelectPointCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_SelectPointCommand;
			m_SelectPointCommand = null;
			RaisePropertyChanged("SelectPointCommand");
			if (value is IDisposable)
				((IDisposable)value).Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private ICommand m_SetOrientByCommand;
		#pragma warning restore 169

		[DisplayName("SetOrientByCommand")]
		public ICommand SetOrientByCommand => m_SetOrientByCommand;
		
		private void DestroySetOrientByCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_SetOrientByCommand;
			m_SetOrientByCommand = null;
			RaisePropertyChanged("SetOrientByCommand");
			if (value is IDisposable)
				((IDisposable)value).Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private ICommand m_ReselectAlignmentGeometryCommand;
		#pragma warning restore 169

		[DisplayName("ReselectAlignmentGeometryCommand")]
		public ICommand ReselectAlignmentGeometryCommand => m_ReselectAlignmentGeometryCommand;
		
		private void DestroyReselectAlignmentGeometryCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_ReselectAlignmentGeometryCommand;
			m_ReselectAlignmentGeometryCommand = null;
			RaisePropertyChanged("ReselectAlignmentGeometryCommand");
			if (value is IDisposable)
				((IDisposable)value).Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private ICommand m_PreviewCommand;
		#pragma warning restore 169

		[DisplayName("PreviewCommand")]
		public ICommand PreviewCommand => m_PreviewCommand;
		
		private void DestroyPreviewCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_PreviewCommand;
			m_PreviewCommand = null;
			RaisePropertyChanged("PreviewCommand");
			if (value is IDisposable)
				((IDisposable)value).Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private ICommand m_FitCommand;
		#pragma warning restore 169

		[DisplayName("FitCommand")]
		public ICommand FitCommand => m_FitCommand;
		
		private void DestroyFitCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_FitCommand;
			m_FitCommand = null;
			RaisePropertyChanged("FitCommand");
			if (value is IDisposable)
				((IDisposable)value).Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private ICommand m_SelectColorCommand;
		#pragma warning restore 169

		[DisplayName("SelectColorCommand")]
		public ICommand SelectColorCommand => m_SelectColorCommand;
		
		private void DestroySelectColorCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_SelectColorCommand;
			m_SelectColorCommand = null;
			RaisePropertyChanged("SelectColorCommand");
			if (value is IDisposable)
				((IDisposable)value).Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private ICommand m_SelectLevelCommand;
		#pragma warning restore 169

		[DisplayName("SelectLevelCommand")]
		public ICommand SelectLevelCommand => m_SelectLevelCommand;
		
		private void DestroySelectLevelCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_SelectLevelCommand;
			m_SelectLevelCommand = null;
			RaisePropertyChanged("SelectLevelCommand");
			if (value is IDisposable)
				((IDisposable)value).Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private ICommand m_SelectVectorCommand;
		#pragma warning restore 169

		[DisplayName("SelectVectorCommand")]
		public ICommand SelectVectorCommand => m_SelectVectorCommand;
		
		private void DestroySelectVectorCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_SelectVectorCommand;
			m_SelectVectorCommand = null;
			RaisePropertyChanged("SelectVectorCommand");
			if (value is IDisposable)
				((IDisposable)value).Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private ICommand m_SelectChainCommand;
		#pragma warning restore 169

		[DisplayName("SelectChainCommand")]
		public ICommand SelectChainCommand => m_SelectChainCommand;
		
		private void DestroySelectChainCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_SelectChainCommand;
			m_SelectChainCommand = null;
			RaisePropertyChanged("SelectChainCommand");
			if (value is IDisposable)
				((IDisposable)value).Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableDistributionMethodViewModel m_DistributeUsing;
		#pragma warning restore 169
		
		/// <summary>
		/// Sub-view-model destroyers keep the same order as the command ones but call Dispose
		/// directly, since each nested editor type has one. A repeat run would find the field null
		/// and dispose nothing.
		/// </summary>
		private void DestroyDistributeUsingProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDistributionMethodViewModel value = m_DistributeUsing;
			m_DistributeUsing = null;
			RaisePropertyChanged("DistributeUsing");
			if (value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableChainingMethodViewModel m_ChainByUsing;
		#pragma warning restore 169
		
		private void DestroyChainByUsingProperty()
		{
			m_InPropertyDestroyer = true;
			EditableChainingMethodViewModel value = m_ChainByUsing;
			m_ChainByUsing = null;
			RaisePropertyChanged("ChainByUsing");
			if (value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableDoubleViewModel m_Margin1;
		#pragma warning restore 169
		
		private void DestroyMargin1Property()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel value = m_Margin1;
			m_Margin1 = null;
			RaisePropertyChanged("Margin1");
			// The (object) cast forces a plain reference null check that bypasses any overloaded
			// != on the editable types; the two destroyers above use plain != instead.
			if ((object)value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableDoubleViewModel m_Margin2;
		#pragma warning restore 169
		
		private void DestroyMargin2Property()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel value = m_Margin2;
			m_Margin2 = null;
			RaisePropertyChanged("Margin2");
			if ((object)value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableBoolViewModel m_AreMarginsLocked;
		#pragma warning restore 169
		
		private void DestroyAreMarginsLockedProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel value = m_AreMarginsLocked;
			m_AreMarginsLocked = null;
			RaisePropertyChanged("AreMarginsLocked");
			if ((object)value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableIntViewModel m_Number;
		#pragma warning restore 169
		
		private void DestroyNumberProperty()
		{
			m_InPropertyDestroyer = true;
			EditableIntViewModel value = m_Number;
			m_Number = null;
			RaisePropertyChanged("Number");
			if ((object)value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableDoubleViewModel m_Spacing;
		#pragma warning restore 169
		
		private void DestroySpacingProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel value = m_Spacing;
			m_Spacing = null;
			RaisePropertyChanged("Spacing");
			if ((object)value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableIntViewModel m_MaximumNumber;
		#pragma warning restore 169
		
		private void DestroyMaximumNumberProperty()
		{
			m_InPropertyDestroyer = true;
			EditableIntViewModel value = m_MaximumNumber;
			m_MaximumNumber = null;
			RaisePropertyChanged("MaximumNumber");
			if ((object)value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableBoolViewModel m_VectorOffset;
		#pragma warning restore 169
		
		private void DestroyVectorOffsetProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel value = m_VectorOffset;
			m_VectorOffset = null;
			RaisePropertyChanged("VectorOffset");
			if ((object)value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableDoubleViewModel m_Distance;
		#pragma warning restore 169
		
		private void DestroyDistanceProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel value = m_Distance;
			m_Distance = null;
			RaisePropertyChanged("Distance");
			if ((object)value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableBoolViewModel m_AutoPreview;
		#pragma warning restore 169
		
		private void DestroyAutoPreviewProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel value = m_AutoPreview;
			m_AutoPreview = null;
			RaisePropertyChanged("AutoPreview");
			if ((object)value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableBoolViewModel m_UseNewAttributeLevel;
		#pragma warning restore 169
		
		private void DestroyUseNewAttributeLevelProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel value = m_UseNewAttributeLevel;
			m_UseNewAttributeLevel = null;
			RaisePropertyChanged("UseNewAttributeLevel");
			if ((object)value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableBoolViewModel m_UseNewAttributeColor;
		#pragma warning restore 169
		
		private void DestroyUseNewAttributeColorProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel value = m_UseNewAttributeColor;
			m_UseNewAttributeColor = null;
			RaisePropertyChanged("UseNewAttributeColor");
			if ((object)value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableIntViewModel m_Level;
		#pragma warning restore 169
		
		private void DestroyLevelProperty()
		{
			m_InPropertyDestroyer = true;
			EditableIntViewModel value = m_Level;
			m_Level = null;
			RaisePropertyChanged("Level");
			if ((object)value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableBoolViewModel m_SeparateByLevel;
		#pragma warning restore 169
		
		private void DestroySeparateByLevelProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel value = m_SeparateByLevel;
			m_SeparateByLevel = null;
			RaisePropertyChanged("SeparateByLevel");
			if ((object)value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		#pragma warning disable 169
		private EditableColorViewModel m_ResultColor;
		#pragma warning restore 169
		
		private void DestroyResultColorProperty()
		{
			m_InPropertyDestroyer = true;
			EditableColorViewModel value = m_ResultColor;
			m_ResultColor = null;
			RaisePropertyChanged("ResultColor");
			if ((object)value != null)
				value.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Managed-only UI state: it is not stored in the native model and has no registered
		/// destroyer.
		/// </summary>
		private bool m_MarginsSettingsAdvancedExpanderIsExpanded;

		public bool MarginsSettingsAdvancedExpanderIsExpanded
		{
			// MarshalAs U1 marshals the bool as a single byte when it crosses to native code.
			[return: MarshalAs(UnmanagedType.U1)]
			get => m_MarginsSettingsAdvancedExpanderIsExpanded;
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Notifies only on an actual change, unlike the enum properties, which notify on
				// every set.
				if (m_MarginsSettingsAdvancedExpanderIsExpanded != value)
				{
					m_MarginsSettingsAdvancedExpanderIsExpanded = value;
					RaisePropertyChanged("MarginsSettingsAdvancedExpanderIsExpanded");
				}
			}
		}

		private bool m_VectorSettingsAdvancedExpanderIsExpanded;

		public bool VectorSettingsAdvancedExpanderIsExpanded
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get => m_VectorSettingsAdvancedExpanderIsExpanded;
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_VectorSettingsAdvancedExpanderIsExpanded != value)
				{
					m_VectorSettingsAdvancedExpanderIsExpanded = value;
					RaisePropertyChanged("VectorSettingsAdvancedExpanderIsExpanded");
				}
			}
		}

		/// <summary>
		/// Enum.Parse accepts a member name, matched case-sensitively, or a numeric string. A null
		/// parameter throws ArgumentNullException and an unknown name throws ArgumentException,
		/// both before the property is touched.
		/// </summary>
		private void OnSetCreateResultByCommand(string value)
		{
			// Example: "Move" and "1" both yield ResultMethod.Move and write 1 natively, while "7"
			// yields an unnamed (ResultMethod)7 and writes 7.
			CreateResultBy = (ResultMethod)Enum.Parse(typeof(ResultMethod), value);
			// Holds this object reachable until the setter and its PropertyChanged notification
			// have returned.
			GC.KeepAlive(this);
		}

		private void OnSetFitVectorPlacementByCommand(string value)
		{
			FitVectorPlacementBy = (FitVectorPlacement)Enum.Parse(typeof(FitVectorPlacement), value);
			GC.KeepAlive(this);
		}

		private void OnSetDistributeDistanceByCommand(string value)
		{
			DistributeDistanceBy = (DistributeDistanceMethod)Enum.Parse(typeof(DistributeDistanceMethod), value);
			GC.KeepAlive(this);
		}

		private void OnSetAlignmentByCommand(string value)
		{
			AlignmentBy = (AlignmentMethod)Enum.Parse(typeof(AlignmentMethod), value);
			GC.KeepAlive(this);
		}

		private void OnSetOrientByCommand(string value)
		{
			OrientBy = (OrientationMethod)Enum.Parse(typeof(OrientationMethod), value);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Mirrors the nested editors: the flag is set once, base.Dispose(true) is always reached
		/// through finally, and the base alone handles the finalizer path.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
						m_IsDisposed = true;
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
	} // class XformDistributeManagerViewModel
} // namespace DrabeVex.ViewModels
