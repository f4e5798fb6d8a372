/*
 * Concrete trim-method editor that converts native value records into TrimMethod items for the
 * standard and recent lists kept by the abstract base. It exposes AssignValueCommand, whose
 * handler parses a string into Value. Value is overridden as an auto-property, so it is stored
 * here rather than in the base's m_Value, and the base's DebuggerDisplay reads this override.
 * Dispose(true) marks this layer and then continues into EditableValueViewModel3's cleanup from a
 * finally block.
 */
using DrabeVex.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
  /// <summary />
  public partial class AssignableValueViewModel2 : EditableValueViewModel3
  {
    bool m_IsDisposed;
    ICommand? m_AssignValueCommand;

    /// <summary>The record holds the native trim method value; it is added as its enum.</summary>
    protected override unsafe void AddCollectionValue(ObservableCollection<WireframeDynamicTrimManagerViewModel.TrimMethod> collection, NativeInterop.NativeRecord91* spValue)
      => collection.Add((WireframeDynamicTrimManagerViewModel.TrimMethod)(*spValue->Target));

    /// <summary />
    protected override unsafe void RemoveCollectionValue(ObservableCollection<WireframeDynamicTrimManagerViewModel.TrimMethod> collection, NativeInterop.NativeRecord91* spValue)
      => collection.Remove((WireframeDynamicTrimManagerViewModel.TrimMethod)(*spValue->Target));

    /// <summary>
    ///  Implements the derived class protected destructor.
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
        try { }
        finally { base.Dispose(false); }
      }
    }

    /// <summary />
    [Browsable(false)]
    [DisplayName("AssignValueCommand")]
    public ICommand? AssignValueCommand => m_AssignValueCommand;

    /// <summary />
    private void DestroyAssignValueCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand? oldValue = m_AssignValueCommand;
      m_AssignValueCommand = null;
      this.RaisePropertyChanged("AssignValueCommand");
      (oldValue as IDisposable)?.Dispose();
    }

    /// <summary />
    public override WireframeDynamicTrimManagerViewModel.TrimMethod Value { get; set; }

    /// <summary>
    /// Follows Enum.Parse rules: case-sensitive names or numeric strings, with exceptions on
    /// unknown names or null. The auto-property setter raises no PropertyChanged of its own.
    /// </summary>
    void OnAssignValueCommand(string? value)
      => Value = (WireframeDynamicTrimManagerViewModel.TrimMethod)Enum.Parse(typeof(WireframeDynamicTrimManagerViewModel.TrimMethod), value);
  }
}
