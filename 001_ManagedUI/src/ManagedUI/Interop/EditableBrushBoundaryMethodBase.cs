/*
 * Concrete boundary-method value view model. It adds an AssignValueCommand that parses a string
 * into FacetSelectionViewModel.BrushBoundaryMethod and stores it in Value. It overrides Value with
 * its own storage and implements the collection hooks by casting the native record's target to the
 * enum. Dispose sets its own flag once and always forwards to EditableBoundaryValueBase.
 */
using DrabeVex.ViewModels;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;

using UserControls;
using _MCADMarkedClasses;
using ManagedUI.Interop;
namespace ManagedUI.Interop
{
   public class EditableBrushBoundaryMethodBase: EditableBoundaryValueBase
   {
      #region IsDisposedGeneration
      private bool m_IsDisposed;
      #endregion // IsDisposedGeneration
      #region AssignValueCommandProperty
      private ICommand m_AssignValueCommand;

      /// <summary>
      /// The base constructor runs first, so the observers, lists and Enter and Delete commands
      /// exist before AssignValueCommand is created and registered.
      /// </summary>
      public unsafe EditableBrushBoundaryMethodBase(IFacetSelection.IEditableBrushBoundaryMethod* nativeModel) : base(nativeModel)
      {
         m_AssignValueCommand = new QuameFen.MVVM.RelayParameterizedCommand(OnAssignValueCommand);
         RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
      }
      [DisplayName("AssignValueCommand")]
      [Browsable(false)]
      public ICommand AssignValueCommand
      {
         get
         {
            return m_AssignValueCommand;
         }
      }
      /// <summary>
      /// Same clear, notify, conditional-dispose order as the other command destroyers.
      /// </summary>
      private void DestroyAssignValueCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand old = m_AssignValueCommand;
         m_AssignValueCommand = null;
         RaisePropertyChanged("AssignValueCommand");
         IDisposable oldDisposable = old as IDisposable;
         if(oldDisposable != null)
         {
            oldDisposable.Dispose();
         }
         GC.KeepAlive(this);
      }
      #endregion // AssignValueCommandProperty
      #region Property
      /// <summary>
      /// An auto-property that replaces the base field-backed Value. Assignment raises no
      /// PropertyChanged.
      /// </summary>
      public override FacetSelectionViewModel.BrushBoundaryMethod Value
      {
         get;
         set;
      }
      #endregion // Property
      #region OnAssignValueGeneration
      /// <summary>
      /// Enum.Parse is case-sensitive here. "Intersect" and "1" both give Intersect; "intersect" or
      /// an unknown name throws ArgumentException, and null throws ArgumentNullException. A numeric
      /// string outside 0 to 1, such as "5", parses without error to an undefined value.
      /// </summary>
      private void OnAssignValueCommand(string value)
      {
         Value = (FacetSelectionViewModel.BrushBoundaryMethod)Enum.Parse(FacetSelectionViewModel.BrushBoundaryMethod.Inside.GetType(), value);
         
         GC.KeepAlive(this);
      }

      /// <summary>
      /// Casts the value at Target by number: 0 becomes Inside and 1 becomes Intersect.
      /// </summary>
      protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<FacetSelectionViewModel.BrushBoundaryMethod> collection, NativeInterop.NativeRecord68* spValue)
      {
         collection.Add((FacetSelectionViewModel.BrushBoundaryMethod)(*spValue->Target));
      }

      /// <summary>
      /// ObservableCollection.Remove drops only the first matching entry and does nothing when none
      /// matches, so of two equal entries one stays.
      /// </summary>
      protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<FacetSelectionViewModel.BrushBoundaryMethod> collection, NativeInterop.NativeRecord68* spValue)
      {
         collection.Remove((FacetSelectionViewModel.BrushBoundaryMethod)(*spValue->Target));
      }
      #endregion // OnAssignValueGeneration
      #region Dispose
      /// <summary>
      /// Sets this level's flag once, then always forwards to EditableBoundaryValueBase in finally.
      /// </summary>
      [HandleProcessCorruptedStateExceptions()]
      protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if(disposing)
         {
            try
            {
               if(!m_IsDisposed)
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
      #endregion // Dispose
      #region LocalMethodGeneration
      #endregion // LocalMethodGeneration
   }
}
