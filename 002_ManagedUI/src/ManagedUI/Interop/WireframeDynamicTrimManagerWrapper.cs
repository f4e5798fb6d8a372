using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;

#pragma warning disable 1591

//----------------------------------------------------------
/// <summary>
/// Owns the native dynamic trim manager model.
/// </summary>
//----------------------------------------------------------
public sealed partial class NativeDynamicTrimModelHandle : IDisposable
{
      //----------------------------------------------------------
      /// <summary>
      /// The native storage
      /// </summary>
      //----------------------------------------------------------
      private unsafe NativeLayouts.NativeBlock16_69* pPtr;

      public unsafe NativeDynamicTrimModelHandle(IWireframeDynamicTrimManager* nativeModel)
      {
            this.pPtr = global::NativeBlock.New<NativeLayouts.NativeBlock16_69>(nativeModel);
      }

      private unsafe void ReleaseModel()
      {
            global::NativeBlock.Free(ref this.pPtr);
      }

      private unsafe void FinalizeModel()
      {
            global::NativeBlock.Free(ref this.pPtr);
      }

      //----------------------------------------------------------
      /// <summary>
      /// Gets the native model pointer.
      /// </summary>
      /// <returns>The native model.</returns>
      //----------------------------------------------------------
      public unsafe IWireframeDynamicTrimManager* GetDynamicNativePointer()
      {
            // Reads the model pointer from the first slot of the native block at every call, so a
            // reset shows up at once.
            IWireframeDynamicTrimManager* model = *(IWireframeDynamicTrimManager**)pPtr;
            // Keeps this handle reachable while its native slot is read.
            GC.KeepAlive(this);
            return model;
      }

      //----------------------------------------------------------
      /// <summary>
      /// Gets the native model pointer for member access.
      /// </summary>
      /// <returns>The native model.</returns>
      //----------------------------------------------------------
      public unsafe IWireframeDynamicTrimManager* op_MemberSelection()
      {
            // Same read as GetDynamicNativePointer; keep the two in step.
            IWireframeDynamicTrimManager* model = *(IWireframeDynamicTrimManager**)pPtr;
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
            // Releases the model held in the block; the block itself stays owned until Dispose.
            Module1.ResetDynamicTrimManager(pPtr);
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
            // True is the explicit Dispose path; false is the finalizer path with its own native
            // routine.
            if (disposing)
            {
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
            // Explicit release, then finalization is suppressed, so native teardown happens once.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
      }
}

//----------------------------------------------------------
/// <summary>
/// Owns the native dynamic model observer.
/// </summary>
//----------------------------------------------------------
public sealed partial class DynamicModelObserverHandle : IDisposable
{
      //----------------------------------------------------------
      /// <summary>
      /// The native storage
      /// </summary>
      //----------------------------------------------------------
      private unsafe NativeLayouts.OpaqueBlock16B* pPtr;

      /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
      public unsafe DynamicModelObserverHandle()
      {
            this.pPtr = global::NativeBlock.New<NativeLayouts.OpaqueBlock16B>(null);
      }

      private unsafe void ReleaseObserver()
      {
            global::NativeBlock.Free(ref this.pPtr);
      }

      private unsafe void FinalizeObserver()
      {
            global::NativeBlock.Free(ref this.pPtr);
      }

      //----------------------------------------------------------
      /// <summary>
      /// Replaces the observed target.
      /// </summary>
      /// <param name="ptr">The new target.</param>
      //----------------------------------------------------------
      public unsafe void reset(DynamicTrimObserverTarget* ptr)
      {
            // Replaces the observed target; the observer's hold on the previous target is dropped.
            Module1.ResetDynamicTrimObserver(pPtr, ptr);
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
            // True is the explicit Dispose path; false is the finalizer path.
            if (disposing)
            {
                  ReleaseObserver();
            }
            else
            {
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
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
      }
}

namespace ManagedUI.Interop
{
      //----------------------------------------------------------
      /// <summary>
      /// View model backed by the native dynamic trim manager.
      /// </summary>
      //----------------------------------------------------------
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public partial class NativeDynamicBackedViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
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
            protected readonly NativeDynamicTrimModelHandle m_spNativeModel;

            //----------------------------------------------------------
            /// <summary>
            /// The native model observer
            /// </summary>
            //----------------------------------------------------------
            private readonly DynamicModelObserverHandle m_spModelObserverImpl;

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

