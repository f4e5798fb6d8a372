/*
 * Defines two base view models that wrap native models and report changes through
 * INotifyPropertyChanged and INotifyDataErrorInfo. It also defines an editable brush-type value
 * view model and a concrete input view model built on the second base. Derived members register
 * setter delegates for their commands and properties. On disposal, ReleaseResources calls every
 * registered setter with null, which clears and disposes each held value, and then resets the
 * native model pointer. Dispose next tears down the native observer and then the native model,
 * using nested finally blocks so each step runs even if an earlier one throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using static DrabeVex.Interop.FacetSelectionViewModel;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EditableFacetSelectionBaseViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Event backing fields. The accessors below combine and remove handlers under a lock, and
        /// the raise methods read each field once.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Native model and observer wrappers owned by this instance; both are disposed at the end
        /// of Dispose(true).
        /// </summary>
        protected readonly global::NativeFacetSelectionModel m_spNativeModel;
        private readonly global::NativeModelObserver2 m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate that combines every registered command setter, so a single call with
        /// null clears all of them.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Property setters of different Action&lt;T&gt; types, held as Delegate so one list can
        /// store them all; they are invoked dynamically on release.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Clears managed state before native state: commands first, then properties, then the
        /// native model pointer, and finally marks the instance disposed.
        /// </summary>
        private void ReleaseResources()
        {
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Each registered setter receives null, so every command is detached, announced as
                // changed and disposed if disposable. The field is then dropped so a second
                // release does not call the setters again.
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            foreach (Delegate destroyer in this.m_PropertyDestroyers)
            {
                // DynamicInvoke binds the single null argument to whatever T each Action<T> takes.
                // An exception in a setter surfaces wrapped in TargetInvocationException and ends
                // the loop early.
                destroyer.DynamicInvoke(new object[] { null });
            }
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized makes each accessor lock on this instance, so concurrent subscribe and
            // unsubscribe calls do not lose handlers. Delegate.Remove returns null once the last
            // handler is gone.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reading the field once into a local keeps the null check and the call on the same
            // delegate, even if a handler is removed on another thread in between.
            PropertyChangedEventHandler handler = this.m_PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Raised with this instance as sender, so handlers receive the view model rather than
            // the caller.
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Together with GetErrors, this tells bindings there is never a validation error.
        /// RaiseErrorsChanged can still prompt them to re-query, and they then find none.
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

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reads the raw interface pointer through the native model wrapper. KeepAlive stops this
        /// view model from being collected before that read completes.
        /// </summary>
        public unsafe global::IFacetSelection* RawNativeModel
        {
            get
            {
                global::IFacetSelection* nativePtr = this.m_spNativeModel.GetFacetSelection();

                GC.KeepAlive(this);
                return nativePtr;
            }
        }

        /// <summary>
        /// The numbered methods differ only in the setter type they accept. All of them add to the
        /// same list, so ReleaseResources clears properties of every registered kind.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterPropertyDestroyer2(Action<EditableDoubleViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterPropertyDestroyer3(Action<DrabeVex.Interop.FacetSelectionViewModel.EditableBrushTypeViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterPropertyDestroyer4(Action<DrabeVex.Interop.FacetSelectionViewModel.EditableBrushBoundaryMethodViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterPropertyDestroyer5(Action<MCCoreBase.Interop.Color.ColorReferenceViewModelCollection> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Delegate.Combine appends, so the setters run in registration order when the combined
        /// delegate is invoked with null.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            this.m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only explicit disposal releases anything at this level; with disposing false this
            // method does nothing.
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    // Nested finally blocks: the observer is disposed even if ReleaseResources
                    // throws, and the native model is disposed even if the observer throws too.
                    try
                    {
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        // Disposed last, after ReleaseResources has already reset the pointer it
                        // holds.
                        this.m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Suppresses finalization once explicit disposal has run, so the disposing-false path
            // is not taken for this instance afterwards.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EditableBrushTypeBaseViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Same structure as the class above, but bound to the brush-type native model and its
        /// observer.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly global::NativeEditableBrushTypeModel m_spNativeModel;
        private readonly global::NativeEditableBrushTypeObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        private void ReleaseResources()
        {
            // Same release order as the facet selection base: command setters, property setters,
            // native pointer reset, disposed flag.
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            foreach (Delegate destroyer in this.m_PropertyDestroyers)
            {
                destroyer.DynamicInvoke(new object[] { null });
            }
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = this.m_PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Get-only virtual auto property: it keeps the default false unless a constructor assigns
        /// it, and derived types may override it.
        /// </summary>
        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return System.Array.Empty<object>();
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Pointer to the brush-type interface, read from the native model wrapper and kept valid
        /// for the read by KeepAlive.
        /// </summary>
        public unsafe global::IFacetSelection.IEditableBrushType* RawNativeModel
        {
            get
            {
                global::IFacetSelection.IEditableBrushType* nativePtr = this.m_spNativeModel.GetEditableBrushType();

                GC.KeepAlive(this);
                return nativePtr;
            }
        }

        /// <summary>
        /// Receives the EnterKeyCommand and AssignValueCommand setters of the derived classes, so
        /// one invocation with null clears both.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            this.m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Same nested order as the first base: release managed state, then dispose the
            // observer, then the native model.
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        this.m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // After the explicit teardown, finalization is suppressed so the disposing-false path
            // does not run later.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public abstract class EditableValueViewModelBase : EditableBrushTypeBaseViewModel, IDisposable
    {
        private ICommand m_EnterKeyCommand;
        /// <summary>
        /// Storage behind the base Value; an override of Value may keep its own storage instead.
        /// </summary>
        private BrushType m_value;

        public virtual BrushType Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }

        /// <summary>
        /// The state flags are plain auto properties: changing them raises no PropertyChanged, so a
        /// bound view reads them only when it binds or re-reads.
        /// </summary>
        public bool IsEnabled { get; set; }

        public bool IsHardLocked { get; set; }

        public bool IsSoftLocked { get; set; }

        public bool HasSyntaxError { get; set; }

        public bool HasValue { get; set; }

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return this.m_EnterKeyCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Puts the setter into the base command destroyer, so base disposal sets this
                    // command to null and disposes it if it is disposable.
                    this.RegisterCommandDestroyer(new Action<ICommand>(command => this.EnterKeyCommand = command));
                }
                System.IDisposable disposable = (object)(ICommand)this.m_EnterKeyCommand as System.IDisposable;
                // Reference check: reassigning the same command does not raise a change or dispose
                // it.
                if ((object)value != (object)(ICommand)this.m_EnterKeyCommand)
                {
                    System.IDisposable previous = disposable;
                    this.m_EnterKeyCommand = value;
                    this.RaisePropertyChanged("EnterKeyCommand");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Has nothing of its own to release; both branches only forward the flag to the base
            // inside finally.
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }

    public class EditableBrushTypeInputViewModel : EditableValueViewModelBase
    {
        private ICommand m_AssignValueCommand;

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            {
                return this.m_AssignValueCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(new Action<ICommand>(command => this.AssignValueCommand = command));
                }
                // The as-cast is null for commands that are not IDisposable, and those are
                // replaced without being disposed.
                System.IDisposable disposable = this.m_AssignValueCommand as System.IDisposable;
                if ((object)value != this.m_AssignValueCommand)
                {
                    System.IDisposable previous = disposable;
                    this.m_AssignValueCommand = value;
                    this.RaisePropertyChanged("AssignValueCommand");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Overrides Value with its own auto property, so values set through this type are stored
        /// apart from the base's backing field.
        /// </summary>
        public override BrushType Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive here. An unknown name throws ArgumentException, null
            // throws ArgumentNullException, and a numeric string such as "3" yields (BrushType)3
            // whether or not a member has that value. No PropertyChanged is raised for the new
            // Value.
            this.Value = (BrushType)Enum.Parse(typeof(BrushType), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    // Both branches pass the disposing flag on unchanged, so the base teardown
                    // runs exactly once per call.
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
