/*
 * Concrete editable value for the point grid mode enum. It keeps the value in its own
 * auto-property and turns native value records into enum entries for the standard and recent
 * lists. It also offers an AssignValue command that parses a string into the enum. The command
 * gets a destroyer like the base commands, and the dispose override sets its own flag before
 * passing control to the base chain.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Windows;

using DrabeVex.ViewModels;
using QuameFen.MVVM;

namespace ManagedUI.Interop
{
    public partial class PointGridModeEditor : EditableValueViewModel2
    {
        #region - Dispose -

        /// <summary>
        /// base.Dispose runs in a finally, so it is reached regardless of the local flag; a repeat
        /// call is stopped early by EditableValueViewModel2.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose (bool disposing)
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

        #endregion - Dispose -

        #region - Interface -

        #endregion - Interface -

        #region - Variables -

        private bool m_IsDisposed = false;
        private System.Windows.Input.ICommand m_AssignValueCommand;

        /// <summary>
        /// Wraps the native point grid mode and creates the AssignValue command.
        /// </summary>
        public unsafe PointGridModeEditor(ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointGridMode* nativeModel) : base(nativeModel)
        {
            // The command hands its string parameter to OnAssignValueCommand. The registered
            // destroyer lets base dispose clear the command and dispose it if it is IDisposable.
            m_AssignValueCommand = new RelayParameterizedCommand(OnAssignValueCommand);
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }
    
        #endregion - Variables -
    
        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public System.Windows.Input.ICommand AssignValueCommand { get { return m_AssignValueCommand; } }
    
        private void DestroyAssignValueCommandProperty ()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand property = m_AssignValueCommand;
            m_AssignValueCommand = default(System.Windows.Input.ICommand);
            RaisePropertyChanged("AssignValueCommand");
    
            // Support an IDisposable property.
            IDisposable disposable = property as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Replaces the base Value with its own storage, so the base field stays at its default.
        /// DebuggerDisplay reads this value. Setting it raises no PropertyChanged.
        /// </summary>
        public override SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode Value { get; set; }

        /// <summary>
        /// Adds the mode that the native value record holds.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode> collection, NativeInterop.NativeRecord89* spValue)
        {
            // Dereferences spValue->Target and casts the value to the enum, so both the record
            // pointer and its target must point to valid memory.
            collection.Add((SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode)(*spValue->Target));
        }

        /// <summary>
        /// Removes the mode that the native value record holds.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode> collection, NativeInterop.NativeRecord89* spValue)
        {
            // Removes the first equal entry; a value not in the list leaves it unchanged.
            collection.Remove((SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode)(*spValue->Target));
        }

        private void OnAssignValueCommand (string value)
        {
            // Enum.Parse is case-sensitive. It throws ArgumentException for an unknown name and
            // ArgumentNullException for null, and Value is left unchanged in both cases. For
            // example, ChordHeight gives PointGridMode.ChordHeight, and a numeric string such as 7
            // is accepted even when no member has that value. ChordHeight.GetType() is there only
            // to supply the enum type.
            Value = (SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode)Enum.Parse(SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode.ChordHeight.GetType(), value);
            GC.KeepAlive(this);
        }
    }
}
