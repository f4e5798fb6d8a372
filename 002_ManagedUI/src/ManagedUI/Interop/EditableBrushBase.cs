/*
 * Base for brush-setting view models: it exposes an enter-key command, a boundary-method value and
 * plain state flags, and passes disposal on to ViewModelBase8.
 */
namespace ManagedUI.Interop;

using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using DrabeVex.Interop;

public abstract class EditableBrushBase : ViewModelBase8, IDisposable
{
    private ICommand m_EnterKeyCommand;
    private FacetSelectionViewModel.BrushBoundaryMethod m_Value;

    public EditableBrushBase()
    {
    }

    [DisplayName("EnterKey")]
    public ICommand EnterKeyCommand
    {
        get { return this.m_EnterKeyCommand; }
        private set
        {
            if (value != null)
            {
                // When ViewModelBase8 tears down, it calls this lambda with null, which clears the
                // command and disposes the old one if it implements IDisposable.
                RegisterCommandDestroyer(command => this.EnterKeyCommand = command);
            }
            var old = this.m_EnterKeyCommand;
            if (!ReferenceEquals(old, value))
            {
                var oldValue = old;
                this.m_EnterKeyCommand = value;
                RaisePropertyChanged("EnterKeyCommand");
                if (oldValue is IDisposable)
                {
                    ((IDisposable)oldValue).Dispose();
                }
            }
        }
    }

    /// <summary>
    /// This is plain backing-field storage with no change notice. EditableBrushBoundaryBase
    /// overrides it with its own auto-property, which bypasses m_Value.
    /// </summary>
    public virtual FacetSelectionViewModel.BrushBoundaryMethod Value
    {
        get { return this.m_Value; }
        set { this.m_Value = value; }
    }

    /// <summary>
    /// These flags are auto-properties that raise no PropertyChanged, so bound views are not told
    /// when they change.
    /// </summary>
    public bool IsEnabled {
        get;set; }
    public bool IsHardLocked { get;set; }

    public bool IsSoftLocked { get;set; }

    public bool HasSyntaxError { get;set; }

    public bool HasValue { get;set; }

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
