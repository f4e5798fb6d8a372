/*
 * Adds to EditableBrushBase a disposable assign-value command and a private handler that sets
 * Value by parsing a boundary-method string.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using DrabeVex.Interop;

namespace ManagedUI.Interop;

public class EditableBrushBoundaryBase : EditableBrushBase
{
	private ICommand m_AssignValueCommand;

	[DisplayName("AssignValue")]
	public ICommand AssignValueCommand
	{
		get
		{
			return m_AssignValueCommand;
		}
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(delegate(ICommand P_0)
				{
					AssignValueCommand = (ICommand)P_0;
				});
			}
			object disposable = m_AssignValueCommand;
			if (!ReferenceEquals(disposable, value))
			{
				ICommand assignValueCommand = m_AssignValueCommand;
				m_AssignValueCommand = value;
				RaisePropertyChanged("AssignValueCommand");
				if (assignValueCommand is IDisposable)
				{
					((IDisposable)assignValueCommand).Dispose();
				}
			}
		}
	}

	/// <summary>
	/// This separate auto-property means that reads and writes of Value here no longer touch the
	/// base field m_Value.
	/// </summary>
	public override FacetSelectionViewModel.BrushBoundaryMethod Value { get; set; }

	private void OnAssignValueCommand(string value)
	{
		// Value.GetType() yields the enum type. Enum.Parse is case-sensitive and also accepts
		// digits, so "Intersect" or "1" both give Intersect, while an unknown name throws
		// ArgumentException.
		Value = (FacetSelectionViewModel.BrushBoundaryMethod)Enum.Parse(Value.GetType(), value);
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			base.Dispose(true);
		}
		else
		{
			base.Dispose(false);
		}
	}
}
