/*
 * Abstract editable-value base specialised for TrimMethod. It holds the current value, optional
 * standard and recent value collections, Enter and Delete commands, and state flags for the editor
 * UI. It owns two native value observers, and derived classes decide how a native record becomes a
 * collection item through AddCollectionValue and RemoveCollectionValue. Disposal follows a fixed
 * order: destroy the managed observer each handle points at, reset the handle, run the base
 * cleanup, then dispose the recent-values handle before the standard-values handle.
 */
using DrabeVex.ViewModels;
using NativeInterop;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Input;

namespace ManagedUI.Interop
{
  /// <summary />
  [System.Diagnostics.DebuggerDisplay("{DebuggerDisplay,nq}")]
  public abstract class EditableValueViewModel3 : NativeViewModelBase3, IDisposable
  {
    bool m_IsDisposed;
    ICommand? m_EnterKeyCommand;
    ICommand? m_DeleteCommand;
    WireframeDynamicTrimManagerViewModel.TrimMethod m_Value;
    ObservableCollection<WireframeDynamicTrimManagerViewModel.TrimMethod>? m_StandardValues;
    ObservableCollection<WireframeDynamicTrimManagerViewModel.TrimMethod>? m_RecentValues;
    /// <summary>
    /// These readonly handles are owned by this object and released only on the Dispose(true) path.
    /// </summary>
    readonly ValueObserverHandle2 m_spStandardValuesObserver;
    readonly ValueObserverHandle2 m_spRecentValuesObserver;

    /// <summary />
    protected abstract unsafe void AddCollectionValue(ObservableCollection<WireframeDynamicTrimManagerViewModel.TrimMethod> collection, NativeRecord91* spValue);

    /// <summary />
    protected abstract unsafe void RemoveCollectionValue(ObservableCollection<WireframeDynamicTrimManagerViewModel.TrimMethod> collection, NativeRecord91* spValue);

    /// <summary>
    ///  Implements the derived class protected destructor.
    /// </summary>
    protected override unsafe void Dispose(bool disposing)
    {
      // A second Dispose(true) returns at once, so the observers are not destroyed twice and the
      // base cleanup is not repeated.
      if (disposing)
      {
        if (m_IsDisposed)
        {
          return;
        }
        try
        {
          // op_MemberSelection yields the observer slot stored in the handle's native block, which
          // must be read before reset is called on the same handle.
          NativeMethods.DestroyManagedObserver(m_spStandardValuesObserver.op_MemberSelection());
          m_spStandardValuesObserver.reset();

          NativeMethods.DestroyManagedObserver(m_spRecentValuesObserver.op_MemberSelection());
          m_spRecentValuesObserver.reset();

          if (!m_IsDisposed)
          {
            m_IsDisposed = true;
          }
        }
        finally
        {
          // Nested finally blocks make each later step run even if an earlier one throws: base
          // cleanup, then the recent handle, then the standard handle.
          try
          {
            base.Dispose(true);
          }
          finally
          {
            try
            {
              m_spRecentValuesObserver.Dispose();
            }
            finally
            {
              try
              {
                m_spStandardValuesObserver.Dispose();
              }
              finally { }
            }
          }
        }
      }
      else
      {
        // The finalizer path leaves both handles alone and only forwards to the base.
        try { }
        finally { base.Dispose(false); }
      }
    }

    /// <summary />
    [DisplayName("EnterKeyCommand")]
    [Category("EditableValue")]
    public ICommand? EnterKeyCommand => m_EnterKeyCommand;

    /// <summary />
    private void DestroyEnterKeyCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand? oldValue = m_EnterKeyCommand;
      m_EnterKeyCommand = null;
      this.RaisePropertyChanged("EnterKeyCommand");
      (oldValue as IDisposable)?.Dispose();
    }

    /// <summary />
    [DisplayName("DeleteCommand")]
    [Category("EditableValue")]
    public ICommand? DeleteCommand => m_DeleteCommand;

    /// <summary />
    [Category("EditableValue")]
    public virtual WireframeDynamicTrimManagerViewModel.TrimMethod Value
    {
      // Plain field access with no change notification; AssignableValueViewModel2 overrides Value
      // and never uses this field.
      get => m_Value;
      set => m_Value = value;
    }

    /// <summary />
    [Category("EditableValue")]
    public bool IsEnabled { get; set; }

    /// <summary />
    [Category("EditableValue")]
    public bool IsReadOnly { get; set; }

    /// <summary />
    [Category("EditableValue")]
    public bool IsHardLocked { get; set; }

    /// <summary />
    [Category("EditableValue")]
    public bool IsSoftLocked { get; set; }

    /// <summary />
    [Category("EditableValue")]
    public bool HasSyntaxError { get; set; }

    /// <summary />
    [Category("EditableValue")]
    public bool HasValue { get; set; }

    /// <summary />
    [Category("EditableValue")]
    public ObservableCollection<WireframeDynamicTrimManagerViewModel.TrimMethod>? StandardValues
    {
      get => m_StandardValues;
      // Assignment replaces the collection instance without raising PropertyChanged.
      set => m_StandardValues = value;
    }

    /// <summary />
    [Category("EditableValue")]
    public bool UseRecentValues { get; set; }

    /// <summary />
    [Category("EditableValue")]
    public bool CanRemoveRecentValues { get; set; }

    /// <summary />
    [Category("EditableValue")]
    public ObservableCollection<WireframeDynamicTrimManagerViewModel.TrimMethod>? RecentValues
    {
      get => m_RecentValues;
      set => m_RecentValues = value;
    }

    /// <summary />
    protected virtual string DebuggerDisplay
      => @"{" + Value.ToString() + @"}";
  }
}
