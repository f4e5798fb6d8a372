/*
 * Specializes the editable-value base for the ResultMethod enum. It adds AssignValueCommand, which
 * parses a string such as "Modify" into the enum and stores it in Value. It also supplies the two
 * hooks that turn a native record into a ResultMethod and add it to or remove it from a
 * collection. The command follows the same destroyer pattern as the view models.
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
  public class AssignableEditableValue : EditableValueBase
  {
    private bool m_IsDisposed;

    private ICommand m_AssignValueCommand;

    public unsafe AssignableEditableValue(IMeshExplodeMeshManager.IEditableResultMethod* nativeModel) : base(nativeModel)
    {
      // The command is built from OnAssignValueCommand, which takes its parameter as a string.
      m_AssignValueCommand = new QuameFen.MVVM.RelayParameterizedCommand(OnAssignValueCommand);
      RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
    }

    [Browsable(false)]
    [DisplayName("AssignValueCommand")]
    public ICommand AssignValueCommand
    {
      get
      {
        return m_AssignValueCommand;
      }
    }

    private void DestroyAssignValueCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand oldValue = m_AssignValueCommand;
      m_AssignValueCommand = null;
      RaisePropertyChanged("AssignValueCommand");
      IDisposable s = oldValue as IDisposable;
      if (s != null)
        s.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Overridden as an automatic property, so reads and writes through this class use its own
    /// backing field, not the base m_Value.
    /// </summary>
    public override MeshExplodeMeshManagerViewModel.ResultMethod Value { get; set; }

    /// <summary>
    /// Enum.Parse is case-sensitive here: "Modify" or "1" gives Modify, "modify" or an empty string
    /// throws ArgumentException, null throws ArgumentNullException, and a numeric string such as
    /// "7" gives an unnamed value. The type passed in comes from a boxed Copy, which is
    /// typeof(ResultMethod).
    /// </summary>
    private void OnAssignValueCommand(string value)
    {
      Value = (MeshExplodeMeshManagerViewModel.ResultMethod) Enum.Parse(((object) MeshExplodeMeshManagerViewModel.ResultMethod.Copy).GetType(), value);
      GC.KeepAlive(this);
    }

    protected override unsafe void AddCollectionValue(ObservableCollection<MeshExplodeMeshManagerViewModel.ResultMethod> collection, NativeInterop.NativeRecord72* spValue)
    {
      // Target is read as an integer and cast straight to ResultMethod, so a native 1 adds Modify.
      collection.Add((MeshExplodeMeshManagerViewModel.ResultMethod) (*spValue->Target));
    }

    protected override unsafe void RemoveCollectionValue(ObservableCollection<MeshExplodeMeshManagerViewModel.ResultMethod> collection, NativeInterop.NativeRecord72* spValue)
    {
      // ObservableCollection.Remove drops only the first equal entry and returns false, leaving
      // the collection unchanged, when none matches.
      collection.Remove((MeshExplodeMeshManagerViewModel.ResultMethod) (*spValue->Target));
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          if (!m_IsDisposed)
            m_IsDisposed = true;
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
