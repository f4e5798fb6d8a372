/*
 * Exposes a set of editable sub-view-models (bool, int, double and a result-method wrapper) and a
 * set of commands as properties that announce their changes through RaisePropertyChanged. Every
 * property has a private setter that works the same way. On a non-null value it first registers
 * with the base class a lambda that writes back through the same setter. It then swaps the backing
 * field, raises the change under the property's name and disposes the object it replaced. Passing
 * null through such a lambda therefore clears the property and disposes what it held. Dispose here
 * only records a flag before always deferring to the base class, and a nested wrapper type and an
 * enum give the result-method choice its own types.
 */
namespace DrabeVex.Interop
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Input;
    using ActionCommand = QuameFen.MVVM.ActionCommand;
    using MessageBox = ManagedUI.Shared.HostedMessageBox;
    using RelayParameterizedCommand = QuameFen.MVVM.RelayParameterizedCommand;
    
    
    /// <summary>
    /// Automation generated view model for MeshExplodeMeshManager.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
    public class MeshExplodeMeshManagerViewModel : global::MeshExplodeMeshManagerViewModelBase
    {
        
        // fields
        private bool m_IsDisposed;
        
        /// <summary>
        /// The backing fields below are owned by this instance: a setter that replaces one disposes
        /// the object it held, so an object read from a property must not be used after the
        /// property is assigned again.
        /// </summary>
        private global::ManagedUI.Interop.EditableBoolViewModel m_SplitDisjointedMesh;
        
        /// <summary>
        /// Typed as the nested wrapper declared at the end of this class, whose constructor takes a
        /// native IEditableResultMethod pointer.
        /// </summary>
        private global::DrabeVex.Interop.MeshExplodeMeshManagerViewModel.EditableResultMethodViewModel m_ResultUsing;
        
        /// <summary>
        /// Each of the three double fields has its own pair of slider drag Started and Completed
        /// command fields further down.
        /// </summary>
        private global::ManagedUI.Interop.EditableDoubleViewModel m_Flatness;
        
        private global::ManagedUI.Interop.EditableDoubleViewModel m_EdgeAngleTolerance;
        
        private global::ManagedUI.Interop.EditableDoubleViewModel m_MergePercentage;
        
        private global::ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeLevel;
        
        private global::ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeColor;
        
        private global::ManagedUI.Interop.EditableBoolViewModel m_Preview;
        
        /// <summary>
        /// The only int-valued editable field, registered through RegisterIntDestroyer rather than
        /// the bool or double variants.
        /// </summary>
        private global::ManagedUI.Interop.EditableIntViewModel m_Level;
        
        private global::ManagedUI.Interop.EditableBoolViewModel m_SeparateByLevel;
        
        /// <summary>
        /// The command fields hold plain ICommand references; unlike the editable fields, their
        /// setters dispose an old command only when it implements IDisposable.
        /// </summary>
        private ICommand m_SelectColorCommand;
        
        private ICommand m_SelectLevelCommand;
        
        private ICommand m_SelectMeshCommand;
        
        private ICommand m_PreviewCommand;
        
        private ICommand m_FlatnessSliderDragCompletedCommand;
        
        private ICommand m_FlatnessSliderDragStartedCommand;
        
        private ICommand m_EdgeAngleToleranceSliderDragCompletedCommand;
        
        private ICommand m_EdgeAngleToleranceSliderDragStartedCommand;
        
        private ICommand m_MergePercentageSliderDragCompletedCommand;
        
        private ICommand m_MergePercentageSliderDragStartedCommand;
        
        #region public ManagedUI.Interop.EditableBoolViewModel
        /// <summary>
        /// Only this class can assign the property; outside code reads it and works through the
        /// returned object, which stays valid until the next assignment.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel SplitDisjointedMesh
        {
            get
            {
                return this.m_SplitDisjointedMesh;
            }
            private set
            {
                // Registration happens before the equality check, so it runs on every non-null
                // assignment, including one that repeats the current value; a null assignment
                // registers nothing.
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterBoolDestroyer(property => this.SplitDisjointedMesh = property);
                }
                // The old value is captured before the field is overwritten so it can still be
                // disposed after the swap.
                global::ManagedUI.Interop.EditableBoolViewModel previousValue = this.m_SplitDisjointedMesh;
                // Example: holding A and assigned B, the field becomes B, "SplitDisjointedMesh" is
                // raised, then A is disposed; assigned B again, nothing is raised or disposed;
                // assigned null, the field becomes null, the change is raised and B is disposed.
                if (previousValue != value)
                {
                    this.m_SplitDisjointedMesh = value;
                    // The change is announced while the old value is still alive, and the old
                    // value is disposed only afterwards.
                    this.RaisePropertyChanged("SplitDisjointedMesh");
                    // Destruct previous value.
                    if (previousValue != null)
                    {
                        // Disposal happens only on an actual change, so assigning the current
                        // value again never disposes the object still in use.
                        previousValue.Dispose();
                    }
                }
                // GC.KeepAlive keeps this instance reachable until the setter has finished,
                // including the Dispose call above.
                GC.KeepAlive(this);
            }
        }
        #endregion // public ManagedUI.Interop.EditableBoolViewModel
        
        #region public DrabeVex.Interop.MeshExplodeMeshManagerViewModel.EditableResultMethodViewModel
        /// <summary>
        /// Holds the nested wrapper type and registers through RegisterResultMethodDestroyer, the
        /// only register call in this class taking that type.
        /// </summary>
        public DrabeVex.Interop.MeshExplodeMeshManagerViewModel.EditableResultMethodViewModel ResultUsing
        {
            get
            {
                return this.m_ResultUsing;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterResultMethodDestroyer(property => this.ResultUsing = property);
                }
                DrabeVex.Interop.MeshExplodeMeshManagerViewModel.EditableResultMethodViewModel previousValue = this.m_ResultUsing;
                if (previousValue != value)
                {
                    this.m_ResultUsing = value;
                    this.RaisePropertyChanged("ResultUsing");
                    // Destruct previous value.
                    if (previousValue != null)
                    {
                        // The replaced wrapper is disposed directly, with no IDisposable check,
                        // because its type exposes Dispose; the command properties below need a
                        // type check instead.
                        previousValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public DrabeVex.Interop.MeshExplodeMeshManagerViewModel.EditableResultMethodViewModel
        
        #region public ManagedUI.Interop.EditableDoubleViewModel
        /// <summary>
        /// First of three double-valued properties; all three register through
        /// RegisterDoubleDestroyer and each pairs with a SliderDragStarted and a
        /// SliderDragCompleted command.
        /// </summary>
        public ManagedUI.Interop.EditableDoubleViewModel Flatness
        {
            get
            {
                return this.m_Flatness;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterDoubleDestroyer(property => this.Flatness = property);
                }
                global::ManagedUI.Interop.EditableDoubleViewModel previousValue = this.m_Flatness;
                if (previousValue != value)
                {
                    this.m_Flatness = value;
                    // The field already holds the new value here, so any listener that reads
                    // Flatness while handling this notification gets the new object.
                    this.RaisePropertyChanged("Flatness");
                    // Destruct previous value.
                    if (previousValue != null)
                    {
                        previousValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ManagedUI.Interop.EditableDoubleViewModel
        
        #region public ManagedUI.Interop.EditableDoubleViewModel
        /// <summary>
        /// Same pattern as Flatness with its own field and notification name; when copying a block
        /// to add a property, the field, the lambda and the string must all be renamed together.
        /// </summary>
        public ManagedUI.Interop.EditableDoubleViewModel EdgeAngleTolerance
        {
            get
            {
                return this.m_EdgeAngleTolerance;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterDoubleDestroyer(property => this.EdgeAngleTolerance = property);
                }
                global::ManagedUI.Interop.EditableDoubleViewModel previousValue = this.m_EdgeAngleTolerance;
                // If EdgeAngleTolerance is assigned the object it already holds, this check fails,
                // so nothing is raised and nothing is disposed.
                if (previousValue != value)
                {
                    this.m_EdgeAngleTolerance = value;
                    this.RaisePropertyChanged("EdgeAngleTolerance");
                    // Destruct previous value.
                    if (previousValue != null)
                    {
                        previousValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ManagedUI.Interop.EditableDoubleViewModel
        
        #region public ManagedUI.Interop.EditableDoubleViewModel
        /// <summary>
        /// As with the other double properties, writing null back through its registered lambda
        /// leaves MergePercentage null and disposes the old object.
        /// </summary>
        public ManagedUI.Interop.EditableDoubleViewModel MergePercentage
        {
            get
            {
                return this.m_MergePercentage;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterDoubleDestroyer(property => this.MergePercentage = property);
                }
                global::ManagedUI.Interop.EditableDoubleViewModel previousValue = this.m_MergePercentage;
                if (previousValue != value)
                {
                    this.m_MergePercentage = value;
                    this.RaisePropertyChanged("MergePercentage");
                    // Destruct previous value.
                    if (previousValue != null)
                    {
                        previousValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ManagedUI.Interop.EditableDoubleViewModel
        
        #region public ManagedUI.Interop.EditableBoolViewModel
        /// <summary>
        /// Bool-valued and registered through RegisterBoolDestroyer, like SplitDisjointedMesh,
        /// UseNewAttributeColor, Preview and SeparateByLevel.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel UseNewAttributeLevel
        {
            get
            {
                return this.m_UseNewAttributeLevel;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterBoolDestroyer(property => this.UseNewAttributeLevel = property);
                }
                global::ManagedUI.Interop.EditableBoolViewModel previousValue = this.m_UseNewAttributeLevel;
                if (previousValue != value)
                {
                    this.m_UseNewAttributeLevel = value;
                    this.RaisePropertyChanged("UseNewAttributeLevel");
                    // Destruct previous value.
                    if (previousValue != null)
                    {
                        previousValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ManagedUI.Interop.EditableBoolViewModel
        
        #region public ManagedUI.Interop.EditableBoolViewModel
        /// <summary>
        /// Its setter notifies under "UseNewAttributeColor" only; no other property here changes
        /// when this one does.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel UseNewAttributeColor
        {
            get
            {
                return this.m_UseNewAttributeColor;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterBoolDestroyer(property => this.UseNewAttributeColor = property);
                }
                global::ManagedUI.Interop.EditableBoolViewModel previousValue = this.m_UseNewAttributeColor;
                if (previousValue != value)
                {
                    this.m_UseNewAttributeColor = value;
                    this.RaisePropertyChanged("UseNewAttributeColor");
                    // Destruct previous value.
                    if (previousValue != null)
                    {
                        previousValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ManagedUI.Interop.EditableBoolViewModel
        
        #region public ManagedUI.Interop.EditableBoolViewModel
        /// <summary>
        /// Preview is an editable bool, distinct from PreviewCommand further down, which is a
        /// separate ICommand with its own field and notification name.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel Preview
        {
            get
            {
                return this.m_Preview;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterBoolDestroyer(property => this.Preview = property);
                }
                global::ManagedUI.Interop.EditableBoolViewModel previousValue = this.m_Preview;
                if (previousValue != value)
                {
                    this.m_Preview = value;
                    this.RaisePropertyChanged("Preview");
                    // Destruct previous value.
                    if (previousValue != null)
                    {
                        previousValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ManagedUI.Interop.EditableBoolViewModel
        
        #region public ManagedUI.Interop.EditableIntViewModel
        /// <summary>
        /// Level is the only property registered through RegisterIntDestroyer.
        /// </summary>
        public ManagedUI.Interop.EditableIntViewModel Level
        {
            get
            {
                return this.m_Level;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterIntDestroyer(property => this.Level = property);
                }
                global::ManagedUI.Interop.EditableIntViewModel previousValue = this.m_Level;
                if (previousValue != value)
                {
                    this.m_Level = value;
                    this.RaisePropertyChanged("Level");
                    // Destruct previous value.
                    if (previousValue != null)
                    {
                        previousValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ManagedUI.Interop.EditableIntViewModel
        
        #region public ManagedUI.Interop.EditableBoolViewModel
        /// <summary>
        /// Last of the editable properties; the command properties that follow differ only in their
        /// field type and in how they dispose the old value.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel SeparateByLevel
        {
            get
            {
                return this.m_SeparateByLevel;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterBoolDestroyer(property => this.SeparateByLevel = property);
                }
                global::ManagedUI.Interop.EditableBoolViewModel previousValue = this.m_SeparateByLevel;
                if (previousValue != value)
                {
                    this.m_SeparateByLevel = value;
                    this.RaisePropertyChanged("SeparateByLevel");
                    // Destruct previous value.
                    if (previousValue != null)
                    {
                        previousValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ManagedUI.Interop.EditableBoolViewModel
        
        #region public ICommand
        /// <summary>
        /// DisplayName gives the property the name "SelectColor" for code that reads component
        /// metadata, while change notifications use "SelectColorCommand".
        /// </summary>
        [System.ComponentModel.DisplayName("SelectColor")]
        public ICommand SelectColorCommand
        {
            get
            {
                return this.m_SelectColorCommand;
            }
            private set
            {
                // Command write-back lambdas go through RegisterCommandDestroyer, whose single
                // parameter type is ICommand for every command property.
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterCommandDestroyer(command => this.SelectColorCommand = command);
                }
                // The field is typed as the ICommand interface, so the comparison below is by
                // reference.
                ICommand previousValue = this.m_SelectColorCommand;
                if (previousValue != value)
                {
                    this.m_SelectColorCommand = value;
                    this.RaisePropertyChanged("SelectColorCommand");
                    // Destruct previous value.
                    if (previousValue is IDisposable)
                    {
                        ((IDisposable)(previousValue)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ICommand
        
        #region public ICommand
        /// <summary>
        /// Same as SelectColorCommand; a replaced command that does not implement IDisposable is
        /// only dropped from the field.
        /// </summary>
        [System.ComponentModel.DisplayName("SelectLevel")]
        public ICommand SelectLevelCommand
        {
            get
            {
                return this.m_SelectLevelCommand;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterCommandDestroyer(command => this.SelectLevelCommand = command);
                }
                ICommand previousValue = this.m_SelectLevelCommand;
                if (previousValue != value)
                {
                    this.m_SelectLevelCommand = value;
                    this.RaisePropertyChanged("SelectLevelCommand");
                    // Destruct previous value.
                    if (previousValue is IDisposable)
                    {
                        ((IDisposable)(previousValue)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ICommand
        
        #region public ICommand
        /// <summary>
        /// Its DisplayName "SelectMesh" is the property name without the Command suffix, the same
        /// rule every command property here follows.
        /// </summary>
        [System.ComponentModel.DisplayName("SelectMesh")]
        public ICommand SelectMeshCommand
        {
            get
            {
                return this.m_SelectMeshCommand;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterCommandDestroyer(command => this.SelectMeshCommand = command);
                }
                ICommand previousValue = this.m_SelectMeshCommand;
                if (previousValue != value)
                {
                    this.m_SelectMeshCommand = value;
                    this.RaisePropertyChanged("SelectMeshCommand");
                    // Destruct previous value.
                    if (previousValue is IDisposable)
                    {
                        ((IDisposable)(previousValue)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ICommand
        
        #region public ICommand
        /// <summary>
        /// DisplayName "Preview" matches the name of the Preview bool property above, so metadata
        /// consumers see two members called Preview while change notifications keep them apart.
        /// </summary>
        [System.ComponentModel.DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get
            {
                return this.m_PreviewCommand;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterCommandDestroyer(command => this.PreviewCommand = command);
                }
                ICommand previousValue = this.m_PreviewCommand;
                if (previousValue != value)
                {
                    this.m_PreviewCommand = value;
                    this.RaisePropertyChanged("PreviewCommand");
                    // Destruct previous value.
                    if (previousValue is IDisposable)
                    {
                        ((IDisposable)(previousValue)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ICommand
        
        #region public ICommand
        /// <summary>
        /// The slider commands come in Started and Completed pairs for Flatness, EdgeAngleTolerance
        /// and MergePercentage; each is a separate property with its own field.
        /// </summary>
        [System.ComponentModel.DisplayName("FlatnessSliderDragCompleted")]
        public ICommand FlatnessSliderDragCompletedCommand
        {
            get
            {
                return this.m_FlatnessSliderDragCompletedCommand;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterCommandDestroyer(command => this.FlatnessSliderDragCompletedCommand = command);
                }
                ICommand previousValue = this.m_FlatnessSliderDragCompletedCommand;
                if (previousValue != value)
                {
                    this.m_FlatnessSliderDragCompletedCommand = value;
                    this.RaisePropertyChanged("FlatnessSliderDragCompletedCommand");
                    // Destruct previous value.
                    if (previousValue is IDisposable)
                    {
                        ((IDisposable)(previousValue)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ICommand
        
        #region public ICommand
        /// <summary>
        /// Writing null back through the registered lambda clears this command and disposes the old
        /// one only if it implements IDisposable.
        /// </summary>
        [System.ComponentModel.DisplayName("FlatnessSliderDragStarted")]
        public ICommand FlatnessSliderDragStartedCommand
        {
            get
            {
                return this.m_FlatnessSliderDragStartedCommand;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterCommandDestroyer(command => this.FlatnessSliderDragStartedCommand = command);
                }
                ICommand previousValue = this.m_FlatnessSliderDragStartedCommand;
                if (previousValue != value)
                {
                    this.m_FlatnessSliderDragStartedCommand = value;
                    this.RaisePropertyChanged("FlatnessSliderDragStartedCommand");
                    // Destruct previous value.
                    if (previousValue is IDisposable)
                    {
                        ((IDisposable)(previousValue)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ICommand
        
        #region public ICommand
        /// <summary>
        /// Paired with EdgeAngleToleranceSliderDragStartedCommand below; the two are assigned and
        /// released independently.
        /// </summary>
        [System.ComponentModel.DisplayName("EdgeAngleToleranceSliderDragCompleted")]
        public ICommand EdgeAngleToleranceSliderDragCompletedCommand
        {
            get
            {
                return this.m_EdgeAngleToleranceSliderDragCompletedCommand;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterCommandDestroyer(command => this.EdgeAngleToleranceSliderDragCompletedCommand = command);
                }
                ICommand previousValue = this.m_EdgeAngleToleranceSliderDragCompletedCommand;
                if (previousValue != value)
                {
                    this.m_EdgeAngleToleranceSliderDragCompletedCommand = value;
                    this.RaisePropertyChanged("EdgeAngleToleranceSliderDragCompletedCommand");
                    // Destruct previous value.
                    if (previousValue is IDisposable)
                    {
                        ((IDisposable)(previousValue)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ICommand
        
        #region public ICommand
        [System.ComponentModel.DisplayName("EdgeAngleToleranceSliderDragStarted")]
        public ICommand EdgeAngleToleranceSliderDragStartedCommand
        {
            get
            {
                return this.m_EdgeAngleToleranceSliderDragStartedCommand;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterCommandDestroyer(command => this.EdgeAngleToleranceSliderDragStartedCommand = command);
                }
                ICommand previousValue = this.m_EdgeAngleToleranceSliderDragStartedCommand;
                if (previousValue != value)
                {
                    this.m_EdgeAngleToleranceSliderDragStartedCommand = value;
                    this.RaisePropertyChanged("EdgeAngleToleranceSliderDragStartedCommand");
                    // Destruct previous value.
                    if (previousValue is IDisposable)
                    {
                        ((IDisposable)(previousValue)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ICommand
        
        #region public ICommand
        /// <summary>
        /// Same pattern as the other slider commands, notifying under
        /// "MergePercentageSliderDragCompletedCommand".
        /// </summary>
        [System.ComponentModel.DisplayName("MergePercentageSliderDragCompleted")]
        public ICommand MergePercentageSliderDragCompletedCommand
        {
            get
            {
                return this.m_MergePercentageSliderDragCompletedCommand;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterCommandDestroyer(command => this.MergePercentageSliderDragCompletedCommand = command);
                }
                ICommand previousValue = this.m_MergePercentageSliderDragCompletedCommand;
                if (previousValue != value)
                {
                    this.m_MergePercentageSliderDragCompletedCommand = value;
                    this.RaisePropertyChanged("MergePercentageSliderDragCompletedCommand");
                    // Destruct previous value.
                    if (previousValue is IDisposable)
                    {
                        ((IDisposable)(previousValue)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ICommand
        
        #region public ICommand
        /// <summary>
        /// Last command property; it notifies under "MergePercentageSliderDragStartedCommand".
        /// </summary>
        [System.ComponentModel.DisplayName("MergePercentageSliderDragStarted")]
        public ICommand MergePercentageSliderDragStartedCommand
        {
            get
            {
                return this.m_MergePercentageSliderDragStartedCommand;
            }
            private set
            {
                if (value != null)
                {
                    // register for destruction.
                    this.RegisterCommandDestroyer(command => this.MergePercentageSliderDragStartedCommand = command);
                }
                ICommand previousValue = this.m_MergePercentageSliderDragStartedCommand;
                if (previousValue != value)
                {
                    this.m_MergePercentageSliderDragStartedCommand = value;
                    this.RaisePropertyChanged("MergePercentageSliderDragStartedCommand");
                    // Destruct previous value.
                    if (previousValue is IDisposable)
                    {
                        ((IDisposable)(previousValue)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // public ICommand
        
        /// <summary>
        /// Performs destruction of the controller and respective generated.
        /// properties.
        /// </summary>
        /// <param name="disposing">Indicates whether the instance is being
        /// disposed using IDisposable.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2215:DisposeMethodsShouldCallBaseClassDispose", Justification="Base class is CPP/CLI.")]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The try/finally guarantees that base.Dispose runs with the same flag even if the
            // local bookkeeping throws.
            try
            {
                // On the finalizer path disposing is false, so only the base call runs.
                if (disposing)
                {
                    // The flag is set once; this override releases none of the properties itself.
                    if ( ! this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
            }
            finally
            {
                #pragma warning disable 0577
                // Runs last, so the base sees this instance already marked as disposed.
                base.Dispose(disposing);
                #pragma warning restore 0577
            }
        }
        
        /// <summary>
        /// The editable view model for the result method.
        /// </summary>
        public class EditableResultMethodViewModel : global::ManagedUI.Interop.ResultMethodViewModelBase
        {
            
            // fields
            private bool m_IsDisposed;


            /// <summary>Its base is 001's editable result method, which takes the one it edits.</summary>
            public unsafe EditableResultMethodViewModel(global::IMeshDecimationManager.IEditableResultMethod* nativeModel) : base(nativeModel)
            {
            }
            
            /// <summary>
            /// Performs destruction of the view model.
            /// </summary>
            /// <param name="disposing">Indicates whether the instance is being
            /// disposed using IDisposable.</param>
            [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
            {
                // Same shape as the outer Dispose: record the flag on the disposing path, then
                // always call the base.
                try
                {
                    if (disposing)
                    {
                        if ( ! this.m_IsDisposed)
                        {
                            this.m_IsDisposed = true;
                        }
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        
        /// <summary>
        /// The ways the result is produced.
        /// </summary>
        public enum ResultMethod : int
        {
            /// <summary>
            /// Explicit values fix the underlying ints; Copy is 0, so it is also
            /// default(ResultMethod).
            /// </summary>
            Copy = 0,
            
            /// <summary>
            /// An int other than 0 or 1 can still be cast to ResultMethod, but it names no member.
            /// </summary>
            Modify = 1,
        }
    }
}
