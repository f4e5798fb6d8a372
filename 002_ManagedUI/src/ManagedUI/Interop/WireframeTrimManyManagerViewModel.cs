/*
 * Wraps a native trim many manager for a WPF-style view in four layers. NativeTrimManyModelHandle
 * and ModelObserverHandle2 each own a native block allocated through NativeBlock and free it on
 * either Dispose path; the model handle reads the native manager pointer from the start of its
 * block. NativeBackedViewModel2 owns both handles, supplies change notification and an
 * always-empty error source, and keeps callbacks that clear the properties of derived classes.
 * DialogViewModel4 adds OK, Apply, Cancel and Help commands that call into the native manager, and
 * WireframeTrimManyManagerViewModel adds one editable bool bound to the native Trim field.
 * Disposal clears commands, then properties, then resets the native model, and finally disposes
 * the observer handle and the model handle.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using QuameFen.MVVM;

#pragma warning disable 1591

//----------------------------------------------------------
/// <summary>
/// Owns the native trim many manager model.
/// </summary>
//----------------------------------------------------------
public sealed partial class NativeTrimManyModelHandle : IDisposable
{
      //----------------------------------------------------------
      /// <summary>
      /// The native storage
      /// </summary>
      //----------------------------------------------------------
      private unsafe NativeLayouts.NativeBlock16_75* pPtr;

      /// <summary>
      /// The model pointer is handed to NativeBlock.New, which allocates the block that this handle
      /// owns.
      /// </summary>
      public unsafe NativeTrimManyModelHandle(IWireframeTrimManyManager* nativeModel)
      {
            pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_75>(nativeModel);
      }

      /// <summary>
      /// Called for Dispose(true); it frees the same block that FinalizeModel would.
      /// </summary>
      private unsafe void ReleaseModel()
      {
            NativeBlock.Free(ref pPtr);
      }

      private unsafe void FinalizeModel()
      {
            NativeBlock.Free(ref pPtr);
      }

      //----------------------------------------------------------
      /// <summary>
      /// Gets the native model pointer.
      /// </summary>
      /// <returns>The native model.</returns>
      //----------------------------------------------------------
      public unsafe IWireframeTrimManyManager* GetNativePointer()
      {
            // The first pointer-sized slot of the block is read as the manager pointer on every
            // call rather than being cached in a field.
            IWireframeTrimManyManager* model = *(IWireframeTrimManyManager**)pPtr;
            // Keeps the handle reachable until the pointer has been read from its block.
            GC.KeepAlive(this);
            return model;
      }

      //----------------------------------------------------------
      /// <summary>
      /// Gets the native model pointer for member access.
      /// </summary>
      /// <returns>The native model.</returns>
      //----------------------------------------------------------
      public unsafe IWireframeTrimManyManager* op_MemberSelection()
      {
            // Returns the same pointer as GetNativePointer, read from the same slot.
            IWireframeTrimManyManager* model = *(IWireframeTrimManyManager**)pPtr;
            GC.KeepAlive(this);
            return model;
      }

      //----------------------------------------------------------
      /// <summary>
      /// Releases the native model.
      /// </summary>
      //----------------------------------------------------------
      public unsafe void reset()
      {
            // The block itself is passed to Module1.ResetTrimManyManager. pPtr is not changed
            // here, so only the Dispose methods free the block.
            Module1.ResetTrimManyManager(pPtr);
            // Holds the handle alive until the native reset call has returned.
            GC.KeepAlive(this);
      }

      //----------------------------------------------------------
      /// <summary>
      /// Cleans up any resources being used.
      /// </summary>
      /// <param name="disposing">if set to <c>true</c> [disposing].</param>
      //----------------------------------------------------------
      [HandleProcessCorruptedStateExceptions]
      protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
            // Both paths free the block in the same way; the flag only changes which private
            // helper runs, not what gets released.
            if (disposing)
            {
                  // pPtr is passed by reference so that NativeBlock.Free can update the field
                  // itself.
                  ReleaseModel();
            }
            else
            {
                  FinalizeModel();
            }
      }

      //----------------------------------------------------------
      /// <summary>
      /// Cleans up any resources being used.
      /// </summary>
      //----------------------------------------------------------
      public void Dispose()
      {
            Dispose(true);
            // Tells the runtime not to finalize this instance, since Dispose(true) has just freed
            // the block.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
      }
}

//----------------------------------------------------------
/// <summary>
/// Owns the native model observer.
/// </summary>
//----------------------------------------------------------
public sealed partial class ModelObserverHandle2 : IDisposable
{
      //----------------------------------------------------------
      /// <summary>
      /// The native storage
      /// </summary>
      //----------------------------------------------------------
      private unsafe NativeLayouts.OpaqueBlock16H* pPtr;

      /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
      public unsafe ModelObserverHandle2()
      {
            // The block is created with null rather than a target; reset is the method that hands
            // it a TrimManyObserverTarget.
            pPtr = NativeBlock.New<NativeLayouts.OpaqueBlock16H>(null);
      }

      private unsafe void ReleaseObserver()
      {
            NativeBlock.Free(ref pPtr);
      }

      private unsafe void FinalizeObserver()
      {
            // Performs the same release as ReleaseObserver and is used when Dispose is called with
            // false.
            NativeBlock.Free(ref pPtr);
      }

      //----------------------------------------------------------
      /// <summary>
      /// Replaces the observed target.
      /// </summary>
      /// <param name="ptr">The new target.</param>
      //----------------------------------------------------------
      public unsafe void reset(TrimManyObserverTarget* ptr)
      {
            // The block and the new target pointer both go to Module1.ResetTrimManyObserver, and
            // the handle's own pointer is not changed.
            Module1.ResetTrimManyObserver(pPtr, ptr);
            GC.KeepAlive(this);
      }

      //----------------------------------------------------------
      /// <summary>
      /// Cleans up any resources being used.
      /// </summary>
      /// <param name="disposing">if set to <c>true</c> [disposing].</param>
      //----------------------------------------------------------
      [HandleProcessCorruptedStateExceptions]
      protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
            // As with the model handle, both flags free the block in the same way.
            if (disposing)
            {
                  ReleaseObserver();
            }
            else
            {
                  // Performs the same release for the observer block as the managed path.
                  FinalizeObserver();
            }
      }

      //----------------------------------------------------------
      /// <summary>
      /// Cleans up any resources being used.
      /// </summary>
      //----------------------------------------------------------
      public void Dispose()
      {
            Dispose(true);
            // Skips finalization for this handle once its block has been freed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
      }
}

namespace ManagedUI.Interop
{
      //----------------------------------------------------------
      /// <summary>
      /// View model backed by the native trim many manager.
      /// </summary>
      //----------------------------------------------------------
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public partial class NativeBackedViewModel2 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
      {
            //----------------------------------------------------------
            /// <summary>
            /// The property changed handlers
            /// </summary>
            //----------------------------------------------------------
            private PropertyChangedEventHandler m_PropertyChangedHandler;

            //----------------------------------------------------------
            /// <summary>
            /// The errors changed handlers
            /// </summary>
            //----------------------------------------------------------
            private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

            //----------------------------------------------------------
            /// <summary>
            /// The native model
            /// </summary>
            //----------------------------------------------------------
            protected readonly NativeTrimManyModelHandle m_spNativeModel;

            //----------------------------------------------------------
            /// <summary>
            /// The native model observer
            /// </summary>
            //----------------------------------------------------------
            private readonly ModelObserverHandle2 m_spModelObserverImpl;

            //----------------------------------------------------------
            /// <summary>
            /// The m is disposed
            /// </summary>
            //----------------------------------------------------------
            private bool m_IsDisposed;

            //----------------------------------------------------------
            /// <summary>
            /// The command destroyer
            /// </summary>
            //----------------------------------------------------------
            private Action<ICommand> m_CommandDestroyer;

            //----------------------------------------------------------
            /// <summary>
            /// The property destroyers
            /// </summary>
            //----------------------------------------------------------
            private readonly List<Delegate> m_PropertyDestroyers;

            /// <summary>
            /// The two handles are created before any derived constructor runs, so RawNativeModel
            /// is usable by the commands and editable values that derived classes build. The
            /// destroyer list starts empty and grows as derived setters register callbacks.
            /// </summary>
            public unsafe NativeBackedViewModel2(IWireframeTrimManyManager* nativeModel)
            {
                  // The model handle is created first because every RawNativeModel read depends on
                  // it.
                  m_spNativeModel = new NativeTrimManyModelHandle(nativeModel);
                  m_spModelObserverImpl = new ModelObserverHandle2();
                  m_PropertyDestroyers = new List<Delegate>();
            }

            public bool HasErrors
            {
                  get
                  {
                        // INotifyDataErrorInfo is met without any validation, so bindings that
                        // check this flag never see an error state.
                        return false;
                  }
            }

            public System.Collections.IEnumerable GetErrors(string propertyName)
            {
                  // Any property name, including null or empty, gets an empty sequence rather than
                  // null.
                  return Array.Empty<object>();
            }

            //----------------------------------------------------------
            /// <summary>
            /// Clears the commands and properties and releases the native model.
            /// </summary>
            //----------------------------------------------------------
            private void DestroyProperties()
            {
                  // The combined command callback is copied to a local and invoked once with null.
                  // That single call runs every registered command setter in registration order,
                  // and each one clears its field, raises a notice and disposes the old command.
                  // Nulling the field afterwards makes a second call skip this step.
                  Action<ICommand> commandDestroyer = m_CommandDestroyer;
                  if (commandDestroyer != null)
                  {
                        // For example, with OK, Apply, Cancel and Help registered, this one call
                        // clears all four and disposes each old ActionCommand that is IDisposable.
                        commandDestroyer(null);
                        m_CommandDestroyer = null;
                  }
                  // Property callbacks are stored as plain Delegate because their parameter types
                  // differ, so each is invoked through DynamicInvoke with a single null argument.
                  // An exception thrown inside a setter arrives wrapped in
                  // TargetInvocationException. The list is not cleared, but a second pass finds
                  // every property already null and does nothing.
                  foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
                  {
                        // For example, WireframeTrimManyManagerViewModel registers one entry, for
                        // Trim, so this loop sets Trim to null and disposes the old
                        // EditableBoolViewModel if it is disposable.
                        propertyDestroyer.DynamicInvoke(new object[] { null });
                  }
                  // The native model is reset only after the commands and editable values have
                  // been cleared, so none of them is torn down after the model they point into.
                  m_spNativeModel.reset();
                  if (!m_IsDisposed)
                  {
                        // The flag is checked only here, so the property callbacks and the native
                        // reset above still run on a repeat call.
                        m_IsDisposed = true;
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// Occurs when a property value changes.
            /// </summary>
            //----------------------------------------------------------
            public virtual event PropertyChangedEventHandler PropertyChanged
            {
                  // Synchronized locks on this instance, so concurrent add and remove calls cannot
                  // lose a handler while combining. Delegate.Combine on a null field simply
                  // returns the new handler.
                  [MethodImpl(MethodImplOptions.Synchronized)]
                  add
                  {
                        m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
                        GC.KeepAlive(this);
                  }
                  [MethodImpl(MethodImplOptions.Synchronized)]
                  remove
                  {
                        // Removing a handler that was never added leaves the invocation list
                        // unchanged.
                        m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
                        GC.KeepAlive(this);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// Raises the property changed event.
            /// </summary>
            /// <param name="sender">The sender.</param>
            /// <param name="e">The event arguments.</param>
            //----------------------------------------------------------
            protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                  // Copying to a local first means that a handler removed on another thread
                  // between the null check and the call cannot cause a null invocation.
                  PropertyChangedEventHandler handler = m_PropertyChangedHandler;
                  if (handler != null)
                  {
                        // Handlers run synchronously on the caller's thread, in subscription
                        // order.
                        handler(sender, e);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// Raises the property changed event.
            /// </summary>
            /// <param name="propertyName">Name of the property.</param>
            //----------------------------------------------------------
            public virtual void RaisePropertyChanged(string propertyName)
            {
                  // Every notice is raised with this instance as the sender, including calls made
                  // from derived classes.
                  raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            //----------------------------------------------------------
            /// <summary>
            /// Occurs when the validation errors change.
            /// </summary>
            //----------------------------------------------------------
            public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
            {
                  [MethodImpl(MethodImplOptions.Synchronized)]
                  add
                  {
                        // Uses the same locking and combining as PropertyChanged, for validation
                        // listeners.
                        m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
                        GC.KeepAlive(this);
                  }
                  [MethodImpl(MethodImplOptions.Synchronized)]
                  remove
                  {
                        m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
                        GC.KeepAlive(this);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// Raises the errors changed event.
            /// </summary>
            /// <param name="sender">The sender.</param>
            /// <param name="e">The event arguments.</param>
            //----------------------------------------------------------
            protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
            {
                  // Follows the same local-copy pattern as raise_PropertyChanged; with no
                  // subscribers, nothing happens.
                  EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChangedHandler;
                  if (handler != null)
                  {
                        handler(sender, e);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// Raises the errors changed event.
            /// </summary>
            /// <param name="propertyName">Name of the property.</param>
            //----------------------------------------------------------
            public void RaiseErrorsChanged(string propertyName)
            {
                  raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
            }

            //----------------------------------------------------------
            /// <summary>
            /// Gets the raw native model.
            /// </summary>
            /// <value>The raw native model.</value>
            //----------------------------------------------------------
            public unsafe IWireframeTrimManyManager* RawNativeModel
            {
                  get
                  {
                        // Each read goes through the handle, so commands created earlier see the
                        // pointer currently held in the handle's block.
                        IWireframeTrimManyManager* model = m_spNativeModel.GetNativePointer();
                        GC.KeepAlive(this);
                        return model;
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// Registers a setter that clears a bool property on dispose.
            /// </summary>
            /// <param name="setter">The setter.</param>
            //----------------------------------------------------------
            protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
            {
                  // Every call appends, including duplicates, and DestroyProperties replays the
                  // list in insertion order.
                  m_PropertyDestroyers.Add(setter);
                  GC.KeepAlive(this);
            }

            //----------------------------------------------------------
            /// <summary>
            /// Registers a setter that clears a command on dispose.
            /// </summary>
            /// <param name="setter">The setter.</param>
            //----------------------------------------------------------
            protected void RegisterCommandDestroyer(Action<ICommand> setter)
            {
                  // Commands share one combined delegate rather than a list because they all take
                  // ICommand, and the callbacks run in the order they were added.
                  m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
                  GC.KeepAlive(this);
            }

            //----------------------------------------------------------
            /// <summary>
            /// Cleans up any resources being used.
            /// </summary>
            /// <param name="disposing">if set to <c>true</c> [disposing].</param>
            //----------------------------------------------------------
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                  // Only the managed path does work here; with disposing false, this class
                  // releases nothing. The nested finally blocks make sure the observer handle and
                  // then the model handle are disposed even if clearing properties or disposing
                  // the observer throws.
                  if (disposing)
                  {
                        try
                        {
                              DestroyProperties();
                        }
                        finally
                        {
                              try
                              {
                                    // The observer handle is disposed before the model handle, so
                                    // the observer block is freed while the model block still
                                    // exists.
                                    m_spModelObserverImpl.Dispose();
                              }
                              finally
                              {
                                    // Disposed last, after DestroyProperties has already reset the
                                    // native model through it.
                                    m_spNativeModel.Dispose();
                              }
                        }
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// Cleans up any resources being used.
            /// </summary>
            //----------------------------------------------------------
            public void Dispose()
            {
                  Dispose(true);
                  // Tells the runtime not to finalize this view model once Dispose(true) has run.
                  GC.SuppressFinalize(this);
                  GC.KeepAlive(this);
            }
      }
}

namespace DrabeVex.Interop
{
      //----------------------------------------------------------
      /// <summary>
      /// Class DialogViewModel4.
      /// </summary>
      //----------------------------------------------------------
      public class DialogViewModel4 : NativeBackedViewModel2
      {
            //----------------------------------------------------------
            /// <summary>
            /// Cleans up any resources being used.
            /// </summary>
            /// <param name="disposing">if set to <c>true</c> [disposing].</param>
            //----------------------------------------------------------
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                  // DialogViewModel4 holds no native state of its own, so both branches forward
                  // straight to NativeBackedViewModel2 with the same flag.
                  if (disposing)
                  {
                        try
                        {
                        }
                        finally
                        {
                              // Running the base from finally keeps the native cleanup on the
                              // managed path even though the try block is empty.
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
                              // Forwards the false flag unchanged, and the base does nothing on
                              // that path.
                              base.Dispose(false);
                        }
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// Gets or sets the ok command.
            /// </summary>
            /// <value>The ok command.</value>
            //----------------------------------------------------------
            [Browsable(false)]
            [DisplayName("OK")]
            public ICommand OKCommand
            {
                  // Browsable(false) hides this command from property grids that expand the view
                  // model through ExpandableObjectConverter, while binding by name still works.
                  get
                  {
                        return m_OKCommand;
                  }
                  private set
                  {
                        // Non-null values register a clearing callback through
                        // RegisterCommandDestroyer. When DestroyProperties later calls that
                        // callback with null, value is null, so the callback does not register
                        // itself again.
                        if (value != null)
                        {
                              RegisterCommandDestroyer(delegate(ICommand value2)
                              {
                                    OKCommand = value2;
                              });
                        }
                        ICommand oKCommand = m_OKCommand;
                        // The comparison is by reference: only a different command replaces the
                        // field, raises the notice and disposes the old command.
                        if (oKCommand != value)
                        {
                              m_OKCommand = value;
                              RaisePropertyChanged("OKCommand");
                              IDisposable disposable = oKCommand as IDisposable;
                              disposable?.Dispose();
                        }
                        // Keeps this view model reachable until the setter ends.
                        GC.KeepAlive(this);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// The m ok command
            /// </summary>
            //----------------------------------------------------------
            private ICommand m_OKCommand;

            //----------------------------------------------------------
            /// <summary>
            /// Gets or sets the apply command.
            /// </summary>
            /// <value>The apply command.</value>
            //----------------------------------------------------------
            [DisplayName("Apply")]
            [Browsable(false)]
            public ICommand ApplyCommand
            {
                  get
                  {
                        return m_ApplyCommand;
                  }
                  private set
                  {
                        // Each non-null assignment adds its own callback to the shared command
                        // delegate.
                        if (value != null)
                        {
                              RegisterCommandDestroyer(delegate(ICommand value2)
                              {
                                    ApplyCommand = value2;
                              });
                        }
                        ICommand applyCommand = m_ApplyCommand;
                        // Replacing Apply with the same instance does nothing: no notice is raised
                        // and nothing is disposed.
                        if (applyCommand != value)
                        {
                              m_ApplyCommand = value;
                              RaisePropertyChanged("ApplyCommand");
                              IDisposable disposable = applyCommand as IDisposable;
                              disposable?.Dispose();
                        }
                        GC.KeepAlive(this);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// The m apply command
            /// </summary>
            //----------------------------------------------------------
            private ICommand m_ApplyCommand;

            //----------------------------------------------------------
            /// <summary>
            /// Gets or sets the cancel command.
            /// </summary>
            /// <value>The cancel command.</value>
            //----------------------------------------------------------
            [DisplayName("Cancel")]
            [Browsable(false)]
            public ICommand CancelCommand
            {
                  get
                  {
                        return m_CancelCommand;
                  }
                  private set
                  {
                        if (value != null)
                        {
                              RegisterCommandDestroyer(delegate(ICommand value2)
                              {
                                    CancelCommand = value2;
                              });
                        }
                        ICommand cancelCommand = m_CancelCommand;
                        if (cancelCommand != value)
                        {
                              m_CancelCommand = value;
                              RaisePropertyChanged("CancelCommand");
                              IDisposable disposable = cancelCommand as IDisposable;
                              disposable?.Dispose();
                        }
                        GC.KeepAlive(this);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// The m cancel command
            /// </summary>
            //----------------------------------------------------------
            private ICommand m_CancelCommand;

            //----------------------------------------------------------
            /// <summary>
            /// Gets or sets the help command.
            /// </summary>
            /// <value>The help command.</value>
            //----------------------------------------------------------
            [Browsable(false)]
            [DisplayName("Help")]
            public ICommand HelpCommand
            {
                  get
                  {
                        return m_HelpCommand;
                  }
                  private set
                  {
                        // As with OKCommand, a second non-null assignment would add a second
                        // callback; when clearing, that second callback finds the field already
                        // null and does nothing.
                        if (value != null)
                        {
                              RegisterCommandDestroyer(delegate(ICommand value2)
                              {
                                    HelpCommand = value2;
                              });
                        }
                        ICommand helpCommand = m_HelpCommand;
                        if (helpCommand != value)
                        {
                              m_HelpCommand = value;
                              RaisePropertyChanged("HelpCommand");
                              IDisposable disposable = helpCommand as IDisposable;
                              // The old help command is disposed only when it implements
                              // IDisposable.
                              disposable?.Dispose();
                        }
                        GC.KeepAlive(this);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// The m help command
            /// </summary>
            //----------------------------------------------------------
            private ICommand m_HelpCommand;

            /// <summary>
            /// The base constructor has already created the model handle, so RawNativeModel is
            /// valid here. Each lambda fetches RawNativeModel when it executes. With all four
            /// assigned, the combined command callback holds four entries in the order OK, Apply,
            /// Cancel, Help.
            /// </summary>
            public unsafe DialogViewModel4(IWireframeTrimManyManager* nativeModel) : base(nativeModel)
            {
                  OKCommand = new ActionCommand(() => RawNativeModel->OK());
                  ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
                  CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
                  HelpCommand = new ActionCommand(() => RawNativeModel->Help());
            }
      }

      //----------------------------------------------------------
      /// <summary>
      /// Class WireframeTrimManyManagerViewModel.
      /// </summary>
      //----------------------------------------------------------
      public class WireframeTrimManyManagerViewModel : DialogViewModel4
      {
            //----------------------------------------------------------
            /// <summary>
            /// The m is disposed
            /// </summary>
            //----------------------------------------------------------
            private bool m_IsDisposed;

            //----------------------------------------------------------
            /// <summary>
            /// Cleans up any resources being used.
            /// </summary>
            /// <param name="disposing">if set to <c>true</c> [disposing].</param>
            //----------------------------------------------------------
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                  // The flag is set once on the managed path, and the base runs from finally
                  // either way, so NativeBackedViewModel2 always reaches its own cleanup.
                  if (disposing)
                  {
                        try
                        {
                              // This class's flag is separate from the one in
                              // NativeBackedViewModel2, so each level tracks its own disposal.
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
                        try
                        {
                        }
                        finally
                        {
                              // With disposing false, the chain reaches NativeBackedViewModel2,
                              // which releases nothing on that path.
                              base.Dispose(false);
                        }
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// Gets the trim.
            /// </summary>
            /// <value>The trim.</value>
            //----------------------------------------------------------
            public EditableBoolViewModel Trim
            {
                  get
                  {
                        return m_Trim;
                  }
                  private set
                  {
                        // Trim registers with the property list rather than the command delegate,
                        // so during disposal it is cleared after all four dialog commands.
                        if (value != null)
                        {
                              RegisterBoolDestroyer(delegate(EditableBoolViewModel value2)
                              {
                                    Trim = value2;
                              });
                        }
                        EditableBoolViewModel trim = m_Trim;
                        // When DestroyProperties calls the callback with null, a Trim that is
                        // already null stays that way and no notice is raised.
                        if (trim != value)
                        {
                              m_Trim = value;
                              // Listeners see the new value before the old bool view model is
                              // disposed.
                              RaisePropertyChanged("Trim");
                              IDisposable disposable = trim as IDisposable;
                              // During disposal, this disposes the editable bool before the base
                              // resets the native model.
                              disposable?.Dispose();
                        }
                        GC.KeepAlive(this);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// The m trim
            /// </summary>
            //----------------------------------------------------------
            private EditableBoolViewModel m_Trim;

            public unsafe WireframeTrimManyManagerViewModel(IWireframeTrimManyManager* nativeModel) : base(nativeModel)
            {
                  // Runs after both base constructors, so the handle and the four commands already
                  // exist. The editable bool gets the address of the Trim field inside the native
                  // manager rather than a copy, which ties it to the manager's own storage.
                  Trim = new EditableBoolViewModel(&nativeModel->Trim);
            }
      }
}

#pragma warning restore 1591
