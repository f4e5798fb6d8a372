/*
 * Binds the wireframe break manager view model to its native model: Method and BreakAction read
 * and write integer fields on the struct behind RawNativeModel, cast them to the nested enums and
 * raise PropertyChanged after each write. Two commands and five editable value view models are
 * held in fields, each with a destroyer that clears the field, notifies and then disposes the old
 * value. Dispose(bool) passes on to the CommandDialogViewModel2 chain.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using QuameFen.MVVM;
using ManagedUI.Interop;

namespace DrabeVex.ViewModels
{
	public partial class WireframeBreakManyPiecesManagerViewModel
	{
		private bool m_IsDisposed;
		private ICommand m_SetMethodCommand;
		private ICommand m_SetBreakActionCommand;
		private EditableBoolViewModel m_CreateCurves;
		private EditableIntViewModel m_Number;
		private EditableDoubleViewModel m_Tolerance;
		private EditableDoubleViewModel m_ExactDistance;
		private EditableDoubleViewModel m_RoundedDistance;

		/// <summary>
		/// Neither direction checks the range: setting SegmentationMethod.ExactDistance stores 2,
		/// and a native value of 7 reads back as an unnamed SegmentationMethod 7.
		/// </summary>
		public unsafe SegmentationMethod Method
		{
			get { return (SegmentationMethod)this.RawNativeModel->Method; }
			set
			{
				// The native field is written before the event, so handlers that read Method see
				// the new value.
				this.RawNativeModel->Method = (int)value;
				this.RaisePropertyChanged("Method");
			}
		}

		public unsafe PostBreakAction BreakAction
		{
			get { return (PostBreakAction)this.RawNativeModel->BreakAction; }
			set
			{
				this.RawNativeModel->BreakAction = (int)value;
				this.RaisePropertyChanged("BreakAction");
			}
		}

		[DisplayName("SetMethodCommand")]
		public ICommand SetMethodCommand
		{
			get { return m_SetMethodCommand; }
		}

		private void DestroySetMethodCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand command = m_SetMethodCommand;
			m_SetMethodCommand = null;
			RaisePropertyChanged("SetMethodCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}

		[DisplayName("SetBreakActionCommand")]
		public ICommand SetBreakActionCommand
		{
			get { return m_SetBreakActionCommand; }
		}

		private void DestroySetBreakActionCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand command = m_SetBreakActionCommand;
			m_SetBreakActionCommand = null;
			RaisePropertyChanged("SetBreakActionCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}

		/// <summary>
		/// Unlike the command destroyers, the held type here is itself disposable, so Dispose is
		/// called directly after the null check; a second run finds null and only raises the event
		/// again.
		/// </summary>
		private void DestroyCreateCurvesProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel value = m_CreateCurves;
			m_CreateCurves = null;
			RaisePropertyChanged("CreateCurves");
			if (value != null)
			{
				value.Dispose();
			}
		}

		private void DestroyNumberProperty()
		{
			m_InPropertyDestroyer = true;
			EditableIntViewModel value = m_Number;
			m_Number = null;
			RaisePropertyChanged("Number");
			if (value != null)
			{
				value.Dispose();
			}
		}

		private void DestroyToleranceProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel value = m_Tolerance;
			m_Tolerance = null;
			RaisePropertyChanged("Tolerance");
			if (value != null)
			{
				value.Dispose();
			}
		}

		private void DestroyExactDistanceProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel value = m_ExactDistance;
			m_ExactDistance = null;
			RaisePropertyChanged("ExactDistance");
			if (value != null)
			{
				value.Dispose();
			}
		}

		private void DestroyRoundedDistanceProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel value = m_RoundedDistance;
			m_RoundedDistance = null;
			RaisePropertyChanged("RoundedDistance");
			if (value != null)
			{
				value.Dispose();
			}
		}

		/// <summary>
		/// Releases no field directly; the commands and editable values here are disposed only when
		/// their destroyers run.
		/// </summary>
		protected override void Dispose(bool disposing)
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
				base.Dispose(false);
			}
		}

		/// <summary>
		/// An enumeration for the Segmentation Method.
		/// </summary>
		public enum SegmentationMethod {
			/// <summary>
			/// These integers are the values stored in the native Method field, and
			/// OnSetMethodCommand parses command parameters against these names.
			/// </summary>
			Number = 0,
			Tolerance = 1,
			ExactDistance = 2,
			RoundedDistance = 3};

		/// <summary>
		/// An enumeration for the Post Break Action.
		/// </summary>
		public enum PostBreakAction {
			Delete = 0,
			Keep = 1,
			Blank = 2};
	}
}
