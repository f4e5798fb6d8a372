/*
 * Binds the normal-orientation manager. On top of the dialog commands it adds a ReselectAll
 * command and a ShowNormals bool view model that edits a member of the native manager in place.
 * The base constructor runs first, so its four destroyers are registered ahead of the two added
 * here. At dispose the order is OK, Apply, Cancel, Help, ReselectAll, ShowNormals.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using QuameFen.MVVM;
using DrabeVex.ViewModels;


namespace DrabeVex.ViewModels
{
    public class SurfaceNormalOrientManagerViewModel : DialogViewModelBase
    {
        private System.Windows.Input.ICommand m_ReselectAllCommand;
        private EditableBoolViewModel m_ShowNormals;

        public unsafe SurfaceNormalOrientManagerViewModel(ISurfaceNormalOrientManager* nativeModel) : base(nativeModel)
        {
            // As with the dialog commands, RawNativeModel is dereferenced only when the command
            // executes.
            m_ReselectAllCommand = new ActionCommand(() => this.RawNativeModel->ReselectAll());
            this.RegisterPropertyDestroyer(this.DestroyReselectAllCommandProperty);
            // Passes the address of the ShowNormals member inside the manager given to the
            // constructor, not a copy of its value. The base Dispose runs this destroyer before it
            // releases the native handle.
            m_ShowNormals = new EditableBoolViewModel(&nativeModel->ShowNormals);
            this.RegisterPropertyDestroyer(this.DestroyShowNormalsProperty);
        }

        [DisplayName("ReselectAllCommand")]
        public System.Windows.Input.ICommand ReselectAllCommand
        {
            get
            {
                return m_ReselectAllCommand;
            }
        }

        /// <summary>
        /// Field is cleared and the change raised before disposal; the cast skips a null field or a
        /// command without IDisposable.
        /// </summary>
        private void DestroyReselectAllCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var direct = m_ReselectAllCommand;
            m_ReselectAllCommand = null;
            RaisePropertyChanged("ReselectAllCommand");
            IDisposable disposable1 = direct as IDisposable;
            if (disposable1 != null)
            {
                disposable1.Dispose();
            }
        }

        public EditableBoolViewModel ShowNormals
        {
            get
            {
                return m_ShowNormals;
            }
        }

        /// <summary>
        /// Disposed directly without a cast, since the field is typed as EditableBoolViewModel; the
        /// null check covers a field that is already null.
        /// </summary>
        private void DestroyShowNormalsProperty() {
            m_InPropertyDestroyer = true;
            var direct = m_ShowNormals;
            m_ShowNormals = null;
            this.RaisePropertyChanged("ShowNormals");
            if (direct == null)
                return;
            direct.Dispose();
        }

        #region Disposable Support
        bool m_IsDisposed;

        /// <summary>
        /// Same shape as the dialog base: mark this level, then call base.Dispose from finally so
        /// the chain reaches the native handle.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([In][MarshalAs(UnmanagedType.U1)] bool disposing)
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
        #endregion
    }
}
