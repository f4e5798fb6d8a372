/*
 * Exposes a two-value line direction choice through a nested editable view model built on
 * AssignableEnumValueViewModel and held in m_LineDirection. DestroyLineDirectionProperty detaches
 * that nested model and then disposes it, and Dispose marks this object and then passes the call
 * to the base chain.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace DrabeVex.ViewModels
{
	public class WireframeModifyVectorManagerViewModel : ModifyVectorDialogViewModelBase
	{
		public enum LineDirectionMethod
		{
			Defined,
			Opposite
		}

		public class EditableLineDirectionMethodViewModel : AssignableEnumValueViewModel
		{
			private bool m_IsDisposed;

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
						base.Dispose(disposing);
					}
				}
				else
				{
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

		private bool m_IsDisposed;

		private EditableLineDirectionMethodViewModel m_LineDirection;

		/// <summary>
		/// The field is nulled before the change notification, so bound listeners read null rather
		/// than an instance about to be disposed. Disposal comes last.
		/// </summary>
		private void DestroyLineDirectionProperty()
		{
			m_InPropertyDestroyer = true;
			EditableLineDirectionMethodViewModel lineDirection = m_LineDirection;
			m_LineDirection = null;
			RaisePropertyChanged("LineDirection");
			lineDirection?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Both branches reach base.Dispose inside finally, so the base chain runs even if the flag
		/// step throws. Only the disposing path sets m_IsDisposed.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
					base.Dispose(disposing);
				}
			}
			else
			{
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
