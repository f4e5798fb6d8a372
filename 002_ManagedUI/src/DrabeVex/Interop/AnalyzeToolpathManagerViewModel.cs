/*
 * Turns a native toolpath-analysis manager into a bindable view model built from three layers.
 * AnalyzeToolpathManagerViewModel wraps DisplayAs, DisplayTool, DisplayHolder and Opacity.
 * CommandBarViewModelBase adds OK, Apply, Cancel and Help commands that call straight into the
 * native manager. NativeModelViewModelBase4 owns the native handle, an observer handle, the change
 * and error events, and a registry of "destroyer" setters. Every non-null assignment through a
 * private setter registers a setter that Dispose later calls with null, which raises a change
 * notice and disposes the old value. Dispose then resets the native pointer and frees both handles
 * last.
 */
using System;
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;
using QuameFen.MVVM;

// ReSharper disable InconsistentNaming
// ReSharper disable CheckNamespace
namespace DrabeVex.Interop
{
    #region DrabeVex.Interop.AnalyzeToolpathManagerViewModel
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    public partial class AnalyzeToolpathManagerViewModel : CommandBarViewModelBase
    {
        #region Constructors
        /// <summary>
        /// The base constructors run first, so RawNativeModel and the destroyer list exist before
        /// these setters register anything.
        /// </summary>
        public unsafe AnalyzeToolpathManagerViewModel(IAnalyzeToolpathManager* nativeModel) : base(nativeModel)
        {
            this.EnumDisplayAsCommand = new RelayParameterizedCommand(this.OnEnumDisplayAsCommand);
            // The wrapper gets the address of the native field itself, so edits go straight into
            // the native manager's memory rather than into a copy.
            this.DisplayTool = new ManagedUI.Interop.EditableBoolViewModel(&nativeModel->DisplayTool);
            this.DisplayHolder = new ManagedUI.Interop.EditableBoolViewModel(&nativeModel->DisplayHolder);
            this.Opacity = new ManagedUI.Interop.EditableDoubleViewModel(&nativeModel->Opacity);
        }
        #endregion

        #region IDisposable
		private bool m_IsDisposed;
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool isDisposing)
		{
			// Both branches end in base.Dispose inside a finally, so the base cleanup still runs
			// if the try body throws.
			if (isDisposing)
			{
                try
                {
			        if (m_IsDisposed == false)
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
                try
                {
                }
                finally
                {
				    base.Dispose(false);
                }
			}
		}
        #endregion


        #region Public Members
        /// <summary>
        /// Values match the ints stored in the native DisplayAs field: 0 is shaded, 1 is wireframe.
        /// </summary>
        public enum DisplayMode
        {
            Shaded = 0,
            Wireframe = 1,
        }
        #endregion

        #region Properties
        public unsafe DisplayMode DisplayAs
        {
            // The raw int is cast without checking, so a native value of 2 comes back as
            // (DisplayMode)2, which is not a named member.
            get { return (DisplayMode)this.RawNativeModel->DisplayAs; }
            set
            {
                // The native field is written before the notice, so a handler that reads DisplayAs
                // sees the new value. The notice is raised even when the value did not change.
                this.RawNativeModel->DisplayAs = (int)value;
                this.RaisePropertyChanged("DisplayAs");
            }
        }

        private ICommand m_EnumDisplayAsCommand;
        [System.ComponentModel.DisplayName("EnumDisplayAs")]
        public ICommand EnumDisplayAsCommand
        {
            get { return this.m_EnumDisplayAsCommand; }
            private set
            {
                if (value != null)
                {
                    // Each non-null assignment adds one more setter to the combined command
                    // destroyer. At Dispose that setter runs with null, which disposes the current
                    // command. The null assignment itself registers nothing.
                    this.RegisterCommandDestroyer(command => this.EnumDisplayAsCommand = command);
                }

                ICommand prevValue = this.m_EnumDisplayAsCommand;
                // Assigning the instance already held does nothing: no notice is raised and
                // nothing is disposed.
                if (!object.ReferenceEquals(prevValue, value))
                {
                    ICommand oldValue = this.m_EnumDisplayAsCommand;
                    this.m_EnumDisplayAsCommand = value;
                    this.RaisePropertyChanged("EnumDisplayAsCommand");

                    // The old command is disposed only after listeners have been told about the
                    // new one, and only if it implements IDisposable.
                    System.IDisposable prevValueAsIDisposable = oldValue as System.IDisposable;
                    if (prevValueAsIDisposable != null)
                    {
                        prevValueAsIDisposable.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Handler for EnumDisplayAsCommand. For example, "Wireframe" parses to
        /// DisplayMode.Wireframe, so 1 is written to the native field, and "1" gives the same
        /// result. Enum.Parse is case-sensitive here, so "wireframe" or an unknown name throws
        /// ArgumentException, and null throws ArgumentNullException.
        /// </summary>
        private void OnEnumDisplayAsCommand(string value)
        {
            // Calling GetType on the Shaded value just yields typeof(DisplayMode) as the type to
            // parse into.
            this.DisplayAs = (AnalyzeToolpathManagerViewModel.DisplayMode)Enum.Parse(
                ((AnalyzeToolpathManagerViewModel.DisplayMode)AnalyzeToolpathManagerViewModel.DisplayMode.Shaded).GetType(),
                value);
        }

        private ManagedUI.Interop.EditableBoolViewModel m_DisplayTool;
        public ManagedUI.Interop.EditableBoolViewModel DisplayTool
        {
            get { return this.m_DisplayTool; }
            private set
            {
                // The "as" cast is to the same type, so this is only a null check.
                if ((value as ManagedUI.Interop.EditableBoolViewModel) != null)
                {
                    // Adds a setter to the list that Dispose walks. Calling it with null disposes
                    // the wrapper made in the constructor.
                    this.RegisterBoolPropertyDestroyer(property => this.DisplayTool = property);
                }

                ManagedUI.Interop.EditableBoolViewModel prevValue = this.m_DisplayTool;
                if (!object.ReferenceEquals(prevValue, value))
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_DisplayTool;
                    this.m_DisplayTool = value;
                    this.RaisePropertyChanged("DisplayTool");

                    // The previous wrapper is disposed after the swap and the notice. A null
                    // assignment during Dispose therefore releases the wrapper that points at the
                    // native field.
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
            }
        }
        private ManagedUI.Interop.EditableBoolViewModel m_DisplayHolder;
        public ManagedUI.Interop.EditableBoolViewModel DisplayHolder
        {
            get { return this.m_DisplayHolder; }
            private set
            {
                if ((value as ManagedUI.Interop.EditableBoolViewModel) != null)
                {
                    // Registered the same way as DisplayTool. Dispose calls each setter in the
                    // list in the order they were registered.
                    this.RegisterBoolPropertyDestroyer(property => this.DisplayHolder = property);
                }

                ManagedUI.Interop.EditableBoolViewModel prevValue = this.m_DisplayHolder;
                if (!object.ReferenceEquals(prevValue, value))
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_DisplayHolder;
                    this.m_DisplayHolder = value;
                    this.RaisePropertyChanged("DisplayHolder");

                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
            }
        }

        private ManagedUI.Interop.EditableDoubleViewModel m_Opacity;
        public ManagedUI.Interop.EditableDoubleViewModel Opacity
        {
            get { return this.m_Opacity; }
            private set
            {
                // A null check on the reference; only a non-null value registers a destroyer.
                if ((object)value != null)
                {
                    // Goes into the same list as the bool setters, so Dispose nulls Opacity along
                    // with DisplayTool and DisplayHolder.
                    this.RegisterDoublePropertyDestroyer(property => this.Opacity = property);
                }

                ManagedUI.Interop.EditableDoubleViewModel prevValue = this.m_Opacity;
                if (!object.ReferenceEquals(prevValue, value))
                {
                    ManagedUI.Interop.EditableDoubleViewModel oldValue = this.m_Opacity;
                    this.m_Opacity = value;
                    this.RaisePropertyChanged("Opacity");

                    // At Dispose the old wrapper is released here once Opacity has been set to
                    // null.
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
            }
        }

        #endregion
    }
    #endregion

    #region DrabeVex.Interop.CommandBarViewModelBase
    /// <summary>
    /// Adds the command bar's OK, Apply, Cancel and Help commands on top of the native-model base,
    /// each forwarding to the matching native call.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    public class CommandBarViewModelBase : NativeModelViewModelBase4, System.IDisposable
    {
        #region Constructors/Destructor
        /// <summary>
        /// Each lambda reads RawNativeModel when the command runs, not when it is built, so it
        /// always calls through the handle's current manager.
        /// </summary>
        public unsafe CommandBarViewModelBase(IAnalyzeToolpathManager* nativeModel) : base(nativeModel)
        {
            this.OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
            this.ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
            this.CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
            this.HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isDisposing)
        {
            // The try blocks are empty, so both branches only pass the flag on to the base class.
            if (isDisposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion

        #region Properties

        private ICommand m_OKCommand;
        /// <summary>
        /// Browsable(false) keeps these commands out of property grids; DisplayName supplies their
        /// short labels.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("OK")]
        public ICommand OKCommand
        {
            get { return this.m_OKCommand; }
            private set
            {
                if (value != null)
                {
                    // Combined into the shared command destroyer, so one call with null at Dispose
                    // clears and disposes all four commands.
                    this.RegisterCommandDestroyer(command => this.OKCommand = command);
                }

                ICommand prevValue = this.m_OKCommand;
                // An equal reference means no notice and no disposal.
                if (!ReferenceEquals(prevValue, value))
                {
                	ICommand oldValue = this.m_OKCommand;
                	this.m_OKCommand = value;
                	this.RaisePropertyChanged("OKCommand");

                    // Disposal happens only for commands that implement IDisposable, after the
                    // field already points at the new value.
                    System.IDisposable prevValueAsIDisposable = oldValue as System.IDisposable;
                	if(prevValueAsIDisposable != null)
                	{
                		prevValueAsIDisposable.Dispose();
                	}
                }
            }
        }

        private ICommand m_ApplyCommand;
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Apply")]
        public ICommand ApplyCommand
        {
            get { return this.m_ApplyCommand; }
            private set
            {
                if (value != null)
                {
                    // Same registration as OKCommand; each non-null assignment adds another setter
                    // to the combined delegate.
                    this.RegisterCommandDestroyer(command => this.ApplyCommand = command);
                }

                ICommand prevValue = this.m_ApplyCommand;
                if (!ReferenceEquals(prevValue, value))
                {
                    ICommand oldValue = this.m_ApplyCommand;
                    this.m_ApplyCommand = value;
                    this.RaisePropertyChanged("ApplyCommand");

                    // The replaced command is disposed after listeners see ApplyCommand change.
                    System.IDisposable prevValueAsIDisposable = oldValue as System.IDisposable;
                    if (prevValueAsIDisposable != null)
                    {
                        prevValueAsIDisposable.Dispose();
                    }
                }
            }
        }

        private ICommand m_CancelCommand;
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Cancel")]
        public ICommand CancelCommand
        {
            get { return this.m_CancelCommand; }
            private set
            {
                if (value != null)
                {
                    // Registers the setter that Dispose calls with null to drop this command.
                    this.RegisterCommandDestroyer(command => this.CancelCommand = command);
                }

                ICommand prevValue = this.m_CancelCommand;
                if (!ReferenceEquals(prevValue, value))
                {
                    ICommand oldValue = this.m_CancelCommand;
                    this.m_CancelCommand = value;
                    this.RaisePropertyChanged("CancelCommand");

                    // Only an IDisposable command is disposed; others are simply dropped.
                    System.IDisposable prevValueAsIDisposable = oldValue as System.IDisposable;
                    if (prevValueAsIDisposable != null)
                    {
                        prevValueAsIDisposable.Dispose();
                    }
                }
            }
        }

        private ICommand m_HelpCommand;
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Help")]
        public ICommand HelpCommand
        {
            get { return this.m_HelpCommand; }
            private set
            {
                if (value != null)
                {
                    // Registers the setter that nulls HelpCommand at Dispose.
                    this.RegisterCommandDestroyer(command => this.HelpCommand = command);
                }

                ICommand prevValue = this.m_HelpCommand;
                if (!ReferenceEquals(prevValue, value))
                {
                    ICommand oldValue = this.m_HelpCommand;
                    this.m_HelpCommand = value;
                    this.RaisePropertyChanged("HelpCommand");

                    // The old command is released after the swap, and only if it implements
                    // IDisposable.
                    System.IDisposable prevValueAsIDisposable = oldValue as System.IDisposable;
                    if (prevValueAsIDisposable != null)
                    {
                        prevValueAsIDisposable.Dispose();
                    }
                }
            }
        }

        #endregion
    }
    #endregion
}

namespace ManagedUI.Interop
{
    #region ManagedUI.Interop.NativeModelViewModelBase4
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeModelViewModelBase4 : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        #region Constructors
        /// <summary>
        /// Creates the handle that holds the native pointer and the observer handle. It also
        /// creates the destroyer list before any derived constructor's setters try to add to it.
        /// </summary>
        public unsafe NativeModelViewModelBase4(global::IAnalyzeToolpathManager* nativeModel)
        {
            this.m_spNativeModel = new global::AnalyzeToolpathManagerHandle(nativeModel);
            this.m_spModelObserverImpl = new global::ModelObserverHandle5();
            this.m_PropertyDestroyers = new System.Collections.Generic.List<System.Delegate>();
        }
        #endregion

        #region INotifyPropertyChanged
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedHandler;

        /// <summary>
        /// The Synchronized accessors lock this instance, so concurrent add and remove calls do not
        /// lose handlers.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChangedHandler, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChangedHandler, value);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "value0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Internal use only")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object", Justification = "Internal use only")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Justification = "Internal use only")]
        protected virtual void raise_PropertyChanged(Object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // Copying the handler into a local means a remove between the check and the call
            // cannot leave a null delegate to invoke.
            System.ComponentModel.PropertyChangedEventHandler raise = this.m_PropertyChangedHandler;
            if (raise != null)
            {
                raise(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is always this view model.
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Property Destroyers
        /// <summary>
        /// Holds setters of different delegate types, which is why it is a List of Delegate invoked
        /// through DynamicInvoke.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;
        protected void RegisterBoolPropertyDestroyer(System.Action<ManagedUI.Interop.EditableBoolViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterDoublePropertyDestroyer(System.Action<ManagedUI.Interop.EditableDoubleViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
        }
        #endregion

        #region INotifyDataErrorInfo
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChangedHandler = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChangedHandler, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChangedHandler = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChangedHandler, value);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "value0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Internal use only")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object", Justification = "Internal use only")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Justification = "Internal use only")]
        protected virtual void raise_ErrorsChanged(Object value0, System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> raise = this.m_ErrorsChangedHandler;
            if (raise != null)
            {
                raise(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        public bool HasErrors
        {
            // No validation errors are ever reported: HasErrors is always false and GetErrors
            // always returns an empty array, although RaiseErrorsChanged can still raise the
            // event.
            get { return false; }
        }

        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return System.Array.Empty<object>();
        }
        #endregion

        #region IAnalyzeToolpathManager
        protected readonly global::AnalyzeToolpathManagerHandle m_spNativeModel;
        public unsafe global::IAnalyzeToolpathManager* RawNativeModel
        {
            // Goes through the handle on every read rather than caching the pointer.
            get { return this.m_spNativeModel.GetManager(); }
        }
        #endregion

        #region Dispose Methods
        private readonly global::ModelObserverHandle5 m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate of command setters; Combine with a null field simply returns the new
        /// setter.
        /// </summary>
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        protected void RegisterCommandDestroyer(
            System.Action<System.Windows.Input.ICommand> setter)
        {
            this.m_CommandDestroyer = (System.Action<System.Windows.Input.ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter);
        }
 
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        protected virtual void Dispose(bool isDisposing)
        {
            // Only the disposing path does work; with false, nothing in this class is released.
            if (isDisposing)
            {
                try
                {
                    {
                        var setter = this.m_CommandDestroyer;
                        if (setter != null)
                        {
                            // A single call runs every registered command setter with null, in
                            // registration order. The field is then cleared so a later Dispose
                            // does not run them again.
                            setter(null);
                            this.m_CommandDestroyer = null;
                        }
                    }
                    // Each property setter gets one null argument through DynamicInvoke and
                    // disposes its wrapper. The list is kept, but on a second pass each setter
                    // sees null replaced by null and does nothing.
                    var enumerator = this.m_PropertyDestroyers.GetEnumerator();
                    while(enumerator.MoveNext())
                    {
                        var parameters = new Object[1];
                        parameters[0] = null;
                        enumerator.Current.DynamicInvoke(parameters);
                    }
                    // Runs only after every wrapper holding an address inside the native manager
                    // has been disposed.
                    this.m_spNativeModel.reset();
                    if (m_IsDisposed == false)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                   	// The nested finally frees the native handle even if disposing the observer
                   	// handle throws. Both handles are freed even if a destroyer above throws.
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
            System.GC.SuppressFinalize(this);
        }
        #endregion
    };

    #endregion
}
