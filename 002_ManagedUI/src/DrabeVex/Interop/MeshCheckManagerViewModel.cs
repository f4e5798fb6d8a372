/*
 * Exposes four boolean editable view models, one integer editable view model and two commands as
 * bindable properties that raise PropertyChanged by name. Every private setter follows one
 * pattern. A non-null value first hands the base a delegate that reassigns the same property. Then
 * the field is swapped, the change is raised, and the replaced object is disposed. So calling such
 * a delegate with null clears the property and disposes what it held. Dispose marks the instance
 * disposed and then hands the rest of the teardown to the base class.
 */
using System;
using System.ComponentModel;
using QuameFen.MVVM;
using ManagedUI.Interop;
using System.Windows.Input;
using System.ComponentModel.DataAnnotations;

namespace DrabeVex.Interop
{
    public class MeshCheckManagerViewModel : MeshCheckDialogCommandsBase
    {
        /// <summary>
        /// Set to true on the disposing path of Dispose and never reset afterwards.
        /// </summary>
        private bool m_IsDisposed;

        #region Properties

        /// <summary>
        /// Backing fields for the editable properties below. This instance owns each stored view
        /// model: its setter disposes the old one whenever a different value, including null,
        /// replaces it.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_DeleteProblemFacets;
        private ManagedUI.Interop.EditableBoolViewModel m_SaveGeometry;
        private ManagedUI.Interop.EditableBoolViewModel m_UseColor;
        private ManagedUI.Interop.EditableBoolViewModel m_UseLevel;
        private ManagedUI.Interop.EditableIntViewModel m_Level;

