/*
 * Exposes a native facet-selection object to WPF bindings. Five editable sub-view-models wrap
 * fields inside that native object, and six commands forward to native calls. A color-reference
 * collection drives a three-state mask toggle. The constructor builds every member and registers,
 * right after each one, a destroyer that clears the field, raises PropertyChanged and disposes the
 * old object. Two nested enums hold the managed brush-type and boundary-method values; two nested
 * view models build on the ManagedUI.Interop bases, which convert native values to those enums.
 * Dispose marks this instance disposed and always defers to the base class in a finally block.
 */
namespace DrabeVex.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Markup;
    using QuameFen.MVVM;
    using Microsoft.Win32;

    using ManagedUI.Interop;

    using UserControls;
    using _MCADMarkedClasses;
    public class FacetSelectionViewModel: NativeModelViewModel6
    {
        #region IsDisposedGeneration
        /// <summary>
        /// Set on the first Dispose(true). Repeated Dispose(true) calls still reach
        /// base.Dispose(true) every time.
        /// </summary>
        private bool m_IsDisposed;
        
        private void cppObject_IsDisposedGeneration()
        {
            if((m_IsDisposed != true))
            {
                m_IsDisposed = true;
            }
        }
        #endregion // IsDisposedGeneration
        
        #region LocalFieldGeneration
        private void cppObject_LocalFieldGeneration()
        {
        }
        #endregion // LocalFieldGeneration
        
        #region DefaultInitializerExists
        #endregion // DefaultInitializerExists
        #region BrushTypeAsGeneration
        /// <summary>
        /// Wraps the address of the BrushTypeAs field inside the native object, so it is usable
        /// only while that native object lives. This class owns it, and DestroyBrushTypeAsProperty
        /// disposes it.
        /// </summary>
        private EditableBrushTypeViewModel m_BrushTypeAs;
        
        /// <summary>
        /// Registered as a destroyer by the constructor. The field is nulled and PropertyChanged is
        /// raised before the old object is disposed. A binding that re-reads BrushTypeAs on the
        /// notice therefore gets null rather than an object about to be disposed. If the field is
        /// already null, the Dispose call is skipped.
        /// </summary>
        private void DestroyBrushTypeAsProperty()
        {
            // Set by every destroyer in this class and not cleared here.
            m_InPropertyDestroyer = true;
            EditableBrushTypeViewModel _oldValue = m_BrushTypeAs;
            m_BrushTypeAs = null;
            RaisePropertyChanged("BrushTypeAs");
            if((_oldValue != null))
            {
                _oldValue.Dispose();
            }
            // Keeps this instance reachable until the teardown above has finished.
            GC.KeepAlive(this);
        }
        #endregion // BrushTypeAsGeneration
        #region BrushBoundaryMethodAsGeneration
        /// <summary>
        /// Wraps the address of the BrushBoundaryMethodAs field of the native object and is owned
        /// by this class.
        /// </summary>
        private EditableBrushBoundaryMethodViewModel m_BrushBoundaryMethodAs;
        
        /// <summary>
        /// Same clear, notify, then dispose order as DestroyBrushTypeAsProperty.
        /// </summary>
        private void DestroyBrushBoundaryMethodAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBrushBoundaryMethodViewModel _oldValue = m_BrushBoundaryMethodAs;
            m_BrushBoundaryMethodAs = null;
            RaisePropertyChanged("BrushBoundaryMethodAs");
            if((_oldValue != null))
            {
                _oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion // BrushBoundaryMethodAsGeneration
        #region DisplayBrushBoundaryGeneration
        /// <summary>
        /// This field and m_WrapBrushBoundaryAroundMesh share EditableBoolViewModel but point at
        /// different fields of the native object.
        /// </summary>
        private EditableBoolViewModel m_DisplayBrushBoundary;
        
        /// <summary>
        /// Clears the field, notifies, then disposes the old object; a null field only raises the
        /// notice.
        /// </summary>
        private void DestroyDisplayBrushBoundaryProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel _oldValue = m_DisplayBrushBoundary;
            m_DisplayBrushBoundary = null;
            RaisePropertyChanged("DisplayBrushBoundary");
            if((_oldValue != null))
            {
                _oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion // DisplayBrushBoundaryGeneration
        #region WrapBrushBoundaryAroundMeshGeneration
        private EditableBoolViewModel m_WrapBrushBoundaryAroundMesh;
        
        /// <summary>
        /// Same teardown order as the other destroyers, for the wrap option.
        /// </summary>
        private void DestroyWrapBrushBoundaryAroundMeshProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel _oldValue = m_WrapBrushBoundaryAroundMesh;
            m_WrapBrushBoundaryAroundMesh = null;
            RaisePropertyChanged("WrapBrushBoundaryAroundMesh");
            if((_oldValue != null))
            {
                _oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion // WrapBrushBoundaryAroundMeshGeneration
        #region BrushRadiusGeneration
        /// <summary>
        /// Wraps the address of the native BrushRadius field.
        /// </summary>
        private EditableDoubleViewModel m_BrushRadius;
        
        /// <summary>
        /// Clears, notifies, then disposes the radius view model.
        /// </summary>
        private void DestroyBrushRadiusProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel _oldValue = m_BrushRadius;
            m_BrushRadius = null;
            RaisePropertyChanged("BrushRadius");
            if((_oldValue != null))
            {
                _oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion // BrushRadiusGeneration
        #region ColorReferencesGeneration
        /// <summary>
        /// Created empty in the constructor. The ToggleColorMasks getter and setter walk it on
        /// every access.
        /// </summary>
        private MCCoreBase.ViewModels.Color.ColorReferenceViewModelCollection m_ColorReferences;
        
        /// <summary>
        /// Read-only. It returns null once DestroyColorReferencesProperty has run.
        /// </summary>
        public MCCoreBase.ViewModels.Color.ColorReferenceViewModelCollection ColorReferences
        {
            get
            {
                return m_ColorReferences;
            }
        }
        
        /// <summary>
        /// Disposing the collection happens after the PropertyChanged notice, as in the other
        /// destroyers.
        /// </summary>
        private void DestroyColorReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            MCCoreBase.ViewModels.Color.ColorReferenceViewModelCollection _oldValue = m_ColorReferences;
            m_ColorReferences = null;
            RaisePropertyChanged("ColorReferences");
            if((_oldValue != null))
            {
                _oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion // ColorReferencesGeneration
        #region ToggleColorMasksProperty
        /// <summary>
        /// Overwritten by every read of ToggleColorMasks. It holds the last computed aggregate
        /// rather than an independent setting.
        /// </summary>
        private System.Nullable<Boolean> m_ToggleColorMasks;
        
        public System.Nullable<Boolean> ToggleColorMasks
        {
            get
            {
                System.Nullable<Boolean> _returnValue;
                // The result starts as null, which means mixed; it is kept when some but not all
                // references are checked.
                _returnValue = default(System.Nullable<Boolean>);
            
                m_ToggleColorMasks = _returnValue;
                // _all starts true and _any starts false, so an empty collection leaves _any false
                // and the getter returns false.
                bool _all = true;
                bool _any = false;
                foreach(MCCoreBase.ViewModels.Color.ColorReferenceViewModel colorReferenceViewModelVar in ColorReferences)
                {
                    _any |= colorReferenceViewModelVar.IsChecked;
                    _all &= colorReferenceViewModelVar.IsChecked;
                }
            
                // With three references checked as true, false, true, _any is true and _all is
                // false, so the result stays null. All three true gives true; none checked gives
                // false.
                if(_any == false)
                {
                    m_ToggleColorMasks = false;
                }
                else if(_all == true)
                {
                    m_ToggleColorMasks = true;
                }
                GC.KeepAlive(this);
                return m_ToggleColorMasks;
            }
            set
            {
                // The assigned value is not read; the new state comes from the current aggregate.
                // A current true makes newValue true, which unchecks every reference. False or
                // null (none or only some checked) makes newValue false, which checks them all.
                // Any assignment therefore flips between all-checked and none-checked.
                bool newValue = (ToggleColorMasks != null) ? ToggleColorMasks.Value : false;
                foreach(MCCoreBase.ViewModels.Color.ColorReferenceViewModel colorReferenceViewModelVar in ColorReferences)
                {
                    colorReferenceViewModelVar.IsChecked = (newValue == false);
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // ToggleColorMasksProperty
        #region DeleteColorMaskGeneration
        #endregion // DeleteColorMaskGeneration
        #region ResetSelectionCommandProperty
        /// <summary>
        /// Holds an ActionCommand that calls ResetSelection on the native model each time it runs.
        /// </summary>
        private ICommand m_ResetSelectionCommand;
        [DisplayName("ResetSelectionCommand")]
        public ICommand ResetSelectionCommand
        {
            get
            {
                return m_ResetSelectionCommand;
            }
        }
        /// <summary>
        /// ICommand need not be IDisposable. The old command is disposed only when the as-cast
        /// succeeds; otherwise it is dropped after the notice.
        /// </summary>
        private void DestroyResetSelectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_ResetSelectionCommand;
            m_ResetSelectionCommand = null;
            RaisePropertyChanged("ResetSelectionCommand");
            IDisposable oldDisposable = old as IDisposable;
            if(oldDisposable != null)
            {
                oldDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion // ResetSelectionCommandProperty
        #region MaskCommandProperty
        /// <summary>
        /// Holds an ActionCommand forwarding to the native Mask call.
        /// </summary>
        private ICommand m_MaskCommand;
        [DisplayName("MaskCommand")]
        public ICommand MaskCommand
        {
            get
            {
                return m_MaskCommand;
            }
        }
        /// <summary>
        /// Same clear, notify, conditional-dispose order as the other command destroyers.
        /// </summary>
        private void DestroyMaskCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_MaskCommand;
            m_MaskCommand = null;
            RaisePropertyChanged("MaskCommand");
            IDisposable oldDisposable = old as IDisposable;
            if(oldDisposable != null)
            {
                oldDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion // MaskCommandProperty
        #region UnmaskCommandProperty
        /// <summary>
        /// Holds an ActionCommand forwarding to the native Unmask call.
        /// </summary>
        private ICommand m_UnmaskCommand;
        [DisplayName("UnmaskCommand")]
        public ICommand UnmaskCommand
        {
            get
            {
                return m_UnmaskCommand;
            }
        }
        private void DestroyUnmaskCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_UnmaskCommand;
            m_UnmaskCommand = null;
            RaisePropertyChanged("UnmaskCommand");
            IDisposable oldDisposable = old as IDisposable;
            if(oldDisposable != null)
            {
                oldDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion // UnmaskCommandProperty
        #region UnselectMaskedColorsCommandProperty
        /// <summary>
        /// Forwards to the native UnselectMaskedColors call.
        /// </summary>
        private ICommand m_UnselectMaskedColorsCommand;
        [DisplayName("UnselectMaskedColorsCommand")]
        public ICommand UnselectMaskedColorsCommand
        {
            get
            {
                return m_UnselectMaskedColorsCommand;
            }
        }
        private void DestroyUnselectMaskedColorsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_UnselectMaskedColorsCommand;
            m_UnselectMaskedColorsCommand = null;
            RaisePropertyChanged("UnselectMaskedColorsCommand");
            IDisposable oldDisposable = old as IDisposable;
            if(oldDisposable != null)
            {
                oldDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion // UnselectMaskedColorsCommandProperty
        #region SelectMaskedColorsCommandProperty
        /// <summary>
        /// Forwards to the native SelectMaskedColors call.
        /// </summary>
        private ICommand m_SelectMaskedColorsCommand;
        [DisplayName("SelectMaskedColorsCommand")]
        public ICommand SelectMaskedColorsCommand
        {
            get
            {
                return m_SelectMaskedColorsCommand;
            }
        }
        private void DestroySelectMaskedColorsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_SelectMaskedColorsCommand;
            m_SelectMaskedColorsCommand = null;
            RaisePropertyChanged("SelectMaskedColorsCommand");
            IDisposable oldDisposable = old as IDisposable;
            if(oldDisposable != null)
            {
                oldDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion // SelectMaskedColorsCommandProperty
        #region SampleFacetColorCommandProperty
        /// <summary>
        /// Forwards to the native SampleFacetColor call.
        /// </summary>
        private ICommand m_SampleFacetColorCommand;
        [DisplayName("SampleFacetColorCommand")]
        public ICommand SampleFacetColorCommand
        {
            get
            {
                return m_SampleFacetColorCommand;
            }
        }
        private void DestroySampleFacetColorCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_SampleFacetColorCommand;
            m_SampleFacetColorCommand = null;
            RaisePropertyChanged("SampleFacetColorCommand");
            IDisposable oldDisposable = old as IDisposable;
            if(oldDisposable != null)
            {
                oldDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion // SampleFacetColorCommandProperty
        /// <summary>
        /// nativeModel must stay valid for as long as this view model lives. The sub-view-models
        /// keep addresses of its fields, and each command dereferences RawNativeModel when run.
        /// Each member is assigned immediately before its destroyer is registered, so the two stay
        /// paired.
        /// </summary>
        public unsafe FacetSelectionViewModel(IFacetSelection* nativeModel) : base(nativeModel)
        {
            // &nativeModel->BrushTypeAs is an address inside the native object, not a copy of the
            // field's value.
            m_BrushTypeAs = new EditableBrushTypeViewModel(&nativeModel->BrushTypeAs);
            RegisterPropertyDestroyer(DestroyBrushTypeAsProperty);
            m_BrushBoundaryMethodAs = new EditableBrushBoundaryMethodViewModel(&nativeModel->BrushBoundaryMethodAs);
            RegisterPropertyDestroyer(DestroyBrushBoundaryMethodAsProperty);
            m_DisplayBrushBoundary = new EditableBoolViewModel(&nativeModel->DisplayBrushBoundary);
            RegisterPropertyDestroyer(DestroyDisplayBrushBoundaryProperty);
            m_WrapBrushBoundaryAroundMesh = new EditableBoolViewModel(&nativeModel->WrapBrushBoundaryAroundMesh);
            RegisterPropertyDestroyer(DestroyWrapBrushBoundaryAroundMeshProperty);
            m_BrushRadius = new EditableDoubleViewModel(&nativeModel->BrushRadius);
            RegisterPropertyDestroyer(DestroyBrushRadiusProperty);
            // The collection starts empty; until references are added, ToggleColorMasks reads
            // false.
            m_ColorReferences = new MCCoreBase.ViewModels.Color.ColorReferenceViewModelCollection();
            RegisterPropertyDestroyer(DestroyColorReferencesProperty);
            // Each lambda reads RawNativeModel when the command executes, not when it is built.
            m_ResetSelectionCommand = new ActionCommand(() => RawNativeModel->ResetSelection());
            RegisterPropertyDestroyer(DestroyResetSelectionCommandProperty);
            m_MaskCommand = new ActionCommand(() => RawNativeModel->Mask());
            RegisterPropertyDestroyer(DestroyMaskCommandProperty);
            m_UnmaskCommand = new ActionCommand(() => RawNativeModel->Unmask());
            RegisterPropertyDestroyer(DestroyUnmaskCommandProperty);
            m_UnselectMaskedColorsCommand = new ActionCommand(() => RawNativeModel->UnselectMaskedColors());
            RegisterPropertyDestroyer(DestroyUnselectMaskedColorsCommandProperty);
            m_SelectMaskedColorsCommand = new ActionCommand(() => RawNativeModel->SelectMaskedColors());
            RegisterPropertyDestroyer(DestroySelectMaskedColorsCommandProperty);
            m_SampleFacetColorCommand = new ActionCommand(() => RawNativeModel->SampleFacetColor());
            RegisterPropertyDestroyer(DestroySampleFacetColorCommandProperty);
        }

        /// <summary>
        /// Returns null after DestroyBrushTypeAsProperty has run; the same holds for the four
        /// properties below.
        /// </summary>
        public EditableBrushTypeViewModel BrushTypeAs
        {
            get
            {
                return m_BrushTypeAs;
            }
        }

        public EditableBrushBoundaryMethodViewModel BrushBoundaryMethodAs
        {
            get
            {
                return m_BrushBoundaryMethodAs;
            }
        }

        public EditableBoolViewModel DisplayBrushBoundary
        {
            get
            {
                return m_DisplayBrushBoundary;
            }
        }

        public EditableBoolViewModel WrapBrushBoundaryAroundMesh
        {
            get
            {
                return m_WrapBrushBoundaryAroundMesh;
            }
        }

        public EditableDoubleViewModel BrushRadius
        {
            get
            {
                return m_BrushRadius;
            }
        }

        #region OnSampleFacetColorGeneration
        #endregion // OnSampleFacetColorGeneration
        #region OnSampleFacetColorCommand_CanExecuteGeneration
        #endregion // OnSampleFacetColorCommand_CanExecuteGeneration
        #region Dispose
        /// <summary>
        /// With disposing true, this sets the class's flag once and then, in finally, calls
        /// base.Dispose(true), so base teardown runs even if the flag step throws. With false, it
        /// only forwards to base.Dispose(false).
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if(disposing)
            {
                try
                {
                    if(!m_IsDisposed)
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
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion // Dispose

        /// <summary>
        /// The enum is int-backed: Brush is 0 and Single is 1 by declaration order.
        /// EditableBrushTypeBase casts native values straight to this type, so reordering the
        /// members changes the mapping. Its AssignValueCommand accepts these names through
        /// Enum.Parse.
        /// </summary>
        public enum BrushType: int
        {
            Brush,
            Single,
        }

        /// <summary>
        /// The enum is int-backed: Inside is 0 and Intersect is 1. EditableBrushBoundaryMethodBase
        /// casts native values to it by number and parses these names.
        /// </summary>
        public enum BrushBoundaryMethod: int
        {
            Inside,
            Intersect,
        }

        /// <summary>
        /// Adds only its own disposed flag to EditableBrushTypeBase. The pointer it receives
        /// addresses the BrushTypeAs field of the parent's native object.
        /// </summary>
        public class EditableBrushTypeViewModel: ManagedUI.Interop.EditableBrushTypeBase
        {
            #region IsDisposedGeneration
            private bool m_IsDisposed;

            public unsafe EditableBrushTypeViewModel(IFacetSelection.IEditableBrushType* nativeModel) : base(nativeModel)
            {
            }
            
            private void cppObject_IsDisposedGeneration()
            {
                if((m_IsDisposed != true))
                {
                    m_IsDisposed = true;
                }
            }
            #endregion // IsDisposedGeneration
            
            #region LocalFieldGeneration
            private void cppObject_LocalFieldGeneration()
            {
            }
            #endregion // LocalFieldGeneration
            #region Dispose
            /// <summary>
            /// Marks this level disposed, then always forwards to EditableBrushTypeBase in finally.
            /// </summary>
            [HandleProcessCorruptedStateExceptions()]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if(disposing)
                {
                    try
                    {
                        if(!m_IsDisposed)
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
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(false);
                    }
                }
            }
            #endregion // Dispose
        }

        /// <summary>
        /// Adds only a disposed flag to EditableBrushBoundaryMethodBase. Its pointer addresses the
        /// BrushBoundaryMethodAs field of the parent's native object.
        /// </summary>
        public class EditableBrushBoundaryMethodViewModel: ManagedUI.Interop.EditableBrushBoundaryMethodBase
        {
            #region IsDisposedGeneration
            private bool m_IsDisposed;

            public unsafe EditableBrushBoundaryMethodViewModel(IFacetSelection.IEditableBrushBoundaryMethod* nativeModel) : base(nativeModel)
            {
            }
            
            private void cppObject_IsDisposedGeneration()
            {
                if((m_IsDisposed != true))
                {
                    m_IsDisposed = true;
                }
            }
            #endregion // IsDisposedGeneration
            
            #region LocalFieldGeneration
            private void cppObject_LocalFieldGeneration()
            {
            }
            #endregion // LocalFieldGeneration
            #region Dispose
            /// <summary>
            /// Sets the flag, then forwards to the base in finally, so base teardown is not
            /// skipped.
            /// </summary>
            [HandleProcessCorruptedStateExceptions()]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if(disposing)
                {
                    try
                    {
                        if(!m_IsDisposed)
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
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(false);
                    }
                }
            }
            #endregion // Dispose
        }
    }
}
