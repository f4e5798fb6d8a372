// Stand-in for the host's QuameFen.MVVM library: the two command types that the dialogs' view
// models create for their command properties.
using System;
using System.Windows.Input;

namespace QuameFen.MVVM
{
	/// <summary>A command that runs an action and takes no parameter.</summary>
	public class ActionCommand : ICommand
	{
		private readonly Action m_Execute;

		public ActionCommand(Action execute)
		{
			m_Execute = execute;
		}

		public event EventHandler CanExecuteChanged { add { } remove { } }

		public bool CanExecute(object parameter) => true;

		public void Execute(object parameter) => m_Execute();
	}

	/// <summary>A command that hands its parameter, a string from the view, to a handler.</summary>
	public class RelayParameterizedCommand : ICommand
	{
		private readonly Action<string> m_Execute;

		public RelayParameterizedCommand(Action<string> execute)
		{
			m_Execute = execute;
		}

		public event EventHandler CanExecuteChanged { add { } remove { } }

		public bool CanExecute(object parameter) => true;

		public void Execute(object parameter) => m_Execute((string)parameter);
	}
}