            public unsafe NativeDynamicBackedViewModel(IWireframeDynamicTrimManager* nativeModel)
            {
                  m_spNativeModel = new NativeDynamicTrimModelHandle(nativeModel);
                  m_spModelObserverImpl = new DynamicModelObserverHandle();
                  m_PropertyDestroyers = new List<Delegate>();
            }

            public bool HasErrors
            {
                  get
                  {
                        return false;
                  }
            }

            public System.Collections.IEnumerable GetErrors(string propertyName)
            {
                  return Array.Empty<object>();
            }

            //----------------------------------------------------------
            /// <summary>
            /// Clears the commands and properties and releases the native model.
            /// </summary>
            //----------------------------------------------------------
            private void DestroyProperties()
            {
                  // Every command setter is combined into this one delegate, so one null call
                  // clears them all.
                  Action<ICommand> commandDestroyer = m_CommandDestroyer;
                  if (commandDestroyer != null)
                  {
                        commandDestroyer(null);
                        // Cleared so a repeated dispose does not call the command setters again.
                        m_CommandDestroyer = null;
                  }
                  foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
                  {
                        // Late-bound call, since the list mixes bool, double and trim-method
                        // setters; an exception from one setter stops the remaining ones.
                        propertyDestroyer.DynamicInvoke(new object[] { null });
                  }
                  // The native model is released only after every binding is cleared.
                  m_spNativeModel.reset();
                  if (!m_IsDisposed)
                  {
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
                  [MethodImpl(MethodImplOptions.Synchronized)]
                  add
                  {
                        // Instance-locked accessor, so concurrent subscriptions are serialized.
                        m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
                        GC.KeepAlive(this);
                  }
                  [MethodImpl(MethodImplOptions.Synchronized)]
                  remove
                  {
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
                  // A local copy keeps the invocation safe from a concurrent unsubscribe.
                  PropertyChangedEventHandler handler = m_PropertyChangedHandler;
                  if (handler != null)
                  {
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
                        // Instance-locked like the PropertyChanged accessors.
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
                  // Handler copied before the null check, as in raise_PropertyChanged.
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
            public unsafe IWireframeDynamicTrimManager* RawNativeModel
            {
                  get
                  {
                        // The pointer is meaningful only until the model is reset during dispose.
                        IWireframeDynamicTrimManager* model = m_spNativeModel.GetDynamicNativePointer();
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
            protected void RegisterDynamicBoolDestroyer(Action<EditableBoolViewModel> setter)
            {
                  // Added to the shared list in call order; DestroyProperties clears the
                  // properties in that order.
                  m_PropertyDestroyers.Add(setter);
                  GC.KeepAlive(this);
            }

            //----------------------------------------------------------
            /// <summary>
            /// Registers a setter that clears a double property on dispose.
            /// </summary>
            /// <param name="setter">The setter.</param>
            //----------------------------------------------------------
            protected void RegisterDynamicDoubleDestroyer(Action<EditableDoubleViewModel> setter)
            {
                  m_PropertyDestroyers.Add(setter);
                  GC.KeepAlive(this);
            }

            //----------------------------------------------------------
            /// <summary>
            /// Registers a setter that clears a trim method property on dispose.
            /// </summary>
            /// <param name="setter">The setter.</param>
            //----------------------------------------------------------
            protected void RegisterDynamicTrimMethodDestroyer(Action<DrabeVex.Interop.WireframeDynamicTrimManagerViewModel.EditableTrimMethodViewModel> setter)
            {
                  // Trim-method setters share the same list, so dispose clears them with the bool
                  // and double properties.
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
                  // Setters run in registration order when dispose passes null.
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
                  // The finalizer path does nothing here; the handles finalize their own native
                  // blocks.
                  if (disposing)
                  {
                        try
                        {
                              // The nested finally blocks dispose the observer and then the model
                              // handle even if clearing the properties throws.
                              DestroyProperties();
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

            //----------------------------------------------------------
            /// <summary>
            /// Cleans up any resources being used.
            /// </summary>
            //----------------------------------------------------------
            public void Dispose()
            {
                  Dispose(true);
                  GC.SuppressFinalize(this);
                  GC.KeepAlive(this);
            }
      }
}

#pragma warning restore 1591
