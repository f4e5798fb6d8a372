/*
 * Holds a ReselectAll command and a ShowNormals editable bool as bindable properties on top of
 * ViewModelBase. Both private setters use the same swap. They register the setter with the base
 * when the new value is non-null and replace the field only when the reference changes. They then
 * raise PropertyChanged and dispose the old value last. Dispose(true) sets a local flag once and,
 * through finally, reaches base.Dispose(true) even if that step throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using ManagedUI.Interop;
namespace DrabeVex.Interop {
    public class SurfaceNormalOrientManagerViewModel : ViewModelBase {
        bool m_IsDisposed;
        ICommand m_ReselectAllCommand;
        EditableBoolViewModel m_ShowNormals;
        [DisplayName("ReselectAll")]
        public ICommand ReselectAllCommand {
            get => this.m_ReselectAllCommand;
            // A null assignment skips registration, so clearing the property never adds a new
            // entry to the base class.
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
					// The old toggle is disposed directly rather than through an IDisposable cast;
					// the null-conditional covers the first assignment, when there is no old
					// value.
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
                    // The flag is set only on the first disposing call; later calls skip it but
                    // still forward to the base.
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }
    }
}
