/*
 * Holds the shared state of an editable ResultMethod value: the current Value, flags such as
 * IsEnabled, IsReadOnly and HasSyntaxError, and lists of standard and recent values. Its EnterKey
 * and Delete commands call straight into the native model. Two NativeHandle objects hold the
 * observer slots for the standard and recent lists, and derived classes turn each native record
 * into a ResultMethod through AddCollectionValue and RemoveCollectionValue. Disposal first
 * detaches both observers, then runs the base teardown, and then frees the two handle blocks.
 */
#region Used Namespaces
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Collections.Specialized;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Globalization;
    using global::System.IO;
    using global::System.Linq;
    using global::System.Runtime.ExceptionServices;
    using global::System.Runtime.InteropServices;
    using global::System.Windows.Input;
    using global::System.Xml;
    using global::DrabeVex.ViewModels;
#endregion

namespace ManagedUI.Interop
{
  /// <summary>
  /// The debugger shows the DebuggerDisplay string, such as {Copy}; nq leaves out the surrounding
  /// quotes.
  /// </summary>
  [DebuggerDisplay("{DebuggerDisplay,nq}")]
  public abstract class EditableValueBase : ResultMethodModelViewModelBase, IDisposable
  {
    private bool m_IsDisposed;

    private ICommand m_EnterKeyCommand;

    private ICommand m_DeleteCommand;

    private MeshExplodeMeshManagerViewModel.ResultMethod m_Value;

    private ObservableCollection<MeshExplodeMeshManagerViewModel.ResultMethod> m_StandardValues;

    private ObservableCollection<MeshExplodeMeshManagerViewModel.ResultMethod> m_RecentValues;

    /// <summary>
    /// Both handles are created in the constructor and freed only at the end of Dispose(true);
    /// DestroyObservers detaches and resets them before that.
    /// </summary>
    private readonly NativeHandle m_spStandardValuesObserver;

    private readonly NativeHandle m_spRecentValuesObserver;

    protected unsafe EditableValueBase(IMeshExplodeMeshManager.IEditableResultMethod* nativeModel) : base(nativeModel)
    {
      m_spStandardValuesObserver = new NativeHandle();
      m_spRecentValuesObserver = new NativeHandle();
      // Both lists start empty; the setters can replace them but raise no PropertyChanged, so a
      // binding keeps whatever instance it read first.
      m_StandardValues = new ObservableCollection<MeshExplodeMeshManagerViewModel.ResultMethod>();
      m_RecentValues = new ObservableCollection<MeshExplodeMeshManagerViewModel.ResultMethod>();
      // Each command calls the native model on every execution through RawNativeModel.
      m_EnterKeyCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->EnterKey());
      RegisterPropertyDestroyer(DestroyEnterKeyCommandProperty);
      m_DeleteCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Delete());
    }

    /// <summary>
    /// Receives a native record whose Target holds the value; the caller picks which collection the
    /// converted value goes to or leaves.
    /// </summary>
    protected abstract unsafe void AddCollectionValue(ObservableCollection<MeshExplodeMeshManagerViewModel.ResultMethod> collection, NativeInterop.NativeRecord72* spValue);

    protected abstract unsafe void RemoveCollectionValue(ObservableCollection<MeshExplodeMeshManagerViewModel.ResultMethod> collection, NativeInterop.NativeRecord72* spValue);

    /// <summary>
    /// The m_IsDisposed check makes this run once. Each observer is detached through the target
    /// pointer its handle holds and only then reset, so the detach call reads the slot before it is
    /// released.
    /// </summary>
    private unsafe void DestroyObservers()
    {
      if (m_IsDisposed)
        return;
      global::NativeMethods.DetachObserver(m_spStandardValuesObserver.op_MemberSelection());
      m_spStandardValuesObserver.reset();
      global::NativeMethods.DetachObserver(m_spRecentValuesObserver.op_MemberSelection());
      m_spRecentValuesObserver.reset();
      // The flag is set last, so if a detach call throws it stays false.
      if (!m_IsDisposed)
        m_IsDisposed = true;
    }

    [Category("EditableValue")]
    [DisplayName("EnterKeyCommand")]
    public ICommand EnterKeyCommand
    {
      get
      {
        return m_EnterKeyCommand;
      }
    }

    private void DestroyEnterKeyCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand oldValue = m_EnterKeyCommand;
      m_EnterKeyCommand = null;
      RaisePropertyChanged("EnterKeyCommand");
      IDisposable s = oldValue as IDisposable;
      if (s != null)
        s.Dispose();
      GC.KeepAlive(this);
    }

    [Category("EditableValue")]
    [DisplayName("DeleteCommand")]
    public ICommand DeleteCommand
    {
      get
      {
        return m_DeleteCommand;
      }
    }

    /// <summary>
    /// Virtual with a plain backing field and no change notification; AssignableEditableValue
    /// overrides it.
    /// </summary>
    [Category("EditableValue")]
    public virtual MeshExplodeMeshManagerViewModel.ResultMethod Value
    {
      get
      {
        return m_Value;
      }
      set
      {
        m_Value = value;
      }
    }

    /// <summary>
    /// These flags are automatic properties, so setting them raises no PropertyChanged; MarshalAs
    /// U1 marshals each bool as one byte.
    /// </summary>
    [Category("EditableValue")]
    public bool IsEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    [Category("EditableValue")]
    public bool IsReadOnly
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    [Category("EditableValue")]
    public bool IsHardLocked
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    [Category("EditableValue")]
    public bool IsSoftLocked
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    [Category("EditableValue")]
    public bool HasSyntaxError
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    [Category("EditableValue")]
    public bool HasValue
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    /// <summary>
    /// Returns the list that is stored now; replacing it through the setter does not move items
    /// from the old list.
    /// </summary>
    [Category("EditableValue")]
    public ObservableCollection<MeshExplodeMeshManagerViewModel.ResultMethod> StandardValues
    {
      get
      {
        return m_StandardValues;
      }
      set
      {
        m_StandardValues = value;
      }
    }

    [Category("EditableValue")]
    public bool UseRecentValues
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    [Category("EditableValue")]
    public bool CanRemoveRecentValues
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    [Category("EditableValue")]
    public ObservableCollection<MeshExplodeMeshManagerViewModel.ResultMethod> RecentValues
    {
      get
      {
        return m_RecentValues;
      }
      set
      {
        m_RecentValues = value;
      }
    }

    /// <summary>
    /// Reads the virtual Value, so an override decides what the debugger shows: Modify shows as
    /// {Modify}, and an unnamed value such as 7 shows as {7}.
    /// </summary>
    protected virtual string DebuggerDisplay
    {
      get
      {
        string str = "{" + Value.ToString() + "}";
        GC.KeepAlive(this);
        return str;
      }
    }

    /// <summary>
    /// Each step sits in the finally of the one before, in this order: DestroyObservers,
    /// base.Dispose(true), the recent-value handle, then the standard-value handle, so a throw in
    /// one step skips none of the rest. With disposing false the call only goes to the base and
    /// leaves the handles alone.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          DestroyObservers();
        }
        finally
        {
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
              m_spStandardValuesObserver.Dispose();
            }
          }
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
