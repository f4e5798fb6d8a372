/*
 * Holds the state behind a mesh-trimming dialog on top of DialogViewModel3: a mesh collection, two
 * boolean options, a chain string and ten commands, each in a private field. Every value has a
 * parameterless destroyer that can be passed as an Action. Each destroyer sets the teardown flag,
 * nulls its field and raises PropertyChanged under the value's name. It then disposes the old
 * value if there was one. The getters return the fields as they stand, so they read null before
 * assignment and after their destroyer has run. The Dispose override records the first disposal
 * and forwards to the base through a finally block.
 */
using System;
using System.Runtime.CompilerServices;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DrabeVex.ViewModels
{
    public class MeshTrimToChainsManagerViewModel:DialogViewModel3
    {
        /// <summary>
        /// Only records that Dispose(true) ran at least once; it does not stop later calls from
        /// reaching the base.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// These four values are cleared by the Destroy methods below; the names those raise
        /// (TargetMeshes, SplitMesh, CreateCap, TargetChain) are the property names listeners
        /// receive.
        /// </summary>
        private EntityReferenceViewModelCollection m_TargetMeshes;
        private EditableBoolViewModel m_SplitMesh;
        private EditableBoolViewModel m_CreateCap;
        private EditableStringViewModel m_TargetChain;

        public EntityReferenceViewModelCollection TargetMeshes
        {
            get
            {
                return m_TargetMeshes;
            }
        }

        /// <summary>
        /// The collection is cleared first, the change is raised second and the old value is
        /// disposed last, so a listener that re-reads TargetMeshes during the notice sees null, not
        /// a disposed collection. When the field is already null the null-conditional skips
        /// Dispose, so a second run only raises the notice again.
        /// </summary>
        private void DestroyTargetMeshesProperty()
        {
            // The flag comes from the base class and is set before the notice goes out.
            m_InPropertyDestroyer = true;
            var tmpTargetMeshes = m_TargetMeshes;
            m_TargetMeshes = default(EntityReferenceViewModelCollection);
            RaisePropertyChanged("TargetMeshes");
            ((IDisposable)tmpTargetMeshes)?.Dispose();
            // Keeps this instance reachable until the old value has been disposed.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same clear, notify, dispose order as DestroyTargetMeshesProperty, for the SplitMesh
        /// option.
        /// </summary>
        private void DestroySplitMeshProperty()
        {
            m_InPropertyDestroyer = true;
            var tmpSplitMesh = m_SplitMesh;
            m_SplitMesh = default(EditableBoolViewModel);
            RaisePropertyChanged("SplitMesh");
            ((IDisposable)tmpSplitMesh)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same teardown as DestroyTargetMeshesProperty, for the CreateCap option.
        /// </summary>
        private void DestroyCreateCapProperty()
        {
            m_InPropertyDestroyer = true;
            var tmpCreateCap = m_CreateCap;
            m_CreateCap = default(EditableBoolViewModel);
            RaisePropertyChanged("CreateCap");
            ((IDisposable)tmpCreateCap)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same teardown as DestroyTargetMeshesProperty, for the TargetChain string value.
        /// </summary>
        private void DestroyTargetChainProperty()
        {
            m_InPropertyDestroyer = true;
            var tmpTargetChain = m_TargetChain;
            m_TargetChain = default(EditableStringViewModel);
            RaisePropertyChanged("TargetChain");
            ((IDisposable)tmpTargetChain)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// DisplayName sets the label property tools show. With no Browsable(false), unlike the
        /// commands in DialogViewModel4, a property grid lists these commands.
        /// </summary>
        [DisplayName("AddTargetMeshesCommand")]
        public ICommand AddTargetMeshesCommand
        {
            get
            {
                return m_AddTargetMeshesCommand;
            }
        }

        /// <summary>
        /// Commands are torn down with an as-cast, so one that does not implement IDisposable is
        /// simply left undisposed after its field is cleared.
        /// </summary>
        private void DestroyAddTargetMeshesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var tmpAddTargetMeshesCommand = m_AddTargetMeshesCommand;
            m_AddTargetMeshesCommand = null;
            RaisePropertyChanged("AddTargetMeshesCommand");
            var disposable = tmpAddTargetMeshesCommand as IDisposable;
            disposable?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ReselectTargetMeshesCommand")]
        public ICommand ReselectTargetMeshesCommand
        {
            get
            {
                return m_ReselectTargetMeshesCommand;
            }
        }

        /// <summary>
        /// Same clear, notify, dispose order as DestroyAddTargetMeshesCommandProperty, for
        /// ReselectTargetMeshesCommand.
        /// </summary>
        private void DestroyReselectTargetMeshesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var tmpReselectTargetMeshesCommand = m_ReselectTargetMeshesCommand;
            m_ReselectTargetMeshesCommand = null;
            RaisePropertyChanged("ReselectTargetMeshesCommand");
            var disposable = tmpReselectTargetMeshesCommand as IDisposable;
            disposable?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("RemoveTargetMeshCommand")]
        public ICommand RemoveTargetMeshCommand
        {
            get
            {
                return m_RemoveTargetMeshCommand;
            }
        }

        /// <summary>
        /// Same teardown as DestroyAddTargetMeshesCommandProperty, for RemoveTargetMeshCommand.
        /// </summary>
        private void DestroyRemoveTargetMeshCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var tmpRemoveTargetMeshCommand = m_RemoveTargetMeshCommand;
            m_RemoveTargetMeshCommand = null;
            RaisePropertyChanged("RemoveTargetMeshCommand");
            var disposable = tmpRemoveTargetMeshCommand as IDisposable;
            disposable?.Dispose();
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
        /// Same teardown as DestroyAddTargetMeshesCommandProperty, for ReverseTargetMeshCommand.
        /// </summary>
        private void DestroyReverseTargetMeshCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var tmpReverseTargetMeshCommand = m_ReverseTargetMeshCommand;
            m_ReverseTargetMeshCommand = null;
            RaisePropertyChanged("ReverseTargetMeshCommand");
            var disposable = tmpReverseTargetMeshCommand as IDisposable;
            disposable?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ReverseAllTargetMeshesCommand")]
        public ICommand ReverseAllTargetMeshesCommand
        {
            get
            {
                return m_ReverseAllTargetMeshesCommand;
            }
        }

        /// <summary>
        /// Same teardown as DestroyAddTargetMeshesCommandProperty, for
        /// ReverseAllTargetMeshesCommand.
        /// </summary>
        private void DestroyReverseAllTargetMeshesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var tmpReverseAllTargetMeshesCommand = m_ReverseAllTargetMeshesCommand;
            m_ReverseAllTargetMeshesCommand = null;
            RaisePropertyChanged("ReverseAllTargetMeshesCommand");
            var disposable = tmpReverseAllTargetMeshesCommand as IDisposable;
            disposable?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectTargetChainCommand")]
        public ICommand SelectTargetChainCommand
        {
            get
            {
                return m_SelectTargetChainCommand;
            }
        }

        /// <summary>
        /// Same teardown as DestroyAddTargetMeshesCommandProperty, for SelectTargetChainCommand.
        /// </summary>
        private void DestroySelectTargetChainCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var tmpSelectTargetChainCommand = m_SelectTargetChainCommand;
            m_SelectTargetChainCommand = null;
            RaisePropertyChanged("SelectTargetChainCommand");
            var disposable = tmpSelectTargetChainCommand as IDisposable;
            disposable?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The focus commands come in got/lost pairs, one pair for the mesh list and one for the
        /// chain field, and each command has its own destroyer.
        /// </summary>
        [DisplayName("TargetMeshesListGotFocusCommand")]
        public ICommand TargetMeshesListGotFocusCommand
        {
            get
            {
                return m_TargetMeshesListGotFocusCommand;
            }
        }

        /// <summary>
        /// Same teardown as DestroyAddTargetMeshesCommandProperty, for the mesh-list got-focus
        /// command.
        /// </summary>
        private void DestroyTargetMeshesListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var tmpTargetMeshesListGotFocusCommand = m_TargetMeshesListGotFocusCommand;
            m_TargetMeshesListGotFocusCommand = null;
            RaisePropertyChanged("TargetMeshesListGotFocusCommand");
            var disposable = tmpTargetMeshesListGotFocusCommand as IDisposable;
            disposable?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("TargetMeshesListLostFocusCommand")]
        public ICommand TargetMeshesListLostFocusCommand
        {
            get
            {
                return m_TargetMeshesListLostFocusCommand;
            }
        }

        /// <summary>
        /// Same teardown as DestroyAddTargetMeshesCommandProperty, for the mesh-list lost-focus
        /// command.
        /// </summary>
        private void DestroyTargetMeshesListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var tmpTargetMeshesListLostFocusCommand = m_TargetMeshesListLostFocusCommand;
            m_TargetMeshesListLostFocusCommand = null;
            RaisePropertyChanged("TargetMeshesListLostFocusCommand");
            var disposable = tmpTargetMeshesListLostFocusCommand as IDisposable;
            disposable?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("TargetChainGotFocusCommand")]
        public ICommand TargetChainGotFocusCommand
        {
            get
            {
                return m_TargetChainGotFocusCommand;
            }
        }

        /// <summary>
        /// Same teardown as DestroyAddTargetMeshesCommandProperty, for the chain got-focus command.
        /// </summary>
        private void DestroyTargetChainGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var tmpTargetChainGotFocusCommand = m_TargetChainGotFocusCommand;
            m_TargetChainGotFocusCommand = null;
            RaisePropertyChanged("TargetChainGotFocusCommand");
            var disposable = tmpTargetChainGotFocusCommand as IDisposable;
            disposable?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("TargetChainLostFocusCommand")]
        public ICommand TargetChainLostFocusCommand
        {
            get
            {
                return m_TargetChainLostFocusCommand;
            }
        }

        /// <summary>
        /// Same teardown as DestroyAddTargetMeshesCommandProperty, for the chain lost-focus
        /// command.
        /// </summary>
        private void DestroyTargetChainLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var tmpTargetChainLostFocusCommand = m_TargetChainLostFocusCommand;
            m_TargetChainLostFocusCommand = null;
            RaisePropertyChanged("TargetChainLostFocusCommand");
            var disposable = tmpTargetChainLostFocusCommand as IDisposable;
            disposable?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// These are the backing fields for the ten command getters above; each destroyer nulls
        /// exactly one of them.
        /// </summary>
        private ICommand m_AddTargetMeshesCommand;
        private ICommand m_ReselectTargetMeshesCommand;
        private ICommand m_RemoveTargetMeshCommand;
        private ICommand m_ReverseTargetMeshCommand;
        private ICommand m_ReverseAllTargetMeshesCommand;
        private ICommand m_SelectTargetChainCommand;
        private ICommand m_TargetMeshesListGotFocusCommand;
        private ICommand m_TargetMeshesListLostFocusCommand;
        private ICommand m_TargetChainGotFocusCommand;
        private ICommand m_TargetChainLostFocusCommand;
        /// <summary>
        /// The try returns immediately, yet the finally still calls base.Dispose(true), so the base
        /// teardown runs on every call, not just the first.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
#pragma warning disable 1591
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
#pragma warning restore 1591
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            // The disposing-false path leaves this class's flag alone and only forwards to the
            // base.
            try
            {
                return;
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
