/*
 * Wraps a facet-selection view model as modal content and, on explicit disposal, disposes that
 * content before the base class tears itself down.
 */
namespace DrabeVex.Interop;

using System;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;

public class FacetSelectionModalContentViewModel : TypedModalContentBase
{
    public override FacetSelectionViewModel TypedContent
    {
        // Reads the content held by the base class.
        get { return base.TypedContent; }
    }

	[HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
                var typedContent = this.TypedContent;
				if (typedContent != null)
				{
					typedContent.Dispose();
				}
            }
			finally
			{
				// This runs even if disposing the content throws, so base teardown still happens.
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
