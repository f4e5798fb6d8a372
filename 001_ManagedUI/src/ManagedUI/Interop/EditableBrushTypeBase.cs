/*
 * Brush-type counterpart of EditableBrushBoundaryMethodBase. It derives from
 * EditableValueViewModel4 and adds an AssignValueCommand that parses a string into
 * FacetSelectionViewModel.BrushType. It overrides Value with an auto-property and maps
 * NativeRecord69 records to enum entries. Dispose sets its own flag once and always forwards to
 * the base.
 */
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
namespace ManagedUI.Interop
{
   public class EditableBrushTypeBase: EditableValueViewModel4
   {
      #region IsDisposedGeneration
      private bool m_IsDisposed;
      #endregion // IsDisposedGeneration
      #region AssignValueCommandProperty
      private ICommand m_AssignValueCommand;

      /// <summary>
      /// AssignValueCommand is created and then registered for teardown right away.
      /// </summary>
      public unsafe EditableBrushTypeBase(IFacetSelection.IEditableBrushType* nativeModel) : base(nativeModel)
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
      /// Clears the command, raises PropertyChanged, then disposes it only if it implements
      /// IDisposable.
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
      /// An auto-property with its own storage that raises no PropertyChanged on assignment.
      /// </summary>
      public override DrabeVex.ViewModels.FacetSelectionViewModel.BrushType Value
      {
         get;
         set;
      }
      #endregion // Property
      #region OnAssignValueGeneration
      /// <summary>
      /// Parsing is case-sensitive. "Single" and "1" both give Single; "single" or an unknown name
      /// throws ArgumentException; "7" yields an undefined value without error.
      /// </summary>
      private void OnAssignValueCommand(string value)
      {
         Value = (DrabeVex.ViewModels.FacetSelectionViewModel.BrushType)Enum.Parse(DrabeVex.ViewModels.FacetSelectionViewModel.BrushType.Brush.GetType(), value);
         
         GC.KeepAlive(this);
      }

      /// <summary>
      /// Casts the value at Target by number: 0 becomes Brush and 1 becomes Single.
      /// </summary>
      protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.FacetSelectionViewModel.BrushType> collection, NativeInterop.NativeRecord69* spValue)
      {
         collection.Add((DrabeVex.ViewModels.FacetSelectionViewModel.BrushType)(*spValue->Target));
      }

      /// <summary>
      /// Removes only the first entry equal to the cast value; a value that is absent leaves the
      /// list unchanged.
      /// </summary>
      protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.FacetSelectionViewModel.BrushType> collection, NativeInterop.NativeRecord69* spValue)
      {
         collection.Remove((DrabeVex.ViewModels.FacetSelectionViewModel.BrushType)(*spValue->Target));
      }
      #endregion // OnAssignValueGeneration
      #region Dispose
      /// <summary>
      /// Sets the flag once, then forwards to EditableValueViewModel4 in finally.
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
