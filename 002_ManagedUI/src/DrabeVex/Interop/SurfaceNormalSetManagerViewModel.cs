/*
 * Extends the dialog-command view model for a native ISurfaceNormalSetManager with a ReselectAll
 * command and a ShowNormals toggle. The base constructor runs first, so the native handle and the
 * OK, Apply, Cancel and Help commands exist before this constructor adds its own members. Both
 * setters register themselves for release. When the base tears down its bindings it sets each one
 * to null, which disposes the command or toggle. Dispose marks a local flag and then defers to
 * DialogCommandsViewModel.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using ManagedUI.Interop;
using QuameFen.MVVM;
namespace DrabeVex.Interop {
    public class SurfaceNormalSetManagerViewModel : DialogCommandsViewModel {
        bool m_IsDisposed;
        ICommand m_ReselectAllCommand;
        EditableBoolViewModel m_ShowNormals;

        public unsafe SurfaceNormalSetManagerViewModel(ISurfaceNormalSetManager* nativeModel) : base(nativeModel) {
            // As with the base commands, the native call goes through RawNativeModel at execution
            // time.
            this.ReselectAllCommand = new ActionCommand(() => this.RawNativeModel->ReselectAll());
            // The toggle gets the address of the ShowNormals member inside the native object,
            // taken from the constructor argument rather than read through the handle.
            this.ShowNormals = new EditableBoolViewModel(&nativeModel->ShowNormals);
        }
        [DisplayName("ReselectAll")]
        public ICommand ReselectAllCommand {
            get => this.m_ReselectAllCommand;
            private set { if (value != null) { this.RegisterCommandDestroyer((command) => this.ReselectAllCommand = command); }
				if (this.m_ReselectAllCommand != value) {
					IDisposable oldCommand = this.m_ReselectAllCommand as IDisposable;
					this.m_ReselectAllCommand = value;
					this.RaisePropertyChanged("ReselectAllCommand");
					oldCommand?.Dispose();
				}
                GC.KeepAlive(this); }
        }
        public EditableBoolViewModel ShowNormals {
            get => this.m_ShowNormals;
            private set { if (value != null) { this.RegisterBoolPropertyDestroyer((showNormals) => this.ShowNormals = showNormals); }
				if (this.m_ShowNormals != value) {
					EditableBoolViewModel oldShowNormals = this.m_ShowNormals;
					this.m_ShowNormals = value;
					this.RaisePropertyChanged("ShowNormals");
					oldShowNormals?.Dispose();
				}
                GC.KeepAlive(this); }
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Only the first disposing call sets the flag; repeat calls fall straight
                    // through to the finally.
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Always reached, so the base releases the bindings registered above and both
                    // native handles.
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }
    }
}
