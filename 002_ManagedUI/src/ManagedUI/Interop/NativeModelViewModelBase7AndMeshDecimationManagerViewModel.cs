/*
 * A base view model links a native mesh-explode manager to bound UI. It owns a model handle and an
 * observer handle, raises PropertyChanged and ErrorsChanged, and keeps a registry of destroyer
 * callbacks. Each callback is a property setter, so invoking them all with null clears every
 * registered property, and the same setters dispose what the properties held. Dispose(true) runs
 * that teardown and a native reset first, then disposes the observer handle, then the model
 * handle. MeshDecimationManagerViewModel uses the same setter pattern for its decimation editors
 * and commands, and nests the editor types and enums for selection type and result method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModelBase7 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        /// <summary>
        /// Owns the native manager block. ReleaseManagedState resets it, and Dispose(true) disposes
        /// it last.
        /// </summary>
        protected readonly NativeModelHandle2 m_spNativeModel;

        private readonly ModelObserverHandle m_spModelObserverImpl;

        private bool m_IsDisposed;

        /// <summary>
        /// A multicast chain of setters. Each RegisterCommandDestroyer call appends one, and a
        /// single invoke with null runs them all in registration order.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;

        /// <summary>
        /// Holds destroyers of several Action&lt;T&gt; types, which is why ReleaseManagedState
        /// invokes them late-bound.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Clears the commands first, then each registered property, by passing null to every
        /// setter; each setter disposes the object it held. The native model is reset only after
        /// that.
        /// </summary>
        private void ReleaseManagedState()
        {
            // The field is cleared after the invoke, so a second call finds no command destroyers
            // to run again.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }

            // The setters shown register only on non-null values, so invoking them with null adds
            // nothing to the list during this loop. A property registered twice is nulled on the
            // first call. On the second call null equals null, so nothing is raised or disposed.
            foreach (Delegate destroyer in m_PropertyDestroyers)
            {
                // DynamicInvoke is needed because the entries have different parameter types; a
                // single null argument fits any of them.
                destroyer.DynamicInvoke(new object[] { null });
            }

            // The native reset runs after the managed children are released, and before
            // Dispose(bool) frees the handles.
            m_spNativeModel.reset();
            m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so an add and a remove running at once can't
            // overwrite each other's read-combine-write of the field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // The local copy makes the null check and the call use the same delegate, even if a
            // handler is removed in between.
            PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChanged;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// The sender is always this instance. A null or empty name passes through unchanged, which
        /// WPF binding reads as all properties changed.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChanged;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        /// <summary>
        /// No errors are ever reported: HasErrors is always false, and GetErrors returns an empty
        /// array for any name, including null.
        /// </summary>
        public bool HasErrors
        {
            get
            {
                return false;
            }
        }

        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return System.Array.Empty<object>();
        }

        /// <summary>
        /// Raises ErrorsChanged even though GetErrors has nothing to return, so a listener that
        /// queries again finds no errors.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The pointer comes from the model handle. KeepAlive keeps this view model, and so its
        /// handle field, reachable until the read returns.
        /// </summary>
        public unsafe global::IMeshExplodeMeshManager* RawNativeModel
        {
            get
            {
                global::IMeshExplodeMeshManager* result = m_spNativeModel.@get();
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Each typed Register method appends one entry to the shared list. Nothing removes
        /// duplicates, so every registration is invoked once at teardown.
        /// </summary>
        protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterResultMethodDestroyer(Action<DrabeVex.Interop.MeshExplodeMeshManagerViewModel.EditableResultMethodViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterIntDestroyer(Action<EditableIntViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Nested finally blocks make each step run even if an earlier one throws. The observer
            // is still disposed after a failed ReleaseManagedState, and the model handle after a
            // failed observer disposal. With disposing false this class does nothing.
            if (disposing)
            {
                try
                {
                    ReleaseManagedState();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }

            }
        }

        /// <summary>
        /// SuppressFinalize runs only after Dispose(true) returns, so if teardown throws,
        /// finalization is not suppressed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

    }
}

namespace DrabeVex.Interop
{
    /// <summary>
    /// A tool view model for mesh decimation settings. Each editor or command property is replaced
    /// through a private setter that registers a reset callback, raises a change notification and
    /// disposes the instance it replaced.
    /// </summary>
    public class MeshDecimationManagerViewModel : ToolViewModelBase
    {
        private bool m_IsDisposed;

        /// <summary>
        /// The editor for the Mesh or Facets choice. This view model owns it and disposes it when
        /// it is replaced or cleared.
        /// </summary>
        private MeshDecimationManagerViewModel.EditableSelectionTypeViewModel m_SelectionTypeAs;

        private EditableStringViewModel m_SelectionTarget;

        private ModalContentBaseViewModelStack m_ModalContentStack;

        private MeshDecimationManagerViewModel.EditableResultMethodViewModel m_ResultUsing;

        private EditableDoubleViewModel m_PreservationAngle;

        private EditableDoubleViewModel m_ReductionGoal;

        private EditableDoubleViewModel m_ApproximateFacetShift;

        private EditableBoolViewModel m_UseNewAttributeLevel;

        private EditableBoolViewModel m_UseNewAttributeColor;

        private EditableBoolViewModel m_Preview;

        private EditableIntViewModel m_Level;

        private EditableBoolViewModel m_SeparateByLevel;

        /// <summary>
        /// The four command fields share one set-and-dispose pattern. A replaced command is
        /// disposed only if it implements IDisposable.
        /// </summary>
        private ICommand m_SelectColorCommand;

        private ICommand m_SelectLevelCommand;

        private ICommand m_SelectTargetCommand;

        private ICommand m_PreviewCommand;

        /// <summary>
        /// The Add methods forward each setter to the matching inherited Register method, one typed
        /// entry point per editor type.
        /// </summary>
        private void AddSelectionTypeDestroyer(Action<MeshDecimationManagerViewModel.EditableSelectionTypeViewModel> setter)
        {
            RegisterSelectionTypePropertyDestroyer(setter);
        }

        private void AddStringDestroyer(Action<EditableStringViewModel> setter)
        {
            RegisterStringPropertyDestroyer(setter);
        }

        private void AddModalStackDestroyer(Action<ModalContentBaseViewModelStack> setter)
        {
            RegisterModalStackPropertyDestroyer(setter);
        }

        private void AddResultMethodDestroyer(Action<MeshDecimationManagerViewModel.EditableResultMethodViewModel> setter)
        {
            RegisterResultMethodPropertyDestroyer(setter);
        }

        private void AddDoubleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            RegisterDoublePropertyDestroyer(setter);
        }

        private void AddBoolDestroyer(Action<EditableBoolViewModel> setter)
        {
            RegisterBoolPropertyDestroyer(setter);
        }

        private void AddIntDestroyer(Action<EditableIntViewModel> setter)
        {
            RegisterIntPropertyDestroyer(setter);
        }

        public MeshDecimationManagerViewModel.EditableSelectionTypeViewModel SelectionTypeAs
        {
            get
            {
                return m_SelectionTypeAs;
            }
            // Registering through AddSelectionTypeDestroyer lets the base reset this property to
            // null during teardown. A new lambda is registered on every non-null assignment.
            private set
            {
                if (value != null)
                {
                    AddSelectionTypeDestroyer(v => SelectionTypeAs = v);
                }
                MeshDecimationManagerViewModel.EditableSelectionTypeViewModel editableSelectionTypeViewModel = m_SelectionTypeAs;
                // This is a reference comparison. Assigning the current instance changes and
                // disposes nothing, although a non-null assignment has already registered another
                // destroyer above.
                if (editableSelectionTypeViewModel != value)
                {
                    MeshDecimationManagerViewModel.EditableSelectionTypeViewModel editableSelectionTypeViewModel2 = editableSelectionTypeViewModel;

                    m_SelectionTypeAs = value;
                    // The field is updated before the event, so handlers reading SelectionTypeAs
                    // see the new editor. The old editor is disposed only after the notification.
                    RaisePropertyChanged("SelectionTypeAs");
                    if (editableSelectionTypeViewModel2 != null)
                    {
                        editableSelectionTypeViewModel2.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableStringViewModel SelectionTarget
        {
            get
            {
                return m_SelectionTarget;
            }
            private set
            {
                if (value != null)
                {
                    // Assigning null skips registration, stores null, notifies and disposes the
                    // previous editor; this is how the destroyer pass clears the property.
                    AddStringDestroyer(v => SelectionTarget = v);
                }
                EditableStringViewModel editableStringViewModel = m_SelectionTarget;
                if (editableStringViewModel != value)
                {
                    EditableStringViewModel editableStringViewModel2 = editableStringViewModel;
                    m_SelectionTarget = value;
                    RaisePropertyChanged("SelectionTarget");
                    if (editableStringViewModel2 != null)
                    {
                        editableStringViewModel2.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public ModalContentBaseViewModelStack ModalContentStack
        {
            get
            {
                return m_ModalContentStack;
            }
            private set
            {
                if (value != null)
                {
                    // The modal stack is owned like the editors: replacing or clearing it disposes
                    // the previous stack.
                    AddModalStackDestroyer(v => ModalContentStack = v);
                }
                ModalContentBaseViewModelStack modalContentStack = m_ModalContentStack;
                if (modalContentStack != value)
                {
                    ModalContentBaseViewModelStack modalContentStack2 = modalContentStack;
                    m_ModalContentStack = value;
                    RaisePropertyChanged("ModalContentStack");
                    if (modalContentStack2 != null)
                    {
                        modalContentStack2.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public MeshDecimationManagerViewModel.EditableResultMethodViewModel ResultUsing
        {
            get
            {
                return m_ResultUsing;
            }
            private set
            {
                if (value != null)
                {
                    // Trace: with editor A held, assigning B registers a destroyer, stores B,
                    // raises ResultUsing and then disposes A. A later destroyer call with null
                    // stores null and disposes B.
                    AddResultMethodDestroyer(v => ResultUsing = v);
                }
                MeshDecimationManagerViewModel.EditableResultMethodViewModel editableResultMethodViewModel = m_ResultUsing;
                if (editableResultMethodViewModel != value)
                {
                    MeshDecimationManagerViewModel.EditableResultMethodViewModel editableResultMethodViewModel2 = editableResultMethodViewModel;
                    m_ResultUsing = value;
                    RaisePropertyChanged("ResultUsing");
                    if (editableResultMethodViewModel2 != null)
                    {
                        editableResultMethodViewModel2.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel PreservationAngle
        {
            get
            {
                return m_PreservationAngle;
            }
            private set
            {
                if (value != null)
                {
                    // AddDoubleDestroyer is used for all three double editors, so each one registers
                    // its own reset lambda under the same hook.
                    AddDoubleDestroyer(v => PreservationAngle = v);
                }
                EditableDoubleViewModel editableDoubleViewModel = m_PreservationAngle;
                if (editableDoubleViewModel != value)
                {
                    EditableDoubleViewModel editableDoubleViewModel2 = editableDoubleViewModel;
                    m_PreservationAngle = value;
                    RaisePropertyChanged("PreservationAngle");
                    if (editableDoubleViewModel2 != null)
                    {
                        editableDoubleViewModel2.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel ReductionGoal
        {
            get
            {
                return m_ReductionGoal;
            }
            private set
            {
                if (value != null)
                {
                    // Assigning the same double editor twice leaves two reset lambdas for
                    // ReductionGoal. At teardown the first one disposes the editor, and the second
                    // finds null already stored and does nothing.
                    AddDoubleDestroyer(v => ReductionGoal = v);
                }
                EditableDoubleViewModel editableDoubleViewModel = m_ReductionGoal;
                if (editableDoubleViewModel != value)
                {
                    EditableDoubleViewModel editableDoubleViewModel2 = editableDoubleViewModel;
                    m_ReductionGoal = value;
                    RaisePropertyChanged("ReductionGoal");
                    if (editableDoubleViewModel2 != null)
                    {
                        editableDoubleViewModel2.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel ApproximateFacetShift
        {
            get
            {
                return m_ApproximateFacetShift;
            }
            private set
            {
                if (value != null)
                {
                    AddDoubleDestroyer(v => ApproximateFacetShift = v);
                }
                EditableDoubleViewModel editableDoubleViewModel = m_ApproximateFacetShift;
                if (editableDoubleViewModel != value)
                {
                    EditableDoubleViewModel editableDoubleViewModel2 = editableDoubleViewModel;
                    m_ApproximateFacetShift = value;
                    RaisePropertyChanged("ApproximateFacetShift");
                    if (editableDoubleViewModel2 != null)
                    {
                        editableDoubleViewModel2.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel UseNewAttributeLevel
        {
            get
            {
                return m_UseNewAttributeLevel;
            }
            private set
            {
                if (value != null)
                {
                    // All four bool editors register through AddBoolDestroyer. Each lambda still
                    // targets its own property, so clearing one never touches the others.
                    AddBoolDestroyer(v => UseNewAttributeLevel = v);
                }
                EditableBoolViewModel editableBoolViewModel = m_UseNewAttributeLevel;
                if (editableBoolViewModel != value)
                {
                    EditableBoolViewModel editableBoolViewModel2 = editableBoolViewModel;
                    m_UseNewAttributeLevel = value;
                    RaisePropertyChanged("UseNewAttributeLevel");
                    if (editableBoolViewModel2 != null)
                    {
                        editableBoolViewModel2.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel UseNewAttributeColor
        {
            get
            {
                return m_UseNewAttributeColor;
            }
            private set
            {
                if (value != null)
                {
                    AddBoolDestroyer(v => UseNewAttributeColor = v);
                }
                EditableBoolViewModel editableBoolViewModel = m_UseNewAttributeColor;
                if (editableBoolViewModel != value)
                {
                    EditableBoolViewModel editableBoolViewModel2 = editableBoolViewModel;
                    m_UseNewAttributeColor = value;
                    RaisePropertyChanged("UseNewAttributeColor");
                    if (editableBoolViewModel2 != null)
                    {
                        editableBoolViewModel2.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel Preview
        {
            get
            {
                return m_Preview;
            }
            private set
            {
                if (value != null)
                {
                    AddBoolDestroyer(v => Preview = v);
                }
                EditableBoolViewModel editableBoolViewModel = m_Preview;
                if (editableBoolViewModel != value)
                {
                    EditableBoolViewModel editableBoolViewModel2 = editableBoolViewModel;
                    m_Preview = value;
                    RaisePropertyChanged("Preview");
                    if (editableBoolViewModel2 != null)
                    {
                        editableBoolViewModel2.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableIntViewModel Level
        {
            get
            {
                return m_Level;
            }
            private set
            {
                if (value != null)
                {
                    // Level is the only int editor and uses AddIntDestroyer.
                    AddIntDestroyer(v => Level = v);
                }
                EditableIntViewModel editableIntViewModel = m_Level;
                if (editableIntViewModel != value)
                {
                    EditableIntViewModel editableIntViewModel2 = editableIntViewModel;
                    m_Level = value;
                    RaisePropertyChanged("Level");
                    if (editableIntViewModel2 != null)
                    {
                        editableIntViewModel2.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel SeparateByLevel
        {
            get
            {
                return m_SeparateByLevel;
            }
            private set
            {
                if (value != null)
                {
                    AddBoolDestroyer(v => SeparateByLevel = v);
                }
                EditableBoolViewModel editableBoolViewModel = m_SeparateByLevel;
                if (editableBoolViewModel != value)
                {
                    EditableBoolViewModel editableBoolViewModel2 = editableBoolViewModel;
                    m_SeparateByLevel = value;
                    RaisePropertyChanged("SeparateByLevel");
                    if (editableBoolViewModel2 != null)
                    {
                        editableBoolViewModel2.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectColor")]
        public ICommand SelectColorCommand
        {
            get
            {
                return m_SelectColorCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Commands register through RegisterCommandDestroyer, not a typed list, so at
                    // teardown they are all cleared by a single multicast call.
                    RegisterCommandDestroyer(command => SelectColorCommand = command);
                }
                ICommand now = m_SelectColorCommand;
                if (now != value)
                {
                    ICommand command = now;
                    m_SelectColorCommand = value;
                    RaisePropertyChanged("SelectColorCommand");
                    IDisposable disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectLevel")]
        public ICommand SelectLevelCommand
        {
            get
            {
                return m_SelectLevelCommand;
            }
            private set
            {
                if (value != null)
                {
                    // If a destroyer sets SelectLevelCommand to null, the null branch skips
                    // registration, so the command chain does not grow during teardown.
                    RegisterCommandDestroyer(command => SelectLevelCommand = command);
                }
                ICommand now = m_SelectLevelCommand;
                if (now != value)
                {
                    ICommand command = now;
                    m_SelectLevelCommand = value;
                    RaisePropertyChanged("SelectLevelCommand");
                    IDisposable disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectTarget")]
        public ICommand SelectTargetCommand
        {
            get
            {
                return m_SelectTargetCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SelectTargetCommand = command);
                }
                ICommand now = m_SelectTargetCommand;
                if (now != value)
                {
                    ICommand command = now;
                    m_SelectTargetCommand = value;
                    RaisePropertyChanged("SelectTargetCommand");
                    IDisposable disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => PreviewCommand = command);
                }
                ICommand now = m_PreviewCommand;
                if (now != value)
                {
                    ICommand command = now;
                    m_PreviewCommand = value;
                    RaisePropertyChanged("PreviewCommand");
                    IDisposable disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The flag is only set here. base.Dispose(true) runs in the finally block, so the base
        /// teardown happens even if this block throws. With disposing false, only
        /// base.Dispose(false) runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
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
                return;
            }
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// A selection-type editor built on AssignValueEditor, so Value parses command strings into
        /// SelectionType.
        /// </summary>
        public class EditableSelectionTypeViewModel : AssignValueEditor
        {
            private bool m_IsDisposed;

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        // Only the first call changes the flag, but the finally block runs
                        // base.Dispose(true) on every call.
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }

                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                    return;
                }
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// A result-method editor on EditableBase. Only the first Dispose(true) sets its flag, and
        /// every call passes on to the base.
        /// </summary>
        public class EditableResultMethodViewModel : EditableBase
        {
            private bool m_IsDisposed;

            [HandleProcessCorruptedStateExceptions]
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
                    return;
                }
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Two result choices: Copy is 0 and Modify is 1, by declaration order.
        /// </summary>
        public enum ResultMethod
        {
            Copy,
            Modify
        }

        /// <summary>
        /// These are the values AssignValueEditor parses: "Mesh" or "0" give Mesh, and "Facets" or
        /// "1" give Facets.
        /// </summary>
        public enum SelectionType
        {
            Mesh,
            Facets
        }
    }
}
