namespace DrabeVex.Interop;

using System;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;

public class FacetSelectionModalContentViewModel : TypedModalContentBase
{
    public override FacetSelectionViewModel TypedContent
    {
        // Reads this class's own field, which is separate from the base class's m_TypedContent.
        get { return this.m_TypedContent; }
    }

    private FacetSelectionViewModel m_TypedContent;


	[HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool A_0)
	{
		if (A_0)
		{
			try
			{
                // The content is owned by this dialog model and is disposed before the base, so it
                // goes even if base teardown throws.
                var typedContent = this.m_TypedContent;
				if (typedContent != null)
				{
					((IDisposable)typedContent).Dispose();
				}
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
