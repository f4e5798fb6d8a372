/*
 * Holds the state of a mesh-trim dialog: a selection method, two boolean options, a plane name, a
 * collection of mesh entity references, and thirteen commands. The commands cover editing the
 * target list, choosing how the plane is defined, and tracking focus on the name box and the list.
 * Each value has a destroyer that sets the base flag, clears the field, raises PropertyChanged
 * under the value's name and then disposes the old object. Dispose, in both this class and its
 * nested value type, forwards to the base class on both the disposing and finalizing paths.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;

namespace DrabeVex.ViewModels
{
    /// <summary>
    /// Derives from DialogCommandsViewModel, whose Dispose receives every call made by this class's
    /// Dispose override.
    /// </summary>
    public class MeshTrimToPlaneManagerViewModel : DialogCommandsViewModel
    {
        private bool m_IsDisposed = false;

        /// <summary>
        /// Ways the plane can be chosen. The members take default numbering (Line = 0, Entities =
        /// 1, DynamicPlane = 2, NamedPlane = 3), so inserting or reordering members changes the
        /// number each existing name maps to.
        /// </summary>
        public enum SelectMethod
        {
            Line,
            Entities,
            DynamicPlane,
            NamedPlane
        }

        /// <summary>
        /// Nested value view model derived from SelectMethodValueViewModel that adds only its own
        /// disposed flag.
        /// </summary>
        public class EditableSelectMethodViewModel : SelectMethodValueViewModel
        {
            private bool m_IsDisposed = false;

            private void ReleaseManaged()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }

            private void ReleaseUnmanaged()
            {
            }

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                // Both branches end in base.Dispose inside a finally, so the base is reached even
                // if the flag update throws. Only the disposing branch touches the flag.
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
        }

        /// <summary>
        /// Held as the nested editable type. DestroySelectMethodAsProperty clears it, raises the
        /// change under the name SelectMethodAs and disposes it.
        /// </summary>
        private EditableSelectMethodViewModel m_SelectMethodAs;
        
        /// <summary>
        /// Boolean option value, torn down by DestroyCreateCapProperty. m_SplitMesh below follows
        /// the same pattern through DestroySplitMeshProperty.
        /// </summary>
        private EditableBoolViewModel m_CreateCap;
        
        private EditableBoolViewModel m_SplitMesh;
        
        /// <summary>
        /// String value torn down by DestroyPlaneNameProperty under the change name PlaneName.
        /// </summary>
        private EditableStringViewModel m_PlaneName;
        
        /// <summary>
        /// The collection itself is disposed by its destroyer, not just detached.
        /// </summary>
        private EntityReferenceViewModelCollection m_MeshEntityReferences;
        
        /// <summary>
        /// Each command field has a getter-only property and a destroyer. The destroyer disposes
        /// the command only when the instance also implements IDisposable.
        /// </summary>
        private ICommand m_RemoveTargetMeshCommand;
        
        private ICommand m_ReverseTargetMeshCommand;
        
        private ICommand m_ReverseAllCommand;
        
        private ICommand m_AddSelectionCommand;
        
        private ICommand m_ReselectAllCommand;
        
        private ICommand m_PlaneByLineCommand;
        
        private ICommand m_PlaneByEntitiesCommand;
        
        private ICommand m_NamedPlaneCommand;
        
        private ICommand m_DynamicPlaneCommand;
        
        private ICommand m_PlaneNameGotFocusCommand;
        
        private ICommand m_PlaneNameLostFocusCommand;
        
        private ICommand m_ListGotFocusCommand;
        
        private ICommand m_ListLostFocusCommand;
        
        private void ReleaseManaged()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void ReleaseUnmanaged()
        {
        }
        
        /// <summary>
        /// The value destroyers test only for null, because their field types are disposable. The
        /// command destroyers further down need a run-time IDisposable test instead.
        /// </summary>
        private void DestroySelectMethodAsProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_SelectMethodAs;
            // Clearing before RaisePropertyChanged means a listener that re-reads SelectMethodAs
            // during the event sees null, not an object that is about to be disposed.
            m_SelectMethodAs = null;
            RaisePropertyChanged("SelectMethodAs");
            if (pOld != null)
            {
                // Dispose runs after the notification, so bindings have already been told the
                // value is gone before it is torn down.
                pOld.Dispose();
            }
            // Keeps this instance reachable until teardown of the old value has finished.
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Same flag, snapshot, clear, notify, dispose sequence, for CreateCap.
        /// </summary>
        private void DestroyCreateCapProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_CreateCap;
            m_CreateCap = null;
            RaisePropertyChanged("CreateCap");
            if (pOld != null)
            {
                pOld.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Same sequence, for SplitMesh.
        /// </summary>
        private void DestroySplitMeshProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_SplitMesh;
            m_SplitMesh = null;
            RaisePropertyChanged("SplitMesh");
            if (pOld != null)
            {
                pOld.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Same sequence, for PlaneName.
        /// </summary>
        private void DestroyPlaneNameProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_PlaneName;
            m_PlaneName = null;
            RaisePropertyChanged("PlaneName");
            if (pOld != null)
            {
                pOld.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Returns null once DestroyMeshEntityReferencesProperty has run, so binding code must
        /// handle a missing collection.
        /// </summary>
        public EntityReferenceViewModelCollection MeshEntityReferences
        {
            get
            {
                return m_MeshEntityReferences;
            }
        }

        private void DestroyMeshEntityReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_MeshEntityReferences;
            m_MeshEntityReferences = null;
            RaisePropertyChanged("MeshEntityReferences");
            if (pOld != null)
            {
                pOld.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// DisplayName sets the label seen by property grids and other TypeDescriptor consumers.
        /// Unlike the commands in CommandDialogViewModel, these carry no Browsable(false), so they
        /// stay visible there.
        /// </summary>
        [DisplayName("RemoveTargetMeshCommand")]
        public ICommand RemoveTargetMeshCommand
        {
            get
            {
                return m_RemoveTargetMeshCommand;
            }
        }
        
        /// <summary>
        /// The field type is ICommand, which is not disposable, so the old value is tested at run
        /// time. A null field or a plain ICommand fails the is test and is only dropped.
        /// </summary>
        private void DestroyRemoveTargetMeshCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_RemoveTargetMeshCommand;
            m_RemoveTargetMeshCommand = null;
            RaisePropertyChanged("RemoveTargetMeshCommand");
            if (pOld is IDisposable)
            {
                var pDisposable = (IDisposable)pOld;
                pDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayName("ReverseTargetMeshCommand")]
        public ICommand ReverseTargetMeshCommand
        {
            get
            {
                return m_ReverseTargetMeshCommand;
            }
        }
        
        /// <summary>
        /// Same clear, notify, conditional-dispose order, for ReverseTargetMeshCommand.
        /// </summary>
        private void DestroyReverseTargetMeshCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_ReverseTargetMeshCommand;
            m_ReverseTargetMeshCommand = null;
            RaisePropertyChanged("ReverseTargetMeshCommand");
            if (pOld is IDisposable)
            {
                var pDisposable = (IDisposable)pOld;
                pDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayName("ReverseAllCommand")]
        public ICommand ReverseAllCommand
        {
            get
            {
                return m_ReverseAllCommand;
            }
        }
        
        /// <summary>
        /// Same order, for ReverseAllCommand.
        /// </summary>
        private void DestroyReverseAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_ReverseAllCommand;
            m_ReverseAllCommand = null;
            RaisePropertyChanged("ReverseAllCommand");
            if (pOld is IDisposable)
            {
                var pDisposable = (IDisposable)pOld;
                pDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayName("AddSelectionCommand")]
        public ICommand AddSelectionCommand
        {
            get
            {
                return m_AddSelectionCommand;
            }
        }
        
        /// <summary>
        /// Same order, for AddSelectionCommand.
        /// </summary>
        private void DestroyAddSelectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_AddSelectionCommand;
            m_AddSelectionCommand = null;
            RaisePropertyChanged("AddSelectionCommand");
            if (pOld is IDisposable)
            {
                var pDisposable = (IDisposable)pOld;
                pDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayName("ReselectAllCommand")]
        public ICommand ReselectAllCommand
        {
            get
            {
                return m_ReselectAllCommand;
            }
        }
        
        /// <summary>
        /// Same order, for ReselectAllCommand.
        /// </summary>
        private void DestroyReselectAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_ReselectAllCommand;
            m_ReselectAllCommand = null;
            RaisePropertyChanged("ReselectAllCommand");
            if (pOld is IDisposable)
            {
                var pDisposable = (IDisposable)pOld;
                pDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayName("PlaneByLineCommand")]
        public ICommand PlaneByLineCommand
        {
            get
            {
                return m_PlaneByLineCommand;
            }
        }
        
        /// <summary>
        /// Same order, for PlaneByLineCommand.
        /// </summary>
        private void DestroyPlaneByLineCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_PlaneByLineCommand;
            m_PlaneByLineCommand = null;
            RaisePropertyChanged("PlaneByLineCommand");
            if (pOld is IDisposable)
            {
                var pDisposable = (IDisposable)pOld;
                pDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayName("PlaneByEntitiesCommand")]
        public ICommand PlaneByEntitiesCommand
        {
            get
            {
                return m_PlaneByEntitiesCommand;
            }
        }
        
        /// <summary>
        /// Same order, for PlaneByEntitiesCommand.
        /// </summary>
        private void DestroyPlaneByEntitiesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_PlaneByEntitiesCommand;
            m_PlaneByEntitiesCommand = null;
            RaisePropertyChanged("PlaneByEntitiesCommand");
            if (pOld is IDisposable)
            {
                var pDisposable = (IDisposable)pOld;
                pDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayName("NamedPlaneCommand")]
        public ICommand NamedPlaneCommand
        {
            get
            {
                return m_NamedPlaneCommand;
            }
        }
        
        /// <summary>
        /// Same order, for NamedPlaneCommand.
        /// </summary>
        private void DestroyNamedPlaneCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_NamedPlaneCommand;
            m_NamedPlaneCommand = null;
            RaisePropertyChanged("NamedPlaneCommand");
            if (pOld is IDisposable)
            {
                var pDisposable = (IDisposable)pOld;
                pDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayName("DynamicPlaneCommand")]
        public ICommand DynamicPlaneCommand
        {
            get
            {
                return m_DynamicPlaneCommand;
            }
        }
        
        /// <summary>
        /// Same order, for DynamicPlaneCommand.
        /// </summary>
        private void DestroyDynamicPlaneCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_DynamicPlaneCommand;
            m_DynamicPlaneCommand = null;
            RaisePropertyChanged("DynamicPlaneCommand");
            if (pOld is IDisposable)
            {
                var pDisposable = (IDisposable)pOld;
                pDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayName("PlaneNameGotFocusCommand")]
        public ICommand PlaneNameGotFocusCommand
        {
            get
            {
                return m_PlaneNameGotFocusCommand;
            }
        }
        
        /// <summary>
        /// Same order, for PlaneNameGotFocusCommand.
        /// </summary>
        private void DestroyPlaneNameGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_PlaneNameGotFocusCommand;
            m_PlaneNameGotFocusCommand = null;
            RaisePropertyChanged("PlaneNameGotFocusCommand");
            if (pOld is IDisposable)
            {
                var pDisposable = (IDisposable)pOld;
                pDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayName("PlaneNameLostFocusCommand")]
        public ICommand PlaneNameLostFocusCommand
        {
            get
            {
                return m_PlaneNameLostFocusCommand;
            }
        }
        
        /// <summary>
        /// Same order, for PlaneNameLostFocusCommand.
        /// </summary>
        private void DestroyPlaneNameLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_PlaneNameLostFocusCommand;
            m_PlaneNameLostFocusCommand = null;
            RaisePropertyChanged("PlaneNameLostFocusCommand");
            if (pOld is IDisposable)
            {
                var pDisposable = (IDisposable)pOld;
                pDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayName("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand
        {
            get
            {
                return m_ListGotFocusCommand;
            }
        }
        
        /// <summary>
        /// Same order, for ListGotFocusCommand.
        /// </summary>
        private void DestroyListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_ListGotFocusCommand;
            m_ListGotFocusCommand = null;
            RaisePropertyChanged("ListGotFocusCommand");
            if (pOld is IDisposable)
            {
                var pDisposable = (IDisposable)pOld;
                pDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayName("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand
        {
            get
            {
                return m_ListLostFocusCommand;
            }
        }
        
        /// <summary>
        /// Same order, for ListLostFocusCommand.
        /// </summary>
        private void DestroyListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var pOld = m_ListLostFocusCommand;
            m_ListLostFocusCommand = null;
            RaisePropertyChanged("ListLostFocusCommand");
            if (pOld is IDisposable)
            {
                var pDisposable = (IDisposable)pOld;
                pDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Marks this level disposed on the disposing path, then calls
        /// DialogCommandsViewModel.Dispose in a finally so the base chain runs even if the local
        /// step throws. The path with disposing false only forwards.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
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
    }
}
