/*
 * Base view model for an editable brush-boundary-method value. It holds the current enum value,
 * state flags, standard and recent value lists, and Enter and Delete commands that forward to the
 * native editable object. Each list is paired with a ValueObserverHandle3, and the abstract
 * AddCollectionValue and RemoveCollectionValue let a subclass turn a native record into a list
 * entry. Dispose(true) runs in a fixed order: close both native collections and reset their
 * observers, let NativeModelViewModel7 run its destroyers and free its handles, then dispose the
 * recent and the standard observer. Nested finally blocks keep later steps running if an earlier
 * one throws.
 */
namespace ManagedUI.Interop
{
   using System;
   using System.Collections.ObjectModel;
   using System.ComponentModel;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   using System.Diagnostics;
   using System.Runtime.ExceptionServices;
   using System.Windows;
   using System.Windows.Input;
   using System.Windows.Markup;

   using UserControls;
   using _MCADMarkedClasses;
   /// <summary>
   /// nq makes the debugger show the DebuggerDisplay string without quotes, for example
   /// {Intersect}.
   /// </summary>
   [DebuggerDisplay("{DebuggerDisplay,nq}")]
   public abstract class EditableBoundaryValueBase: NativeModelViewModel7, IDisposable
   {
      #region Constructor
      /// <summary>
      /// The base constructor has stored the native pointer before this body runs, so the command
      /// lambdas can resolve RawNativeModel later.
      /// </summary>
      protected unsafe EditableBoundaryValueBase(IFacetSelection.IEditableBrushBoundaryMethod* nativeModel) : base(nativeModel)
      {
         m_spStandardValuesObserver = new ValueObserverHandle3();
         m_spRecentValuesObserver = new ValueObserverHandle3();
         m_StandardValues = new ObservableCollection<DrabeVex.ViewModels.FacetSelectionViewModel.BrushBoundaryMethod>();
         m_RecentValues = new ObservableCollection<DrabeVex.ViewModels.FacetSelectionViewModel.BrushBoundaryMethod>();
         // The lambda dereferences RawNativeModel at execution time.
         m_EnterKeyCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->EnterKey());
         RegisterPropertyDestroyer(DestroyEnterKeyCommandProperty);
         m_DeleteCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Delete());
      }
      #endregion // Constructor
      #region IsDisposedGeneration
      /// <summary>
      /// Guards the collection close so that it runs once. Later Dispose(true) calls skip it but
      /// still reach base.Dispose and both observer Dispose calls.
      /// </summary>
      private bool m_IsDisposed;
      /// <summary>
      /// Each collection is closed through its observer's pointer before that observer is reset,
      /// because the pointer is read through the observer. This runs on the first Dispose(true)
      /// only.
      /// </summary>
      private unsafe void cppObject_IsDisposedGeneration()
      {
         if (m_IsDisposed)
         {
            return;
         }
         NativeModule.CloseValueCollection(m_spStandardValuesObserver.op_MemberSelection());
         // reset releases the observer through NativeModule but keeps the block; Dispose frees the
         // block later, so the next op_MemberSelection call still reads valid memory.
         m_spStandardValuesObserver.reset();
         NativeModule.CloseValueCollection(m_spRecentValuesObserver.op_MemberSelection());
         m_spRecentValuesObserver.reset();
         if(!m_IsDisposed)
         {
            m_IsDisposed = true;
         }
      }
      #endregion // IsDisposedGeneration
      #region EnterKeyCommandProperty
      private ICommand m_EnterKeyCommand;
      [DisplayName("EnterKeyCommand")]
      [Category("EditableValue")]
      public ICommand EnterKeyCommand
      {
         get
         {
            return m_EnterKeyCommand;
         }
      }
      /// <summary>
      /// Registered by the constructor. It clears the command, notifies, then disposes it if it
      /// implements IDisposable.
      /// </summary>
      private void DestroyEnterKeyCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand old = m_EnterKeyCommand;
         m_EnterKeyCommand = null;
         RaisePropertyChanged("EnterKeyCommand");
         IDisposable oldDisposable = old as IDisposable;
         if(oldDisposable != null)
         {
            oldDisposable.Dispose();
         }
         GC.KeepAlive(this);
      }
      #endregion // EnterKeyCommandProperty
      #region DeleteCommandProperty
      private ICommand m_DeleteCommand;
      [Category("EditableValue")]
      [DisplayName("DeleteCommand")]
      public ICommand DeleteCommand
      {
         get
         {
            return m_DeleteCommand;
         }
      }
      #endregion // DeleteCommandProperty
      #region ValueProperty
      /// <summary>
      /// Backing store for the base Value. A subclass that overrides Value keeps its own storage,
      /// as EditableBrushBoundaryMethodBase does with an auto-property.
      /// </summary>
      private DrabeVex.ViewModels.FacetSelectionViewModel.BrushBoundaryMethod m_Value;
      [Category("EditableValue")]
      public virtual DrabeVex.ViewModels.FacetSelectionViewModel.BrushBoundaryMethod Value
      {
         get
         {
            return m_Value;
         }
         set
         {
            // A plain store that raises no PropertyChanged notice.
            m_Value = value;
         }
      }
      #endregion // ValueProperty
      #region IsEnabledProperty
      /// <summary>
      /// This flag and the ones below are auto-properties; nothing in this class raises
      /// PropertyChanged when they change.
      /// </summary>
      [Category("EditableValue")]
      public bool IsEnabled
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get;
         [param: MarshalAs(UnmanagedType.U1)]
         set;
      }
      #endregion // IsEnabledProperty
      #region IsReadOnlyProperty
      [Category("EditableValue")]
      public bool IsReadOnly
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get;
         [param: MarshalAs(UnmanagedType.U1)]
         set;
      }
      #endregion // IsReadOnlyProperty
      #region IsHardLockedProperty
      [Category("EditableValue")]
      public bool IsHardLocked
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get;
         [param: MarshalAs(UnmanagedType.U1)]
         set;
      }
      #endregion // IsHardLockedProperty
      #region IsSoftLockedProperty
      [Category("EditableValue")]
      public bool IsSoftLocked
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get;
         [param: MarshalAs(UnmanagedType.U1)]
         set;
      }
      #endregion // IsSoftLockedProperty
      #region HasSyntaxErrorProperty
      [Category("EditableValue")]
      public bool HasSyntaxError
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get;
         [param: MarshalAs(UnmanagedType.U1)]
         set;
      }
      #endregion // HasSyntaxErrorProperty
      #region HasValueProperty
      [Category("EditableValue")]
      public bool HasValue
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get;
         [param: MarshalAs(UnmanagedType.U1)]
         set;
      }
      #endregion // HasValueProperty
      #region StandardValuesProperty
      /// <summary>
      /// The setter swaps the list without raising PropertyChanged, so a bound view keeps the old
      /// instance until it re-reads the property.
      /// </summary>
      private ObservableCollection<DrabeVex.ViewModels.FacetSelectionViewModel.BrushBoundaryMethod> m_StandardValues;
      [Category("EditableValue")]
      public ObservableCollection<DrabeVex.ViewModels.FacetSelectionViewModel.BrushBoundaryMethod> StandardValues
      {
         get
         {
            return m_StandardValues;
         }
         set
         {
            m_StandardValues = value;
         }
      }
      #endregion // StandardValuesProperty
      #region AddStandardValueGeneration
      /// <summary>
      /// Paired with StandardValues. It is reset in cppObject_IsDisposedGeneration and disposed
      /// last in Dispose.
      /// </summary>
      private readonly ValueObserverHandle3 m_spStandardValuesObserver;
      /// <summary>
      /// A subclass appends the enum value the native record points to;
      /// EditableBrushBoundaryMethodBase casts it by number.
      /// </summary>
      protected abstract unsafe void AddCollectionValue(ObservableCollection<DrabeVex.ViewModels.FacetSelectionViewModel.BrushBoundaryMethod> collection, NativeInterop.NativeRecord68* spValue);
      #endregion // AddStandardValueGeneration
      #region RemoveStandardValueGeneration
      /// <summary>
      /// A subclass removes the matching enum value from the given list.
      /// </summary>
      protected abstract unsafe void RemoveCollectionValue(ObservableCollection<DrabeVex.ViewModels.FacetSelectionViewModel.BrushBoundaryMethod> collection, NativeInterop.NativeRecord68* spValue);
      #endregion // RemoveStandardValueGeneration
      #region UseRecentValuesProperty
      [Category("EditableValue")]
      public bool UseRecentValues
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get;
         [param: MarshalAs(UnmanagedType.U1)]
         set;
      }
      #endregion // UseRecentValuesProperty
      #region CanRemoveRecentValuesProperty
      [Category("EditableValue")]
      public bool CanRemoveRecentValues
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get;
         [param: MarshalAs(UnmanagedType.U1)]
         set;
      }
      #endregion // CanRemoveRecentValuesProperty
      #region RecentValuesProperty
      private ObservableCollection<DrabeVex.ViewModels.FacetSelectionViewModel.BrushBoundaryMethod> m_RecentValues;
      [Category("EditableValue")]
      public ObservableCollection<DrabeVex.ViewModels.FacetSelectionViewModel.BrushBoundaryMethod> RecentValues
      {
         get
         {
            return m_RecentValues;
         }
         set
         {
            m_RecentValues = value;
         }
      }
      #endregion // RecentValuesProperty
      #region AddRecentValueGeneration
      /// <summary>
      /// Paired with RecentValues. It is reset with the standard observer and disposed just before
      /// it.
      /// </summary>
      private readonly ValueObserverHandle3 m_spRecentValuesObserver;
      #endregion // AddRecentValueGeneration
      #region DebuggerDisplayGeneration
      /// <summary>
      /// Reads the virtual Value, so a subclass override is what the debugger shows, for example
      /// {Inside}.
      /// </summary>
      protected virtual string DebuggerDisplay
      {
         get
         {
            var retVal = "{" + Value.ToString() + "}";
            GC.KeepAlive(this);
            return retVal;
         }
      }
      #endregion // DebuggerDisplayGeneration
      #region Dispose
      [HandleProcessCorruptedStateExceptions()]
      protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         // On the disposing path, collections are closed before base.Dispose runs the destroyers
         // and frees the native handles.
         if(disposing)
         {
            try
            {
               // Disconnect observers
               cppObject_IsDisposedGeneration();
            }
            finally
            {
               try
               {
                  base.Dispose(true);
               }
               finally
               {
                  try
                  {
                     // Disposing an observer frees the block that op_MemberSelection and reset
                     // read. These calls therefore come after cppObject_IsDisposedGeneration.
                     m_spRecentValuesObserver.Dispose();
                  }
                  finally
                  {
                     m_spStandardValuesObserver.Dispose();
                  }
               }
            }
         }
         else
         {
            // This path closes no collections and disposes no observers; it only forwards to the
            // base.
            try
            {
            }
            finally
            {
               base.Dispose(false);
            }
         }
      }
      #endregion // Dispose
   }
}
