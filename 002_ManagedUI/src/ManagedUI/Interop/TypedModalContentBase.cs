/*
 * Base for modal content that stores one facet-selection view model and exposes it as the generic
 * Content. Explicit disposal marks itself once, then defers to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
	public abstract class TypedModalContentBase : ModalContentBaseViewModel, IDisposable
	{
		private bool m_IsDisposed;

		private DrabeVex.Interop.FacetSelectionViewModel m_TypedContent;

		private void ReleaseManaged()
		{
			if (!m_IsDisposed)
			{
				ReleaseUnmanaged();
				m_IsDisposed = true;
			}
		}

		private void ReleaseUnmanaged()
		{
		}

		public override INotifyPropertyChanged Content
		{
			get
			{
				// This reads through the virtual TypedContent, so a derived override decides what
				// Content returns.
				return TypedContent;
			}
		}

		public virtual DrabeVex.Interop.FacetSelectionViewModel TypedContent
		{
			get
			{
				return m_TypedContent;
			}
			set
			{
				// The setter only assigns: it raises no notice and does not dispose the previous
				// content.
				m_TypedContent = value;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManaged();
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
