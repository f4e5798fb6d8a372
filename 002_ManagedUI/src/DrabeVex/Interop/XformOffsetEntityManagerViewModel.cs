/*
 * Holds the seven editable value wrappers of the offset dialog, two integers, a double and four
 * booleans, each as a property whose private setter plugs into the base's teardown. Assigning a
 * non-null wrapper adds a destroyer to the base list through the Register*PropertyDestroyer method
 * that matches its type. During Dispose(true) the base calls every destroyer with null. That runs
 * these same setters, raises PropertyChanged for each property and disposes the wrapper each one
 * held.
 */
using global::System.ComponentModel;
using global::System.Linq;
using global::System.Runtime.CompilerServices;


namespace DrabeVex.Interop
{
  public partial class XformOffsetEntityManagerViewModel : CommandDialogViewModelBase
  {
    /// <summary>
    /// These are the backing fields for the wrappers. The setters below are what register
    /// destroyers and raise notifications, so assigning a field directly would skip both.
    /// </summary>
    private global::ManagedUI.Interop.EditableIntViewModel m_Number;
    private global::ManagedUI.Interop.EditableDoubleViewModel m_Distance;
    private global::ManagedUI.Interop.EditableBoolViewModel m_AutoPreview;
    private global::ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeLevel;
    private global::ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeColor;
    private global::ManagedUI.Interop.EditableIntViewModel m_Level;
    private global::ManagedUI.Interop.EditableBoolViewModel m_SeparateByLevel;

    public global::ManagedUI.Interop.EditableIntViewModel Number
    {
      get
      {
        return m_Number;
      }
      // The typed register call matches the wrapper type, so the base stores an
      // Action<EditableIntViewModel> that DynamicInvoke can later call with a null argument. Each
      // non-null set adds another entry; in teardown the first null call clears and disposes, and
      // later calls find the field already null.
      private set
      {
        if (value != null) {
            RegisterIntPropertyDestroyer(property => Number = property);
        }
        // This is a reference comparison: setting the same wrapper again raises nothing and
        // disposes nothing, though a destroyer was still registered above.
        if (m_Number != value) {
          global::ManagedUI.Interop.EditableIntViewModel old = m_Number;
          m_Number = value;
          RaisePropertyChanged("Number");
          ((global::System.IDisposable)old)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    public global::ManagedUI.Interop.EditableDoubleViewModel Distance
    {
      get
      {
        return m_Distance;
      }
      // Distance registers through the double-typed method; otherwise its lifecycle is the same as
      // Number's.
      private set
      {
        if (value != null) {
            RegisterDoublePropertyDestroyer(property => Distance = property);
        }
        if (m_Distance != value) {
          global::ManagedUI.Interop.EditableDoubleViewModel old = m_Distance;
          m_Distance = value;
          RaisePropertyChanged("Distance");
          ((global::System.IDisposable)old)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    public global::ManagedUI.Interop.EditableBoolViewModel AutoPreview
    {
      get
      {
        return m_AutoPreview;
      }
      // The boolean wrappers register through RegisterBoolPropertyDestroyer, and the old wrapper
      // is disposed only after listeners have been told of the new one.
      private set
      {
        if (value != null) {
            RegisterBoolPropertyDestroyer(property => AutoPreview = property);
        }
        if (m_AutoPreview != value) {
          global::ManagedUI.Interop.EditableBoolViewModel old = m_AutoPreview;
          m_AutoPreview = value;
          RaisePropertyChanged("AutoPreview");
          ((global::System.IDisposable)old)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    public global::ManagedUI.Interop.EditableBoolViewModel UseNewAttributeLevel
    {
      get
      {
        return m_UseNewAttributeLevel;
      }
      private set
      {
        if (value != null) {
            RegisterBoolPropertyDestroyer(property => UseNewAttributeLevel = property);
        }
        if (m_UseNewAttributeLevel != value) {
          global::ManagedUI.Interop.EditableBoolViewModel old = m_UseNewAttributeLevel;
          m_UseNewAttributeLevel = value;
          RaisePropertyChanged("UseNewAttributeLevel");
          ((global::System.IDisposable)old)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    public global::ManagedUI.Interop.EditableBoolViewModel UseNewAttributeColor
    {
      get
      {
        return m_UseNewAttributeColor;
      }
      private set
      {
        if (value != null) {
            RegisterBoolPropertyDestroyer(property => UseNewAttributeColor = property);
        }
        if (m_UseNewAttributeColor != value) {
          global::ManagedUI.Interop.EditableBoolViewModel old = m_UseNewAttributeColor;
          m_UseNewAttributeColor = value;
          RaisePropertyChanged("UseNewAttributeColor");
          ((global::System.IDisposable)old)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Level is an integer wrapper like Number and is torn down the same way.
    /// </summary>
    public global::ManagedUI.Interop.EditableIntViewModel Level
    {
      get
      {
        return m_Level;
      }
      private set
      {
        if (value != null) {
            RegisterIntPropertyDestroyer(property => Level = property);
        }
        if (m_Level != value) {
          global::ManagedUI.Interop.EditableIntViewModel old = m_Level;
          m_Level = value;
          RaisePropertyChanged("Level");
          ((global::System.IDisposable)old)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    public global::ManagedUI.Interop.EditableBoolViewModel SeparateByLevel
    {
      get
      {
        return m_SeparateByLevel;
      }
      // In teardown the null call lands here like every other wrapper's: the field clears,
      // "SeparateByLevel" is raised, and the previous wrapper is disposed. A null old value is
      // skipped by ?.
      private set
      {
        if (value != null) {
            RegisterBoolPropertyDestroyer(property => SeparateByLevel = property);
        }
        if (m_SeparateByLevel != value) {
          global::ManagedUI.Interop.EditableBoolViewModel old = m_SeparateByLevel;
          m_SeparateByLevel = value;
          RaisePropertyChanged("SeparateByLevel");
          ((global::System.IDisposable)old)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }
  }
}
