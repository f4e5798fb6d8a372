namespace ManagedUI.Interop {
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows;
using System.Windows.Input;

/// <summary>
///     A view model over a native 'IMeshTrimToPlaneManager::IEditableSelectMethod'.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))] public partial class ObservableViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
    /// <summary>
    /// Owned native select-method handle; reset in ReleaseOwnedResources and disposed last in
    /// Dispose(true), so it must outlive every destroyer call.
    /// </summary>
    protected readonly NativeEditableSelectMethodHandle m_spNativeModel;
    private readonly NativeSelectObserverHandle m_spModelObserverImpl;
    private bool m_IsDisposed;
    /// <summary>
    /// Multicast delegate built by RegisterCommandDestroyer; invoking it with null clears every
    /// registered command property in one call.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;
    private readonly List<Delegate> m_PropertyDestroyers;
    public unsafe ObservableViewModel(IMeshTrimToPlaneManager.IEditableSelectMethod* nativeModel) {
        m_spNativeModel = new NativeEditableSelectMethodHandle(nativeModel);
        m_spModelObserverImpl = new NativeSelectObserverHandle();
        m_PropertyDestroyers = new List<Delegate>();
    }
    /// <summary>
    /// Releases commands and child view models before the native model is reset, so each old
    /// command or child is disposed while the native object it may use still exists.
    /// </summary>
    private void ReleaseOwnedResources() {
        if (m_CommandDestroyer != null) {
            // Each combined setter assigns null, which raises PropertyChanged and disposes the old
            // command if it implements IDisposable.
            m_CommandDestroyer(null);
            // Cleared so a second call does not run the setters again.
            m_CommandDestroyer = null;
        }
        // Each destroyer takes one argument of its own property type, so DynamicInvoke with a
        // single null argument works for every registered kind.
        foreach (Delegate destroyer in m_PropertyDestroyers) {
            destroyer.DynamicInvoke(new Object[] {
                null
            });
        }
        // Runs after the destroyers above, so the native model is dropped only once nothing here
        // still points at it.
        m_spNativeModel.reset();
        if ( !m_IsDisposed ) {
            m_IsDisposed = true;
        }
    }
    #region INotifyPropertyChanged implementation
    public virtual event PropertyChangedEventHandler PropertyChanged;
    [SpecialName] protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1) {
        // A null check before raising; with no subscribers the event field is null and calling it
        // would throw.
        if (PropertyChanged != null) {
            PropertyChanged(value0, value1);
        }
    }
    public virtual void RaisePropertyChanged(string propertyName) {
        raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
    #region INotifyDataErrorInfo implementation
    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
    public virtual bool HasErrors {
        get;
    }
    [SpecialName] protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1) {
        if (ErrorsChanged != null) {
            ErrorsChanged(value0, value1);
        }
    }
    public void RaiseErrorsChanged(string propertyName) {
        raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }
    public System.Collections.IEnumerable GetErrors(string propertyName) {
        return Array.Empty<object>();
    }
    #endregion
    #region Properties
    /// <summary>
    ///     Retrieves the raw 'IMeshTrimToPlaneManager::IEditableSelectMethod*' held by this
    ///     'ObservableViewModel'.
    /// </summary>
    public unsafe IMeshTrimToPlaneManager.IEditableSelectMethod* RawNativeModel {
        get {
            // GC.KeepAlive keeps this object reachable until the pointer has been read, so a
            // finalizer cannot release the native model during the call.
            IMeshTrimToPlaneManager.IEditableSelectMethod* value = m_spNativeModel.GetSelectMethodPointer();
            GC.KeepAlive(this);
            return value;
        }
    }
    #endregion
    #region Methods
    protected void RegisterCommandDestroyer(Action<ICommand> setter) {
        // Combine appends, so every setter is kept; a property set more than once with a non-null
        // value adds its setter again each time.
        m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer,
                                                                setter);
        GC.KeepAlive(this);
    }
    /// <summary>
    ///     Disposes this 'ObservableViewModel'. You should call this method at the end of the 'ObservableViewModel's lifetime in a 'finally'
    ///     block of a 'try' to release any memory, process resources or other resources owned by the
    ///     underlying native C++ class in an orderly manner. Please do not use the 'ObservableViewModel' instance
    ///     after it has been disposed.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        // Only the disposing path releases anything; with false no managed member is touched,
        // since it may already be finalized.
        if ( disposing ) {
            try {
                ReleaseOwnedResources();
            }
            finally {
                // Nested finally blocks make sure the observer and then the native model are
                // disposed even if an earlier step throws.
                try {
                    m_spModelObserverImpl.Dispose();
                }
                finally {
                    m_spNativeModel.Dispose();
                }
            }
        }
    }
    /// <summary>
    ///     Disposes this 'ObservableViewModel'. You should call this method at the end of the 'ObservableViewModel's lifetime in a 'finally'
    ///     block of a 'try' to release any memory, process resources or other resources owned by the
    ///     underlying native C++ class in an orderly manner. Please do not use the 'ObservableViewModel' instance
    ///     after it has been disposed.
    /// </summary>
    public void Dispose() {
        Dispose(true);
        // Finalization is suppressed because Dispose(true) has already released the native
        // resources.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion
}

}
