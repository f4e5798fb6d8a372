/*
 * Exposes a native file-merge pattern manager to a bound view. It offers five action commands, a
 * command that picks how merge levels are defined, six boolean options and one integer offset.
 * Commands forward to the native object through RawNativeModel when executed, while each option
 * editor is given the address of its field inside the native manager at construction.
 * DefineMergeLevelsBy converts between the MergeLevels enum and the native integer, and the
 * parameterized command feeds it a parsed enum name. Every property setter registers a destroyer
 * with ViewModelBase, which nulls and disposes the property at teardown before the manager pointer
 * is reset.
 */
#pragma warning disable 0108

using ManagedUI.Interop;
using DrabeVex.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace DrabeVex.Interop
{
    public partial class FileMergePatternManagerViewModel : DialogViewModel3
    {
        private bool m_IsDisposed;
        /// <summary>
        /// Backing fields for the commands; each is replaced only through its private setter, which
        /// disposes the previous one.
        /// </summary>
        private ICommand m_SelectCommand;
        private ICommand m_AlignCommand;
        private ICommand m_DynamicCommand;
        private ICommand m_MirrorCommand;
        private ICommand m_ScaleCommand;
        private ICommand m_EnumDefineMergeLevelsByCommand;
        /// <summary>
        /// Option editors bound to individual native fields. The setters dispose a replaced editor,
        /// and teardown nulls each one through its registered destroyer.
        /// </summary>
        private EditableBoolViewModel m_SetToMainColor;
        private EditableBoolViewModel m_SetToMainLineStyle;
        private EditableBoolViewModel m_SetToMainPointStyle;
        private EditableBoolViewModel m_SetToMainLineWidth;
        private EditableBoolViewModel m_SetToCPlane;
        private EditableBoolViewModel m_MergeSheets;
        private EditableIntViewModel m_OffsetBy;

        /// <summary>
        /// The base constructors run first, so OK, Apply, Cancel and Help are already registered
        /// when these commands are, and the combined command destroyer clears them in that same
        /// order. Editors are registered in the order written, which is the order ReleaseResources
        /// nulls them.
        /// </summary>
        public unsafe FileMergePatternManagerViewModel(IFileMergePatternManager* nativeModel) : base(nativeModel)
        {
            // Each lambda reads RawNativeModel at execution time, so the command follows whatever
            // the smart pointer holds then rather than capturing the constructor argument.
            this.SelectCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->Select());
            this.AlignCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->Align());
            this.DynamicCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->Dynamic());
            this.MirrorCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->Mirror());
            this.ScaleCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->Scale());
            // The command's string parameter is handed to OnEnumDefineMergeLevelsByCommand, which
            // parses it into a MergeLevels value.
            this.EnumDefineMergeLevelsByCommand = new QuameFen.MVVM.RelayParameterizedCommand(this.OnEnumDefineMergeLevelsByCommand);
            // Unlike the commands, the editors take the address of a field on the constructor's
            // nativeModel argument directly. That address is only meaningful while the native
            // manager exists, so the manager must outlive every editor. Teardown disposes the
            // editors before it resets the manager pointer.
            this.SetToMainColor = new EditableBoolViewModel(&nativeModel->SetToMainColor);
            this.SetToMainLineStyle = new EditableBoolViewModel(&nativeModel->SetToMainLineStyle);
            this.SetToMainPointStyle = new EditableBoolViewModel(&nativeModel->SetToMainPointStyle);
            this.SetToMainLineWidth = new EditableBoolViewModel(&nativeModel->SetToMainLineWidth);
            this.SetToCPlane = new EditableBoolViewModel(&nativeModel->SetToCPlane);
            this.MergeSheets = new EditableBoolViewModel(&nativeModel->MergeSheets);
            // An int editor over the native OffsetBy field; the MergeLevels member of the same
            // name is a separate enum value.
            this.OffsetBy = new EditableIntViewModel(&nativeModel->OffsetBy);
        }

        /// <summary>
        /// No backing field: the value lives in the native manager as an int.
        /// </summary>
        public unsafe MergeLevels DefineMergeLevelsBy
        {
            get
            {
                // The cast does not check range, so a native value such as 5 comes back as an
                // undefined MergeLevels value of 5 rather than failing.
                return (MergeLevels)this.RawNativeModel->DefineMergeLevelsBy;
            }
            set
            {
                // The event is raised on every assignment, even when the value is unchanged,
                // because the old native value is never compared.
                this.RawNativeModel->DefineMergeLevelsBy = (int)value;
                this.RaisePropertyChanged("DefineMergeLevelsBy");
            }
        }

        /// <summary>
        /// Members take the implicit values 0, 1 and 2, which are the integers exchanged with the
        /// native DefineMergeLevelsBy field; reordering them changes what the native side receives.
        /// </summary>
        public enum MergeLevels
        {
            ActiveLevel,
            MergedFileLevels,
            OffsetBy
        }

        [DisplayName("Select")]
        public ICommand SelectCommand
        {
            get
            {
                return this.m_SelectCommand;
            }
            private set
            {
                // Registration happens before the equality check, so even re-assigning the current
                // command adds another destroyer. At teardown the extra one finds the field null
                // and does nothing.
                if (value != null)
                {
                    this.RegisterCommandDestroyer(
                        delegate(ICommand unused)
                        {
                            this.SelectCommand = null;
                        });
                }
                IDisposable disposable;
                ICommand previous = this.m_SelectCommand;
                // Comparison is by reference, so a new ActionCommand wrapping the same native call
                // still counts as a change.
                if (previous != value)
                {
                    // The old command is held in a local so it can still be disposed after the
                    // field points at the new one; a command that is not IDisposable is simply
                    // dropped.
                    ICommand command = previous;
                    this.m_SelectCommand = value;
                    this.RaisePropertyChanged("SelectCommand");
                    disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Align")]
        public ICommand AlignCommand
        {
            get
            {
                return this.m_AlignCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(
                        delegate(ICommand unused)
                        {
                            // When ReleaseResources invokes the combined destroyer with null, this
                            // call re-enters the setter. The null value registers nothing and the
                            // old command differs from null, so the field is cleared, AlignCommand
                            // is announced and the old command is disposed.
                            this.AlignCommand = null;
                        });
                }
                IDisposable disposable;
                ICommand previous = this.m_AlignCommand;
                if (previous != value)
                {
                    ICommand command = previous;
                    this.m_AlignCommand = value;
                    this.RaisePropertyChanged("AlignCommand");
                    disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Dynamic")]
        public ICommand DynamicCommand
        {
            get
            {
                return this.m_DynamicCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(
                        delegate(ICommand unused)
                        {
                            this.DynamicCommand = null;
                        });
                }
                IDisposable disposable;
                ICommand previous = this.m_DynamicCommand;
                // With teardown's null and a field that is already null, the check fails and
                // nothing happens, so running teardown again leaves this property untouched.
                if (previous != value)
                {
                    ICommand command = previous;
                    this.m_DynamicCommand = value;
                    this.RaisePropertyChanged("DynamicCommand");
                    disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Mirror")]
        public ICommand MirrorCommand
        {
            get
            {
                return this.m_MirrorCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(
                        delegate(ICommand unused)
                        {
                            this.MirrorCommand = null;
                        });
                }
                IDisposable disposable;
                ICommand previous = this.m_MirrorCommand;
                if (previous != value)
                {
                    ICommand command = previous;
                    this.m_MirrorCommand = value;
                    this.RaisePropertyChanged("MirrorCommand");
                    disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Scale")]
        public ICommand ScaleCommand
        {
            get
            {
                return this.m_ScaleCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(
                        delegate(ICommand unused)
                        {
                            this.ScaleCommand = null;
                        });
                }
                IDisposable disposable;
                ICommand previous = this.m_ScaleCommand;
                if (previous != value)
                {
                    ICommand command = previous;
                    this.m_ScaleCommand = value;
                    this.RaisePropertyChanged("ScaleCommand");
                    disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("EnumDefineMergeLevelsBy")]
        public ICommand EnumDefineMergeLevelsByCommand
        {
            get
            {
                return this.m_EnumDefineMergeLevelsByCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(
                        delegate(ICommand unused)
                        {
                            this.EnumDefineMergeLevelsByCommand = null;
                        });
                }
                IDisposable disposable;
                ICommand previous = this.m_EnumDefineMergeLevelsByCommand;
                if (previous != value)
                {
                    ICommand command = previous;
                    this.m_EnumDefineMergeLevelsByCommand = value;
                    this.RaisePropertyChanged("EnumDefineMergeLevelsByCommand");
                    disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel SetToMainColor
        {
            get
            {
                return this.m_SetToMainColor;
            }
            private set
            {
                if (value != null)
                {
                    // Editors register through RegisterBoolPropertyDestroyer. That adds to the
                    // list that ReleaseResources walks with DynamicInvoke and a single null
                    // argument, not to the combined command destroyer.
                    this.RegisterBoolPropertyDestroyer(
                        delegate(EditableBoolViewModel unused)
                        {
                            this.SetToMainColor = null;
                        });
                }
                EditableBoolViewModel disposable;
                EditableBoolViewModel previous = this.m_SetToMainColor;
                if (previous != value)
                {
                    // The previous editor is disposed once replaced, so any other holder of the
                    // old editor is left with a disposed object.
                    disposable = previous;
                    this.m_SetToMainColor = value;
                    // The event fires before the old editor is disposed, so a listener reading
                    // SetToMainColor gets the new editor, not one being torn down.
                    this.RaisePropertyChanged("SetToMainColor");
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel SetToMainLineStyle
        {
            get
            {
                return this.m_SetToMainLineStyle;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterBoolPropertyDestroyer(
                        delegate(EditableBoolViewModel unused)
                        {
                            this.SetToMainLineStyle = null;
                        });
                }
                EditableBoolViewModel disposable;
                EditableBoolViewModel previous = this.m_SetToMainLineStyle;
                if (previous != value)
                {
                    disposable = previous;
                    this.m_SetToMainLineStyle = value;
                    this.RaisePropertyChanged("SetToMainLineStyle");
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel SetToMainPointStyle
        {
            get
            {
                return this.m_SetToMainPointStyle;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterBoolPropertyDestroyer(
                        delegate(EditableBoolViewModel unused)
                        {
                            this.SetToMainPointStyle = null;
                        });
                }
                EditableBoolViewModel disposable;
                EditableBoolViewModel previous = this.m_SetToMainPointStyle;
                if (previous != value)
                {
                    disposable = previous;
                    this.m_SetToMainPointStyle = value;
                    this.RaisePropertyChanged("SetToMainPointStyle");
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel SetToMainLineWidth
        {
            get
            {
                return this.m_SetToMainLineWidth;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterBoolPropertyDestroyer(
                        delegate(EditableBoolViewModel unused)
                        {
                            this.SetToMainLineWidth = null;
                        });
                }
                EditableBoolViewModel disposable;
                EditableBoolViewModel previous = this.m_SetToMainLineWidth;
                if (previous != value)
                {
                    disposable = previous;
                    this.m_SetToMainLineWidth = value;
                    this.RaisePropertyChanged("SetToMainLineWidth");
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel SetToCPlane
        {
            get
            {
                return this.m_SetToCPlane;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterBoolPropertyDestroyer(
                        delegate(EditableBoolViewModel unused)
                        {
                            this.SetToCPlane = null;
                        });
                }
                EditableBoolViewModel disposable;
                EditableBoolViewModel previous = this.m_SetToCPlane;
                if (previous != value)
                {
                    disposable = previous;
                    this.m_SetToCPlane = value;
                    this.RaisePropertyChanged("SetToCPlane");
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel MergeSheets
        {
            get
            {
                return this.m_MergeSheets;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterBoolPropertyDestroyer(
                        delegate(EditableBoolViewModel unused)
                        {
                            this.MergeSheets = null;
                        });
                }
                EditableBoolViewModel disposable;
                EditableBoolViewModel previous = this.m_MergeSheets;
                if (previous != value)
                {
                    disposable = previous;
                    this.m_MergeSheets = value;
                    this.RaisePropertyChanged("MergeSheets");
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableIntViewModel OffsetBy
        {
            get
            {
                return this.m_OffsetBy;
            }
            private set
            {
                if (value != null)
                {
                    // RegisterIntPropertyDestroyer feeds the same list as the boolean editors, so
                    // OffsetBy is nulled after all six boolean editors registered above it.
                    this.RegisterIntPropertyDestroyer(
                        delegate(EditableIntViewModel unused)
                        {
                            this.OffsetBy = null;
                        });
                }
                EditableIntViewModel disposable;
                EditableIntViewModel previous = this.m_OffsetBy;
                if (previous != value)
                {
                    disposable = previous;
                    this.m_OffsetBy = value;
                    this.RaisePropertyChanged("OffsetBy");
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Enum.Parse is case-sensitive here: "OffsetBy" becomes 2 and is written to the native
        /// field through DefineMergeLevelsBy. A numeric string such as "1" also parses, to
        /// MergedFileLevels. An unknown name throws ArgumentException and null throws
        /// ArgumentNullException, leaving the native value unchanged.
        /// </summary>
        private void OnEnumDefineMergeLevelsByCommand(string value)
        {
            this.DefineMergeLevelsBy = (MergeLevels)
                Enum.Parse(typeof(MergeLevels), value);
            // Keeps this instance reachable until after the native write made through the property
            // setter.
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The flag is set inside the try, and the finally makes base.Dispose(true) run, where
            // ViewModelBase releases commands, editors and both smart pointers.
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
                // The non-disposing path touches no managed state and leaves everything to the
                // base, which does nothing for false.
                base.Dispose(false);
            }
        }
    }
}
