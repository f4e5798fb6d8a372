/*
 * Adds a ReselectAll command field, and destroyers for it and for a ShowNormals bool view model,
 * on top of the set dialog base. Each destroyer clears its field, raises PropertyChanged and then
 * disposes the old value. Dispose marks this level and then passes on to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using DrabeVex.ViewModels;


namespace DrabeVex.ViewModels
{

	public class SurfaceNormalSetManagerViewModel : SetDialogViewModelBase
	{
		#region Disposable Support
		/// <summary>
		/// Separate from the flags of the same name in the base classes.
		/// </summary>
		bool m_IsDisposed;
        private System.Windows.Input.ICommand m_reselectAllCommand;
        private EditableBoolViewModel m_showNormals;

        [DisplayName("ReselectAllCommand")]
        public System.Windows.Input.ICommand ReselectAllCommand
        {
            get
            {
                return m_reselectAllCommand;
            }
        }

        /// <summary>
        /// The cast skips disposal when the field is null or the command does not implement
        /// IDisposable.
        /// </summary>
        private void DestroyReselectAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var direct = m_reselectAllCommand;
            m_reselectAllCommand = null;
            RaisePropertyChanged("ReselectAllCommand");
            IDisposable disposable1 = direct as IDisposable;
            if (disposable1 != null)
            {
                disposable1.Dispose();
            }
        }

        /// <summary>
        /// Notifies under the name ShowNormals, then disposes the old view model only if there was
        /// one.
        /// </summary>
        private void DestroyShowNormalsProperty()
        {
            m_InPropertyDestroyer = true;
            var direct = m_showNormals;
            m_showNormals = null;
            RaisePropertyChanged("ShowNormals");
            if (direct == null)
                return;
            direct.Dispose();
        }

        /// <summary>
        /// The finally block makes base.Dispose run even if marking this level throws.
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
