/*
 * Provides the managed side of the native bridge for the facet selection and brush type models.
 * Each sealed handle class owns one block from NativeBlock.New and frees it on Dispose, and the
 * selection and values handles read a native pointer back from the block's first slot.
 * NativeModelViewModel6 and NativeBrushViewModel each pair a model handle with an observer handle
 * and carry PropertyChanged and ErrorsChanged events. They collect property destroyers into one
 * multicast delegate that Dispose runs once before disposing the observer and then the model
 * handle. EditableValueViewModel4 extends NativeBrushViewModel with value, lock and list state,
 * two commands and two value-observer blocks that it detaches and resets before the base teardown
 * and frees after it.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System;
using System.Runtime.ExceptionServices;
using DrabeVex.ViewModels;
using CNCSoftware.Mvvm;
using ManagedUI.Interop;

public sealed partial class NativeFacetSelectionHandle : IDisposable
{
   /// <summary>
   /// Block allocated in the constructor; GetFacetSelection and op_MemberSelection read the
   /// IFacetSelection pointer from its first pointer-sized slot.
   /// </summary>
   unsafe NativeInterop.NativeRecord27* pPtr;

   public unsafe NativeFacetSelectionHandle(global::IFacetSelection* target)
   {
      // The target goes into NativeBlock.New, and the readers below recover it from the start of
      // the block.
      pPtr = NativeBlock.New<NativeInterop.NativeRecord27>(target);
   }

   /// <summary>
   /// Both finalize paths free the block the same way; Free takes the field by ref so it can update
   /// pPtr itself.
   /// </summary>
   private unsafe void finalizeNativeObject_()
   {
      NativeBlock.Free(ref pPtr);
   }

   private unsafe void finalizeManagedObject_()
   {
      NativeBlock.Free(ref pPtr);
   }
   public unsafe global::IFacetSelection* GetFacetSelection()
   {
      global::IFacetSelection* retVal;
      {
         // Treats the block as a pointer to a pointer and dereferences it to get the stored
         // IFacetSelection pointer; GC.KeepAlive keeps this handle reachable until the read is
         // done.
         retVal = *(IFacetSelection**)pPtr;
         GC.KeepAlive(this);
      }
      return retVal;
   }

   /// <summary>
   /// Returns the same pointer as GetFacetSelection; SpecialName marks the method as an operator by
   /// its name.
   /// </summary>
   [SpecialName]
   public unsafe global::IFacetSelection* op_MemberSelection()
   {
      global::IFacetSelection* retVal;
      {
         retVal = *(IFacetSelection**)pPtr;
         GC.KeepAlive(this);
      }
      return retVal;
   }

   /// <summary>
   /// Passes the block to the native shared-pointer destroyer but leaves pPtr as it is, so Dispose
   /// still frees the same block afterward.
   /// </summary>
   public unsafe void reset()
   {
      NativeModule.shared_native_shared_ptr_to_native_shared_ptr_destroyer(pPtr);
      GC.KeepAlive(this);
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose( [MarshalAs(UnmanagedType.U1)] Boolean disposing)
   {
      {
         // Both branches end in NativeBlock.Free; the split only routes through two identical
         // helpers.
         if (disposing)
         {
            finalizeNativeObject_();
         }
         else
         {
            finalizeManagedObject_();
         }
      }
   }

   public void Dispose()
   {
      {
         Dispose(true);
         // Tells the runtime not to run a finalizer for this object once the block has been freed
         // here.
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }
   }
}

public sealed partial class NativeModelObserverHandle3 : IDisposable
{
   /// <summary>
   /// Unlike the selection handles, this block has no reader: it is only created, reset and freed.
   /// </summary>
   unsafe NativeInterop.Blob16N27* pPtr;

   /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
   public unsafe NativeModelObserverHandle3()
   {
      pPtr = NativeBlock.New<NativeInterop.Blob16N27>(null);
   }

   private unsafe void finalizeNativeObject_()
   {
      NativeBlock.Free(ref pPtr);
   }

   private unsafe void finalizeManagedObject_()
   {
      NativeBlock.Free(ref pPtr);
   }
   public unsafe void reset()
   {
      NativeModule.shared_native_shared_ptr_to_native_shared_ptr_destroyer(pPtr);
      GC.KeepAlive(this);
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose( [MarshalAs(UnmanagedType.U1)] Boolean disposing)
   {
      {
         if (disposing)
         {
            finalizeNativeObject_();
         }
         else
         {
            finalizeManagedObject_();
         }
      }
   }

   public void Dispose()
   {
      {
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }
   }
}

namespace ManagedUI.Interop
{
   [TypeConverter(typeof(ExpandableObjectConverter))]
   public partial class NativeModelViewModel6 : IViewModelBase, IDisposable
   {
      /// <summary>
      /// Public, non-readonly statics shared by every instance, so an assignment anywhere changes
      /// them for all; this one holds the name of the invalid-state property.
      /// </summary>
      public static String IsInvalidPropertyName = "IsInvalid";
      public static String ErrorSeverity = "Error";
      public static String WarningSeverity = "Warning";
      public static String InformationSeverity = "Information";
      /// <summary>
      /// Backing delegate for PropertyChanged, updated only by the add and remove accessors below.
      /// </summary>
      private event PropertyChangedEventHandler _PropertyChanged;

      public virtual event PropertyChangedEventHandler PropertyChanged
      {
         // Synchronized locks on the instance for the add, so two threads subscribing at once
         // cannot both read the old list and lose a handler.
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            _PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_PropertyChanged, value);
            GC.KeepAlive(this);
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            _PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_PropertyChanged, value);
            GC.KeepAlive(this);
         }
      }

      [SpecialName]
      protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
      {
         {
            // Copies the delegate to a local before the null check, so a handler removed on
            // another thread between the check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = _PropertyChanged;
            if (handler != null)
               handler.Invoke(value0, value1);
         }
      }

      /// <summary>
      /// Always reports this object as sender; the destroyer methods call it with the property's
      /// name after clearing the field.
      /// </summary>
      public virtual void RaisePropertyChanged(String propertyName)
      {
         {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
         }
      }

      /// <summary>
      /// Backing delegate for ErrorsChanged, guarded the same way as PropertyChanged.
      /// </summary>
      private event EventHandler<DataErrorsChangedEventArgs> _ErrorsChanged;

      public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            _ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(_ErrorsChanged, value);
            GC.KeepAlive(this);
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            _ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(_ErrorsChanged, value);
            GC.KeepAlive(this);
         }
      }

      [SpecialName]
      protected virtual void raise_ErrorsChanged(Object value0, DataErrorsChangedEventArgs value1)
      {
         {
            EventHandler<DataErrorsChangedEventArgs> handler = _ErrorsChanged;
            if (handler != null)
               handler.Invoke(value0, value1);
         }
      }

      /// <summary>
      /// Unlike RaisePropertyChanged, this is not virtual, so subclasses cannot reroute it.
      /// </summary>
      public void RaiseErrorsChanged(String propertyName)
      {
         {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
         }
      }

      /// <summary>
      /// Owned handle to the native model, disposed last in Dispose(true), after the destroyers and
      /// the observer.
      /// </summary>
      protected readonly NativeFacetSelectionHandle m_spNativeModel;
      [Browsable(false)]
      public unsafe global::IFacetSelection* RawNativeModel
      {
         get
         {
            global::IFacetSelection* retVal;
            {
               // Goes through the handle on every read, so command lambdas that call
               // RawNativeModel when they run use the pointer the handle holds at that moment.
               retVal = m_spNativeModel.GetFacetSelection();
               GC.KeepAlive(this);
            }
            return retVal;
         }
      }

      protected unsafe global::IObservableModelProxy* m_pModelProxy;
      /// <summary>
      /// Created empty in the constructor and disposed before the model handle.
      /// </summary>
      private readonly NativeModelObserverHandle3 m_spModelObserver;
      /// <summary>
      /// Set to true by destroyer methods at the start of teardown; nothing here sets it back to
      /// false.
      /// </summary>
      protected bool m_InPropertyDestroyer;
      private bool m_IsDisposed;
      /// <summary>
      /// Multicast delegate holding each registered destroyer once, in registration order; taken
      /// and run together during Dispose(true).
      /// </summary>
      private Action m_PropertyDestroyer;

      /// <summary>
      /// Wraps the pointer in a new handle; the observer handle starts with no observer attached.
      /// </summary>
      public unsafe NativeModelViewModel6(global::IFacetSelection* nativeModel)
      {
         m_spNativeModel = new NativeFacetSelectionHandle(nativeModel);
         m_spModelObserver = new NativeModelObserverHandle3();
      }

      protected void RegisterPropertyDestroyer(Action destroyer)
      {
         {
            // Adds the destroyer only if it is not already in the invocation list: delegates for
            // the same method on the same object compare equal, so registering A, B, then A again
            // leaves [A, B]. On first use the field is null, and Combine(null, A) returns A.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
               m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
         }
      }

      /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
      private void finalizeNativeObject_()
      {
         // Takes the list and clears the field before invoking it, so a second Dispose, or a
         // re-entrant call from a destroyer, finds null and runs nothing; with no registrations ?.
         // skips the call.
         Action destroyer = m_PropertyDestroyer;
         m_PropertyDestroyer = null;
         // Destroyers run in registration order; if one throws, the rest of the list is skipped,
         // but the finally blocks in Dispose still dispose both handles.
         destroyer?.Invoke();
         if (!m_IsDisposed)
         {
            m_IsDisposed = true;
         }
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] Boolean disposing)
      {
         {
            // Only the disposing path releases anything; Dispose(false) does nothing at this
            // level.
            if (disposing)
            {
               // Nested finally blocks make each step run even if the one before throws:
               // destroyers first, while the native model handle still exists, then the observer,
               // then the model handle.
               try
               {
                  finalizeNativeObject_();
               }
               finally
               {
                  try
                  {
                     m_spModelObserver.Dispose();
                  }
                  finally
                  {
                     try
                     {
                        m_spNativeModel.Dispose();
                     }
                     finally
                     {
                     }
                  }
               }
            }
         }
      }

      public void Dispose()
      {
         {
            Dispose(true);
            // Suppresses finalization after the full teardown in Dispose(true).
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
         }
      }
   }
}

public sealed partial class NativeBrushSelectionHandle : IDisposable
{
   /// <summary>
   /// Same layout as NativeFacetSelectionHandle, but the first slot holds an IEditableBrushType
   /// pointer.
   /// </summary>
   unsafe NativeInterop.NativeRecord26* pPtr;

   public unsafe NativeBrushSelectionHandle(global::IFacetSelection.IEditableBrushType* target)
   {
      pPtr = NativeBlock.New<NativeInterop.NativeRecord26>(target);
   }

   private unsafe void finalizeNativeObject_()
   {
      NativeBlock.Free(ref pPtr);
   }

   private unsafe void finalizeManagedObject_()
   {
      NativeBlock.Free(ref pPtr);
   }
   public unsafe global::IFacetSelection.IEditableBrushType* GetBrushSelection()
   {
      global::IFacetSelection.IEditableBrushType* retVal;
      {
         // Reads the brush pointer from the block's first slot; op_MemberSelection below returns
         // the same value.
         retVal = *(IFacetSelection.IEditableBrushType**)pPtr;
         GC.KeepAlive(this);
      }
      return retVal;
   }

   [SpecialName]
   public unsafe global::IFacetSelection.IEditableBrushType* op_MemberSelection()
   {
      global::IFacetSelection.IEditableBrushType* retVal;
      {
         retVal = *(IFacetSelection.IEditableBrushType**)pPtr;
         GC.KeepAlive(this);
      }
      return retVal;
   }

   public unsafe void reset()
   {
      // As in the facet handle, pPtr is left as it is, so Dispose frees the block afterward.
      NativeModule.shared_native_shared_ptr_to_native_shared_ptr_destroyer(pPtr);
      GC.KeepAlive(this);
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose( [MarshalAs(UnmanagedType.U1)] Boolean disposing)
   {
      {
         if (disposing)
         {
            finalizeNativeObject_();
         }
         else
         {
            finalizeManagedObject_();
         }
      }
   }

   public void Dispose()
   {
      {
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }
   }
}

public sealed partial class NativeBrushObserverHandle : IDisposable
{
   /// <summary>
   /// Observer block with no reader, handled the same way as NativeModelObserverHandle3.
   /// </summary>
   unsafe NativeInterop.Blob16N26* pPtr;

   /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
   public unsafe NativeBrushObserverHandle()
   {
      pPtr = NativeBlock.New<NativeInterop.Blob16N26>(null);
   }

   private unsafe void finalizeNativeObject_()
   {
      NativeBlock.Free(ref pPtr);
   }

   private unsafe void finalizeManagedObject_()
   {
      NativeBlock.Free(ref pPtr);
   }
   public unsafe void reset()
   {
      NativeModule.shared_native_shared_ptr_to_native_shared_ptr_destroyer(pPtr);
      GC.KeepAlive(this);
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose( [MarshalAs(UnmanagedType.U1)] Boolean disposing)
   {
      {
         if (disposing)
         {
            finalizeNativeObject_();
         }
         else
         {
            finalizeManagedObject_();
         }
      }
   }

   public void Dispose()
   {
      {
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }
   }
}

namespace ManagedUI.Interop
{
   [TypeConverter(typeof(ExpandableObjectConverter))]
   public partial class NativeBrushViewModel : IViewModelBase, IDisposable
   {
      /// <summary>
      /// Unlike those in NativeModelViewModel6, these statics have no initializer here, so they
      /// start as null.
      /// </summary>
      public static String IsInvalidPropertyName;
      public static String ErrorSeverity;
      public static String WarningSeverity;
      public static String InformationSeverity;
      private event PropertyChangedEventHandler _PropertyChanged;

      public virtual event PropertyChangedEventHandler PropertyChanged
      {
         // Synchronized add and remove, as in NativeModelViewModel6, so concurrent subscriptions
         // do not lose handlers.
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            _PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_PropertyChanged, value);
            GC.KeepAlive(this);
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            _PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_PropertyChanged, value);
            GC.KeepAlive(this);
         }
      }

      [SpecialName]
      protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
      {
         {
            PropertyChangedEventHandler handler = _PropertyChanged;
            if (handler != null)
               handler.Invoke(value0, value1);
         }
      }

      public virtual void RaisePropertyChanged(String propertyName)
      {
         {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
         }
      }

      /// <summary>
      /// Get-only auto-property, so only a constructor or initializer can set it; the constructor
      /// here does not, so it reads false.
      /// </summary>
      public virtual Boolean HasErrors
      {
         // MarshalAs U1 marshals the Boolean result as a single byte.
         [return: MarshalAs(UnmanagedType.U1)]
         get;
      }

      private event EventHandler<DataErrorsChangedEventArgs> _ErrorsChanged;

      public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            _ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(_ErrorsChanged, value);
            GC.KeepAlive(this);
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            _ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(_ErrorsChanged, value);
            GC.KeepAlive(this);
         }
      }

      [SpecialName]
      protected virtual void raise_ErrorsChanged(Object value0, DataErrorsChangedEventArgs value1)
      {
         {
            EventHandler<DataErrorsChangedEventArgs> handler = _ErrorsChanged;
            if (handler != null)
               handler.Invoke(value0, value1);
         }
      }

      public void RaiseErrorsChanged(String propertyName)
      {
         {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
         }
      }

      /// <summary>
      /// Like HasErrors, get-only and not set by the constructor here, so it reads false.
      /// </summary>
      public Boolean IsInvalid
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get;
      }

      /// <summary>
      /// Owned brush handle, disposed last in Dispose(true).
      /// </summary>
      protected readonly NativeBrushSelectionHandle m_spNativeModel;
      [Browsable(false)]
      public unsafe global::IFacetSelection.IEditableBrushType* RawNativeModel
      {
         get
         {
            global::IFacetSelection.IEditableBrushType* retVal;
            {
               // Reads through the handle on each access, so commands built by subclasses see the
               // current stored brush pointer.
               retVal = m_spNativeModel.GetBrushSelection();
               GC.KeepAlive(this);
            }
            return retVal;
         }
      }

      protected unsafe global::IObservableModelProxy* m_pModelProxy;
      private readonly NativeBrushObserverHandle m_spModelObserver;
      protected bool m_InPropertyDestroyer;
      private bool m_IsDisposed;
      private Action m_PropertyDestroyer;

      /// <summary>
      /// Subclass constructors run this first, so the brush handle exists before they create
      /// commands that use RawNativeModel.
      /// </summary>
      public unsafe NativeBrushViewModel(global::IFacetSelection.IEditableBrushType* nativeModel)
      {
         m_spNativeModel = new NativeBrushSelectionHandle(nativeModel);
         m_spModelObserver = new NativeBrushObserverHandle();
      }

      protected void RegisterPropertyDestroyer(Action destroyer)
      {
         {
            // Same duplicate-skipping registration as in NativeModelViewModel6: a destroyer
            // already in the invocation list is not added again.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
               m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
         }
      }

      /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
      private void finalizeNativeObject_()
      {
         // Clearing the field before invoking makes a second Dispose run no destroyer twice.
         Action destroyer = m_PropertyDestroyer;
         m_PropertyDestroyer = null;
         destroyer?.Invoke();
         if (!m_IsDisposed)
         {
            m_IsDisposed = true;
         }
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] Boolean disposing)
      {
         {
            if (disposing)
            {
               // Same order as NativeModelViewModel6: destroyers, then the brush observer, then
               // the brush handle, each reached through finally even if an earlier step throws.
               try
               {
                  finalizeNativeObject_();
               }
               finally
               {
                  try
                  {
                     m_spModelObserver.Dispose();
                  }
                  finally
                  {
                     try
                     {
                        m_spNativeModel.Dispose();
                     }
                     finally
                     {
                     }
                  }
               }
            }
         }
      }

      public void Dispose()
      {
         {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
         }
      }
   }
}

public sealed partial class NativeValuesObserverHandle2 : IDisposable
{
   /// <summary>
   /// Block whose first slot is read as a NativeValuesCollection pointer; EditableValueViewModel4
   /// keeps one for each of its two lists.
   /// </summary>
   unsafe NativeInterop.NativeRecord129* pPtr;

   /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
   public unsafe NativeValuesObserverHandle2()
   {
      pPtr = NativeBlock.New<NativeInterop.NativeRecord129>(null);
   }

   private unsafe void finalizeNativeObject_()
   {
      NativeBlock.Free(ref pPtr);
   }

   private unsafe void finalizeManagedObject_()
   {
      NativeBlock.Free(ref pPtr);
   }
   [SpecialName]
   public unsafe ManagedUI.Interop.NativeValuesCollection* op_MemberSelection()
   {
      ManagedUI.Interop.NativeValuesCollection* retVal;
      {
         // Returns the collection pointer that EditableValueViewModel4 passes to
         // DetachCollectionObserver.
         retVal = *(ManagedUI.Interop.NativeValuesCollection**)pPtr;
         GC.KeepAlive(this);
      }
      return retVal;
   }

   public unsafe void reset()
   {
      // Called after the detach; pPtr stays set, so Dispose still frees the block.
      NativeModule.shared_native_shared_ptr_to_native_shared_ptr_destroyer(pPtr);
      GC.KeepAlive(this);
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose( [MarshalAs(UnmanagedType.U1)] Boolean disposing)
   {
      {
         if (disposing)
         {
            finalizeNativeObject_();
         }
         else
         {
            finalizeManagedObject_();
         }
      }
   }

   public void Dispose()
   {
      {
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }
   }
}

namespace ManagedUI.Interop
{
   /// <summary>
   /// The debugger shows the text of the DebuggerDisplay property, and nq drops the surrounding
   /// quotes.
   /// </summary>
   [DebuggerDisplay("{DebuggerDisplay,nq}")]
   public abstract class EditableValueViewModel4 : NativeBrushViewModel, IDisposable
   {
      /// <summary>
      /// Private to this level; lets a repeated Dispose(true) return before detaching the value
      /// observers again.
      /// </summary>
      private Boolean m_IsDisposed;
      protected abstract unsafe void AddCollectionValue(ObservableCollection<FacetSelectionViewModel.BrushType> collection,
                                                        NativeInterop.NativeRecord69* spValue);
      protected abstract unsafe void RemoveCollectionValue(ObservableCollection<FacetSelectionViewModel.BrushType> collection,
                                                           NativeInterop.NativeRecord69* spValue);

      #region ICommand BindingEnterKeyProperty changed notification support
      /// <summary>
      /// Cleared and disposed by DestroyEnterKeyCommandProperty, which the constructor registers.
      /// </summary>
      private ICommand m_EnterKeyCommand;
      [Category("EditableValue")]
      [DisplayName("EnterKeyCommand")]
      public ICommand EnterKeyCommand {
         get { return m_EnterKeyCommand; }
      }
      /// <summary>
      /// Same teardown steps as the command destroyers elsewhere: set the flag, clear the field,
      /// raise the notice, then dispose if IDisposable.
      /// </summary>
      private void DestroyEnterKeyCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand oldValue = m_EnterKeyCommand;
         m_EnterKeyCommand = null;
         RaisePropertyChanged("EnterKeyCommand");
         IDisposable disposableOldValue = oldValue as IDisposable;
         if (disposableOldValue != null)
            disposableOldValue.Dispose();
         GC.KeepAlive(this);
      }
      #endregion
      #region ICommand BindingDeleteProperty changed notification support
      private ICommand m_DeleteCommand;
      [Category("EditableValue")]
      [DisplayName("DeleteCommand")]
      public ICommand DeleteCommand {
         get { return m_DeleteCommand; }
      }
      #endregion
      /// <summary>
      /// Backing field for Value; the setter stores the new value without raising PropertyChanged.
      /// </summary>
      private FacetSelectionViewModel.BrushType m_Value;
      [Category("EditableValue")]
      public virtual FacetSelectionViewModel.BrushType Value
      {
         get { return m_Value; }
         set { m_Value = value; }
      }
      /// <summary>
      /// These flag properties are plain auto-properties and raise no change notice when set.
      /// </summary>
      [Category("EditableValue")]
      public Boolean IsEnabled { get; set; }
      [Category("EditableValue")]
      public Boolean IsReadOnly { get; set; }
      [Category("EditableValue")]
      public Boolean IsHardLocked { get; set; }
      [Category("EditableValue")]
      public Boolean IsSoftLocked { get; set; }
      [Category("EditableValue")]
      public Boolean HasSyntaxError { get; set; }
      [Category("EditableValue")]
      public Boolean HasValue { get; set; }
      /// <summary>
      /// Starts as an empty collection from the constructor; the setter swaps in a new instance
      /// without any change notice.
      /// </summary>
      private ObservableCollection<FacetSelectionViewModel.BrushType> m_StandardValues;
      [Category("EditableValue")]
      public ObservableCollection<FacetSelectionViewModel.BrushType> StandardValues
      {
         get { return m_StandardValues; }
         set { m_StandardValues = value; }
      }
      [Category("EditableValue")]
      public Boolean UseRecentValues { get; set; }
      [Category("EditableValue")]
      public Boolean CanRemoveRecentValues { get; set; }
      /// <summary>
      /// Handled the same way as StandardValues.
      /// </summary>
      private ObservableCollection<FacetSelectionViewModel.BrushType> m_RecentValues;
      [Category("EditableValue")]
      public ObservableCollection<FacetSelectionViewModel.BrushType> RecentValues
      {
         get { return m_RecentValues; }
         set { m_RecentValues = value; }
      }
      protected virtual String DebuggerDisplay
      {
         get
         {
            // Throws if Value is null, since ToString is called on it directly. Wraps the text in
            // braces, so a value whose ToString gives "Solid" shows as "{Solid}".
            String retVal = "{" + Value.ToString() + "}";
            GC.KeepAlive(this);
            return retVal;
         }
      }
      /// <summary>
      /// One observer block per list; both are detached and reset in Dispose(true) before the base
      /// teardown and freed after it.
      /// </summary>
      private readonly NativeValuesObserverHandle2 m_spStandardValuesObserver;
      private readonly NativeValuesObserverHandle2 m_spRecentValuesObserver;

      /// <summary>
      /// The base constructor has already created the brush handle, so the command lambdas, which
      /// read RawNativeModel each time they run, reach the native brush model.
      /// </summary>
      protected unsafe EditableValueViewModel4(global::IFacetSelection.IEditableBrushType* nativeModel) : base(nativeModel)
      {
         m_spStandardValuesObserver = new NativeValuesObserverHandle2();
         m_spRecentValuesObserver = new NativeValuesObserverHandle2();
         // Both lists exist from construction, so their getters return null only if a setter
         // assigns null.
         m_StandardValues = new ObservableCollection<FacetSelectionViewModel.BrushType>();
         m_RecentValues = new ObservableCollection<FacetSelectionViewModel.BrushType>();
         m_EnterKeyCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->EnterKey());
         RegisterPropertyDestroyer(DestroyEnterKeyCommandProperty);
         m_DeleteCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Delete());
      }
      [HandleProcessCorruptedStateExceptions]
      protected override unsafe void Dispose( [MarshalAs(UnmanagedType.U1)] Boolean disposing)
      {
         if (disposing)
         {
            // Second and later Dispose(true) calls return here, before base.Dispose, so the base
            // teardown and block frees are not repeated.
            if (m_IsDisposed)
               return;
            try
            {
               // Detaches each native collection observer before resetting its block; both happen
               // while the brush handle still exists, since base.Dispose(true) runs later.
               NativeModule.DetachCollectionObserver(m_spStandardValuesObserver.op_MemberSelection());
               m_spStandardValuesObserver.reset();
               NativeModule.DetachCollectionObserver(m_spRecentValuesObserver.op_MemberSelection());
               m_spRecentValuesObserver.reset();
               if (!m_IsDisposed)
               {
                  m_IsDisposed = true;
               }
            }
            finally
            {
               try
               {
                  // The base runs the destroyers and disposes the brush observer and brush handle;
                  // the value-observer blocks are freed after it, the recent list first, even if
                  // the base teardown throws.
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
                     try
                     {
                        m_spStandardValuesObserver.Dispose();
                     }
                     finally
                     {
                     }
                  }
               }
            }
         }
         else
         {
            // Finalizer path: nothing is detached or freed here, and the base does nothing for
            // Dispose(false).
            try
            {
            }
            finally
            {
               base.Dispose(false);
            }
         }
      }
   }
}
