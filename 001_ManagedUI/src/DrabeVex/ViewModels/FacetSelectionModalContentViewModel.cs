/*
 * Wraps a facet selection view model as the typed content of a modal and disposes that content
 * when the modal is disposed explicitly. The constructor stores the content as given, so a null
 * content is allowed. Explicit disposal releases the content first and then, through finally,
 * still runs the base disposal; the other branch reaches only the base.
 */
using System;
using ManagedUI.Interop;
using MCCoreBase;

namespace DrabeVex.ViewModels
{
	public class FacetSelectionModalContentViewModel : TypedModalContentBase
    {
        private FacetSelectionViewModel m_TypedContent;

        public FacetSelectionModalContentViewModel(FacetSelectionViewModel typedContent)
        {
            m_TypedContent = typedContent;
        }

        public override FacetSelectionViewModel TypedContent => m_TypedContent;

        private void DestroyTypedContentProperty()
        {
            m_TypedContent?.Dispose();
            // Keeps this instance reachable until the content's Dispose has returned.
            GC.KeepAlive(this);
        }

        protected override void Dispose(bool isExplicitCall)
        {
            if(isExplicitCall)
            {
                try
                {
                    DestroyTypedContentProperty();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