        public ManagedUI.Interop.EditableBoolViewModel DeleteProblemFacets
        {
            get
            {
                return this.m_DeleteProblemFacets;
            }
            private set
            {
                // Registration happens on every non-null assignment. If the registered delegate is
                // later called with null, this setter runs with null and disposes the current
                // value.
                if ((object)value != null)
                {
                    this.RegisterBoolPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(newValue => this.DeleteProblemFacets = newValue));
                }
                ManagedUI.Interop.EditableBoolViewModel viewModel = this.m_DeleteProblemFacets;
                // Reference comparison: assigning the object already stored does nothing, so it is
                // neither re-announced nor disposed while still in use.
                if ((object)viewModel != (object)value)
                {
                    ManagedUI.Interop.EditableBoolViewModel previous = viewModel;
                    this.m_DeleteProblemFacets = value;
                    // The field already holds the new value when listeners are notified. The old
                    // object is disposed only afterwards, so handlers never receive a disposed
                    // view model through the getter.
                    this.RaisePropertyChanged("DeleteProblemFacets");

                    if ((object)previous != null)
                    {
                        previous.Dispose();
                    }
                }

                // Keeps this instance reachable until the setter finishes, so it cannot be
                // collected or finalized partway through.
                GC.KeepAlive(this);
            }
        }
        public ManagedUI.Interop.EditableBoolViewModel SaveGeometry
        {
            get
            {
                return this.m_SaveGeometry;
            }
            private set
            {
                if ((object)value != null)
                {
                    this.RegisterBoolPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(newValue => this.SaveGeometry = newValue));
                }
                ManagedUI.Interop.EditableBoolViewModel viewModel = this.m_SaveGeometry;
                // Example: assigning a new view model over an existing one raises "SaveGeometry"
                // once and then disposes the old one. Assigning null while the field is already
                // null changes nothing and raises nothing.
                if ((object)viewModel != (object)value)
                {
                    ManagedUI.Interop.EditableBoolViewModel previous = viewModel;
                    this.m_SaveGeometry = value;
                    this.RaisePropertyChanged("SaveGeometry");

                    if ((object)previous != null)
                    {
                        previous.Dispose();
                    }
                }

                GC.KeepAlive(this);
            }
        }
        public ManagedUI.Interop.EditableBoolViewModel UseColor
        {
            get
            {
                return this.m_UseColor;
            }
            private set
            {
                if ((object)value != null)
                {
                    // Repeated non-null assignments register repeated delegates. A null call made
                    // after the property is already null skips the swap, so extra calls are
                    // harmless.
                    this.RegisterBoolPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(newValue => this.UseColor = newValue));
                }
                ManagedUI.Interop.EditableBoolViewModel viewModel = this.m_UseColor;
                if ((object)viewModel != (object)value)
                {
                    ManagedUI.Interop.EditableBoolViewModel previous = viewModel;
                    this.m_UseColor = value;
                    this.RaisePropertyChanged("UseColor");

                    if ((object)previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        public ManagedUI.Interop.EditableBoolViewModel UseLevel
        {
            get
            {
                return this.m_UseLevel;
            }
            private set
            {
                if ((object)value != null)
                {
                    this.RegisterBoolPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(newValue => this.UseLevel = newValue));
                }
                ManagedUI.Interop.EditableBoolViewModel viewModel = this.m_UseLevel;
                if ((object)viewModel != (object)value)
                {
                    ManagedUI.Interop.EditableBoolViewModel previous = viewModel;
                    this.m_UseLevel = value;
                    this.RaisePropertyChanged("UseLevel");

                    if ((object)previous != null)
                    {
                        previous.Dispose();
                    }
                }

                GC.KeepAlive(this);
            }
        }
        public ManagedUI.Interop.EditableIntViewModel Level
        {
            get
            {
                return this.m_Level;
            }
            private set
            {
                // Same pattern as the boolean properties, but the setter is registered through the
                // integer-typed registration method.
                if ((object)value != null)
                {
                    this.RegisterIntPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableIntViewModel>(newValue => this.Level = newValue));
                }
                ManagedUI.Interop.EditableIntViewModel viewModel = this.m_Level;
                if ((object)viewModel != (object)value)
                {
                    ManagedUI.Interop.EditableIntViewModel previous = viewModel;
                    this.m_Level = value;
                    this.RaisePropertyChanged("Level");

                    if ((object)previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Command backing fields. Unlike the editable properties, a replaced command is disposed
        /// only if it also implements IDisposable.
        /// </summary>
        private System.Windows.Input.ICommand m_SelectColorCommand;
        [DisplayName("SelectColor")]
        public System.Windows.Input.ICommand SelectColorCommand
        {
            get
            {
                return this.m_SelectColorCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Gives the base a way to set this command to null later, which detaches it
                    // and disposes it if it is disposable.
                    this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.SelectColorCommand = command));
                }
                // The as-cast yields null for a command that is not IDisposable, and such a
                // command is simply dropped when replaced.
                System.IDisposable disposable = (object)(System.Windows.Input.ICommand)this.m_SelectColorCommand as System.IDisposable;
                if ((object)value != (object)(System.Windows.Input.ICommand)this.m_SelectColorCommand)
                {
                    System.IDisposable previous = disposable;
                    this.m_SelectColorCommand = value;
                    // Raised after the field is updated, so a handler that re-reads
                    // SelectColorCommand sees the new command.
                    this.RaisePropertyChanged("SelectColorCommand");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }

                GC.KeepAlive(this);
            }
        }

        private System.Windows.Input.ICommand m_SelectLevelCommand;
        [DisplayName("SelectLevel")]
        public System.Windows.Input.ICommand SelectLevelCommand
        {
            get
            {
                return this.m_SelectLevelCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.SelectLevelCommand = command));
                }
                System.IDisposable disposable = (object)(System.Windows.Input.ICommand)this.m_SelectLevelCommand as System.IDisposable;
                // Same identity check as above: reassigning the current command raises nothing and
                // disposes nothing.
                if ((object)value != (object)(System.Windows.Input.ICommand)this.m_SelectLevelCommand)
                {
                    System.IDisposable previous = disposable;
                    this.m_SelectLevelCommand = value;
                    this.RaisePropertyChanged("SelectLevelCommand");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }

                GC.KeepAlive(this);
            }
        }
        #endregion

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path marks this instance disposed. base.Dispose sits in finally
            // so the base teardown runs even if the try block throws.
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
                    base.Dispose(disposing);
                }
            }
            else
            {
                // The finalizer path has nothing of its own to release and forwards the same flag
                // straight to the base.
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
