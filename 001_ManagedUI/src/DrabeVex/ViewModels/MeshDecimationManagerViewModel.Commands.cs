/*
 * Holds the select-color, select-level, select-target and preview commands of the mesh decimation
 * view model as read-only ICommand properties, each paired with a destroyer. The constructor in
 * the Implementation part fills every slot with an ActionCommand that calls the matching native
 * model method, and registers that slot's destroyer right after. Each destroyer clears its slot
 * and announces the change under the property's name. Only then does it dispose the old command,
 * and only if that command is disposable.
 */
using System;
using ManagedUI.Interop;
using System.ComponentModel;

namespace DrabeVex.ViewModels
{
    public partial class MeshDecimationManagerViewModel
    {
        #region Commands

        /// <summary>
        /// SelectColorCommand
        /// </summary>
        private System.Windows.Input.ICommand m_SelectColorCommand;

        /// <summary>
        /// SelectLevelCommand
        /// </summary>
        private System.Windows.Input.ICommand m_SelectLevelCommand;

        /// <summary>
        /// SelectTargetCommand
        /// </summary>
        private System.Windows.Input.ICommand m_SelectTargetCommand;

        /// <summary>
        /// PreviewCommand
        /// </summary>
        private System.Windows.Input.ICommand m_PreviewCommand;

        #endregion

        #region Command Properties

        /// <summary>
        /// SelectColorCommand
        /// </summary>
        [DisplayName("SelectColorCommand")]
        public System.Windows.Input.ICommand SelectColorCommand
        {
            get
            {
                // Returns null once DestroySelectColorCommandProperty has run, so a binding that
                // reads it after teardown gets no command.
                return m_SelectColorCommand;
            }
        }   // SelectColorCommand
        /// <summary>
        /// Called to dispose the SelectColorCommand Property during the parent ViewModel's Dispose().
        /// </summary>
        private void DestroySelectColorCommandProperty()
        {
            // The flag is set before the slot is cleared and the change is raised, so it is
            // already true while PropertyChanged handlers run.
            m_InPropertyDestroyer = true;
            var dispValue = m_SelectColorCommand;
            // The field is nulled before the notification, so a listener that re-reads
            // SelectColorCommand during PropertyChanged gets null, not the command about to be
            // disposed.
            m_SelectColorCommand = null;
            RaisePropertyChanged("SelectColorCommand");
            // The as-cast yields null when the command type does not implement IDisposable, which
            // skips disposal instead of throwing.
            var disposable = dispValue as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Keeps this view model reachable until the destroyer finishes, so it cannot be
            // finalized part way through teardown.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// SelectLevelCommand
        /// </summary>
        [DisplayName("SelectLevelCommand")]
        public System.Windows.Input.ICommand SelectLevelCommand
        {
            get
            {
                // Null after DestroySelectLevelCommandProperty, like the other command getters.
                return m_SelectLevelCommand;
            }
        }   // SelectLevelCommand
        /// <summary>
        /// Called to dispose the SelectLevelCommand Property during the parent ViewModel's Dispose().
        /// </summary>
        private void DestroySelectLevelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // Same order as the select-color destroyer: set the flag, clear the slot, notify, then
            // dispose the captured old value.
            var dispValue = m_SelectLevelCommand;
            m_SelectLevelCommand = null;
            RaisePropertyChanged("SelectLevelCommand");
            var disposable = dispValue as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// SelectTargetCommand
        /// </summary>
        [DisplayName("SelectTargetCommand")]
        public System.Windows.Input.ICommand SelectTargetCommand
        {
            get
            {
                return m_SelectTargetCommand;
            }
        }   // SelectTargetCommand
        /// <summary>
        /// Called to dispose the SelectTargetCommand Property during the parent ViewModel's Dispose().
        /// </summary>
        private void DestroySelectTargetCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // Captures the old command first; after the next line this local is the only reference
            // left here to dispose.
            var dispValue = m_SelectTargetCommand;
            m_SelectTargetCommand = null;
            RaisePropertyChanged("SelectTargetCommand");
            var disposable = dispValue as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// PreviewCommand
        /// </summary>
        [DisplayName("PreviewCommand")]
        public System.Windows.Input.ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
        }   // PreviewCommand
        /// <summary>
        /// Called to dispose the PreviewCommand Property during the parent ViewModel's Dispose().
        /// </summary>
        private void DestroyPreviewCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var dispValue = m_PreviewCommand;
            // Clearing before RaisePropertyChanged means bound controls see PreviewCommand become
            // null before the command object is disposed.
            m_PreviewCommand = null;
            RaisePropertyChanged("PreviewCommand");
            var disposable = dispValue as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        #endregion // Command Properties
    }
}
