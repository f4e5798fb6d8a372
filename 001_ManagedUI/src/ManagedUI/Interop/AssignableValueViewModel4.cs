/*
 * Adds an assign-by-name command to the editable entity-method value model: AssignValueCommand
 * takes a string from the view, parses it as an EntityMethod member and stores it in Value. It
 * also supplies the conversions the base needs to turn native value records into enum members for
 * its standard and recent value lists. The command is registered for teardown, so on disposal the
 * base clears it, raises PropertyChanged and disposes it before the native handles are freed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using DrabeVex.ViewModels;
using QuameFen.MVVM;
using System.Collections.ObjectModel;

namespace ManagedUI.Interop
{
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public partial class AssignableValueViewModel4 : EditableValueViewModel6
    {
        bool m_IsDisposed;
        ICommand m_AssignValueCommand;

        public unsafe AssignableValueViewModel4(IMeshRefineManager.IEditableEntityMethod* nativeModel) : base(nativeModel)
        {
            m_AssignValueCommand = new RelayParameterizedCommand(OnAssignValueCommand);
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }

        /// <summary>The record holds the native value, the enum's number.</summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<MeshRefineManagerViewModel.EntityMethod> collection, NativeInterop.NativeRecord81* spValue)
        {
            // The record's Value pointer is dereferenced and cast straight to the enum, so the
            // native number must equal the underlying value of an EntityMethod member. Remove
            // below relies on the same cast to find the equal member in the list.
            collection.Add((MeshRefineManagerViewModel.EntityMethod)(*spValue->Value));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<MeshRefineManagerViewModel.EntityMethod> collection, NativeInterop.NativeRecord81* spValue)
        {
            collection.Remove((MeshRefineManagerViewModel.EntityMethod)(*spValue->Value));
        }

        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
        }

        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This override keeps its own backing value, separate from the base's m_Value, so reads
        /// and writes through either a base or a derived reference land here.
        /// </summary>
        public override MeshRefineManagerViewModel.EntityMethod Value
        {
            get;
            set;
        }

        /// <summary>
        /// Handles command to assign the Descriptor's new value.
        /// </summary>
        /// <param name="value">New value.</param>
        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse matches member names case-sensitively and also accepts a numeric string
            // such as "2". A name that is not in EntityMethod, or a null string, throws, and Value
            // is then left as it was.
            Value = (MeshRefineManagerViewModel.EntityMethod)Enum.Parse(MeshRefineManagerViewModel.EntityMethod.Modify.GetType(), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
    }
}
