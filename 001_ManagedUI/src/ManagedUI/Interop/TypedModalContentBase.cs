using System;

using MCCoreBase.ViewModels;
using NativeInterop;
using ManagedUI.Interop;
using DrabeVex.ViewModels;

namespace ManagedUI.Interop
{
    public abstract class TypedModalContentBase : ModalContentBaseViewModel, IDisposable
    {
        private bool m_IsDisposed;

        #region Content

        /// <summary>
        /// Gets the Content property.
        /// This is the designated parameter that specifies the viewmodel of the modal
        /// </summary>
        public override IViewModelBase Content
        {
            // Exposes the typed content through the untyped Content property, so both always
            // return the same object.
            get { return TypedContent; }
        }

        #endregion // Content

        #region TypedContent

        /// <summary>
        /// Gets the TypedContent property.
        /// This is the designated parameter that specifies the viewmodel of the modal
        /// </summary>
        private FacetSelectionViewModel m_TypedContent;
        public virtual FacetSelectionViewModel TypedContent
        {
            get { return m_TypedContent; }
            set { m_TypedContent = value; }
        }

        #endregion // TypedContent

        private void ReleaseUnmanaged()
        {
        }

        /// <summary>
        /// Guarded by the flag, so unmanaged release runs at most once on the explicit path.
        /// </summary>
        private void Destroy()
        {
            if (!m_IsDisposed)
            {
                ReleaseUnmanaged();
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// The finalizer path calls ReleaseUnmanaged directly, without the flag, and then always
        /// reaches the base.
        /// </summary>
        protected override void Dispose(bool isExplicitCall)
        {
            if (isExplicitCall)
            {
                try
                {
                    this.Destroy();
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
                    ReleaseUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
