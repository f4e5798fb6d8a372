/*
 * Presents a native spline refit manager to a WPF-style view through three commands, three
 * editable doubles, an editable bool and two enum-valued settings. The constructor passes the
 * native pointer to the base and then builds every command and editable value. The doubles and the
 * bool are given the addresses of fields inside the native object. The two enum settings instead
 * read and write the native integers on each access through RawNativeModel. Each private setter
 * hands the base a callback that routes a value back through the same setter, raises
 * PropertyChanged when the stored object changes and disposes the object it replaces.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using QuameFen.MVVM;

namespace DrabeVex.Interop
{
     #pragma warning disable 1591

      //----------------------------------------------------------
      /// <summary>
      /// Class WireframeSplineRefitManagerViewModel.
      /// </summary>
      //----------------------------------------------------------
      public partial class WireframeSplineRefitManagerViewModel : SplineRefitDialogViewModel
      {
            //----------------------------------------------------------
            /// <summary>
            /// The m is disposed
            /// </summary>
            //----------------------------------------------------------
            private bool m_IsDisposed;

            //----------------------------------------------------------
            /// <summary>
            /// Initializes a new instance of the <see cref="WireframeSplineRefitManagerViewModel"/> class:
            /// creates the commands and binds the editable values to the native model's fields.
            /// </summary>
            /// <param name="nativeModel">The native model.</param>
            //----------------------------------------------------------
            public unsafe WireframeSplineRefitManagerViewModel(IWireframeSplineRefitManager* nativeModel) : base(nativeModel)
            {
                  // The lambda reads RawNativeModel each time the command runs rather than
                  // capturing a pointer here, so it uses whatever native model the base exposes at
                  // that moment. Assigning through the property setter, not the field, is what
                  // registers the clearing callback with the base.
                  ReselectChainsCommand = new ActionCommand(() => RawNativeModel->ReselectChains());
                  // Both option commands take a string parameter from the view.
                  // OnSetOriginalSplineActionCommand and OnSetSharpNodeHandlingActionCommand parse
                  // it into the matching enum and write the result to the native model.
                  SetOriginalSplineActionCommand = new RelayParameterizedCommand(OnSetOriginalSplineActionCommand);
                  SetSharpNodeHandlingActionCommand = new RelayParameterizedCommand(OnSetSharpNodeHandlingActionCommand);
                  // Each editable double receives the address of a field inside the native object,
                  // not a copy of its value, so the native model has to stay allocated for as long
                  // as these view models are in use.
                  CurveChordalDeviation = new EditableDoubleViewModel(&nativeModel->CurveChordalDeviation);
                  // Angle and distance are bound the same way, each with its own
                  // EditableDoubleViewModel over its own native field.
                  SharpCornerDetectionAngle = new EditableDoubleViewModel(&nativeModel->SharpCornerDetectionAngle);
                  BlendDistance = new EditableDoubleViewModel(&nativeModel->BlendDistance);
                  // Same binding as the doubles, but to the native boolean field; its setter
                  // registers through RegisterBoolDestroyer instead of RegisterDoubleDestroyer.
                  AllowAdditionalControls = new EditableBoolViewModel(&nativeModel->AllowAdditionalControls);
            }

            //----------------------------------------------------------
            /// <summary>
            /// Cleans up any resources being used.
            /// </summary>
            /// <param name="disposing">if set to <c>true</c> [disposing].</param>
            //----------------------------------------------------------
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                  // Both branches end in the base Dispose with the same flag; only the managed
                  // path marks this instance as disposed first.
                  if (disposing)
                  {
                        try
                        {
                              // The flag is set only once; a second Dispose(true) finds it already
                              // set and goes straight to the base.
                              if (!m_IsDisposed)
                              {
                                    m_IsDisposed = true;
                              }
                        }
                        finally
                        {
                              // Calling the base in finally keeps the base cleanup running even if
                              // anything in the try block throws.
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
                              // When disposing is false, nothing in this class is touched and the
                              // base alone decides what to release.
                              base.Dispose(false);
                        }
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// Gets or sets the reselect chains command.
            /// </summary>
            /// <value>The reselect chains command.</value>
            //----------------------------------------------------------
            [DisplayName("ReselectChains")]
            public ICommand ReselectChainsCommand
            {
                  get
                  {
                        return m_ReselectChainsCommand;
                  }
                  private set
                  {
                        // A null value skips registration, so the callback does not register
                        // itself again when it clears the property with null. Each non-null
                        // assignment adds one more callback, so assigning twice leaves two
                        // registered.
                        if (value != null)
                        {
                              // The callback assigns through the property rather than the field,
                              // so clearing with null goes through the full comparison, notice and
                              // dispose steps below.
                              RegisterCommandDestroyer(delegate(ICommand value2)
                              {
                                    ReselectChainsCommand = value2;
                              });
                        }
                        // The previous command is held in a local so it can be disposed after the
                        // field and the notice already point at the new value. Reassigning the
                        // same instance changes nothing and disposes nothing.
                        ICommand reselectChainsCommand = m_ReselectChainsCommand;
                        if (reselectChainsCommand != value)
                        {
                              m_ReselectChainsCommand = value;
                              // Listeners are told about the new value before the old command is
                              // torn down.
                              RaisePropertyChanged("ReselectChainsCommand");
                              IDisposable disposable = reselectChainsCommand as IDisposable;
                              // Only commands that implement IDisposable are disposed; any other
                              // command is simply dropped.
                              disposable?.Dispose();
                        }
                        // Keeps this instance reachable until the setter has finished, so the
                        // garbage collector cannot treat it as dead partway through the call.
                        GC.KeepAlive(this);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// The m reselect chains command
            /// </summary>
            //----------------------------------------------------------
            private ICommand m_ReselectChainsCommand;

            //----------------------------------------------------------
            /// <summary>
            /// Gets or sets the set original spline action command.
            /// </summary>
            /// <value>The set original spline action command.</value>
            //----------------------------------------------------------
            [DisplayName("SetOriginalSplineAction")]
            public ICommand SetOriginalSplineActionCommand
            {
                  get
                  {
                        return m_SetOriginalSplineActionCommand;
                  }
                  private set
                  {
                        if (value != null)
                        {
                              // Same pattern as ReselectChainsCommand. Passing null through this
                              // callback clears the field, raises the notice and disposes the
                              // RelayParameterizedCommand if it is disposable.
                              RegisterCommandDestroyer(delegate(ICommand value2)
                              {
                                    SetOriginalSplineActionCommand = value2;
                              });
                        }
                        ICommand setOriginalSplineActionCommand = m_SetOriginalSplineActionCommand;
                        if (setOriginalSplineActionCommand != value)
                        {
                              m_SetOriginalSplineActionCommand = value;
                              RaisePropertyChanged("SetOriginalSplineActionCommand");
                              IDisposable disposable = setOriginalSplineActionCommand as IDisposable;
                              disposable?.Dispose();
                        }
                        GC.KeepAlive(this);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// The m set original spline action command
            /// </summary>
            //----------------------------------------------------------
            private ICommand m_SetOriginalSplineActionCommand;

            //----------------------------------------------------------
            /// <summary>
            /// Gets or sets the set sharp node handling action command.
            /// </summary>
            /// <value>The set sharp node handling action command.</value>
            //----------------------------------------------------------
            [DisplayName("SetSharpNodeHandlingAction")]
            public ICommand SetSharpNodeHandlingActionCommand
            {
                  get
                  {
                        return m_SetSharpNodeHandlingActionCommand;
                  }
                  private set
                  {
                        if (value != null)
                        {
                              RegisterCommandDestroyer(delegate(ICommand value2)
                              {
                                    SetSharpNodeHandlingActionCommand = value2;
                              });
                        }
                        ICommand setSharpNodeHandlingActionCommand = m_SetSharpNodeHandlingActionCommand;
                        // The comparison is by reference, so a new command instance always
                        // replaces the old one, even if it would behave the same.
                        if (setSharpNodeHandlingActionCommand != value)
                        {
                              m_SetSharpNodeHandlingActionCommand = value;
                              RaisePropertyChanged("SetSharpNodeHandlingActionCommand");
                              IDisposable disposable = setSharpNodeHandlingActionCommand as IDisposable;
                              disposable?.Dispose();
                        }
                        GC.KeepAlive(this);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// The m set sharp node handling action command
            /// </summary>
            //----------------------------------------------------------
            private ICommand m_SetSharpNodeHandlingActionCommand;

            //----------------------------------------------------------
            /// <summary>
            /// Gets the curve chordal deviation.
            /// </summary>
            /// <value>The curve chordal deviation.</value>
            //----------------------------------------------------------
            public EditableDoubleViewModel CurveChordalDeviation
            {
                  get
                  {
                        return m_CurveChordalDeviation;
                  }
                  private set
                  {
                        if (value != null)
                        {
                              // Double-valued properties register through RegisterDoubleDestroyer,
                              // which is a separate registration from the command callbacks, and
                              // are cleared with a null EditableDoubleViewModel.
                              RegisterDoubleDestroyer(delegate(EditableDoubleViewModel value2)
                              {
                                    CurveChordalDeviation = value2;
                              });
                        }
                        EditableDoubleViewModel curveChordalDeviation = m_CurveChordalDeviation;
                        // When the registered callback calls this setter with null, this
                        // comparison decides whether anything happens: a property that is already
                        // null stays null and raises no notice.
                        if (curveChordalDeviation != value)
                        {
                              m_CurveChordalDeviation = value;
                              // The notice names CurveChordalDeviation exactly as the property is
                              // named, so bindings to that path refresh.
                              RaisePropertyChanged("CurveChordalDeviation");
                              IDisposable disposable = curveChordalDeviation as IDisposable;
                              // The old EditableDoubleViewModel is disposed only if it implements
                              // IDisposable; otherwise the cast yields null and the call is
                              // skipped.
                              disposable?.Dispose();
                        }
                        GC.KeepAlive(this);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// The m curve chordal deviation
            /// </summary>
            //----------------------------------------------------------
            private EditableDoubleViewModel m_CurveChordalDeviation;

            //----------------------------------------------------------
            /// <summary>
            /// Gets the sharp corner detection angle.
            /// </summary>
            /// <value>The sharp corner detection angle.</value>
            //----------------------------------------------------------
            public EditableDoubleViewModel SharpCornerDetectionAngle
            {
                  get
                  {
                        return m_SharpCornerDetectionAngle;
                  }
                  private set
                  {
                        if (value != null)
                        {
                              RegisterDoubleDestroyer(delegate(EditableDoubleViewModel value2)
                              {
                                    SharpCornerDetectionAngle = value2;
                              });
                        }
                        EditableDoubleViewModel sharpCornerDetectionAngle = m_SharpCornerDetectionAngle;
                        // Reassigning the same EditableDoubleViewModel instance raises no notice
                        // and leaves that instance undisposed.
                        if (sharpCornerDetectionAngle != value)
                        {
                              m_SharpCornerDetectionAngle = value;
                              RaisePropertyChanged("SharpCornerDetectionAngle");
                              IDisposable disposable = sharpCornerDetectionAngle as IDisposable;
                              disposable?.Dispose();
                        }
                        GC.KeepAlive(this);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// The m sharp corner detection angle
            /// </summary>
            //----------------------------------------------------------
            private EditableDoubleViewModel m_SharpCornerDetectionAngle;

            //----------------------------------------------------------
            /// <summary>
            /// Gets the blend distance.
            /// </summary>
            /// <value>The blend distance.</value>
            //----------------------------------------------------------
            public EditableDoubleViewModel BlendDistance
            {
                  get
                  {
                        return m_BlendDistance;
                  }
                  private set
                  {
                        if (value != null)
                        {
                              RegisterDoubleDestroyer(delegate(EditableDoubleViewModel value2)
                              {
                                    BlendDistance = value2;
                              });
                        }
                        EditableDoubleViewModel blendDistance = m_BlendDistance;
                        // Once replaced, the old BlendDistance view model is disposed here, so
                        // code still holding a reference to it should not expect it to remain
                        // usable.
                        if (blendDistance != value)
                        {
                              m_BlendDistance = value;
                              RaisePropertyChanged("BlendDistance");
                              IDisposable disposable = blendDistance as IDisposable;
                              disposable?.Dispose();
                        }
                        GC.KeepAlive(this);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// The m blend distance
            /// </summary>
            //----------------------------------------------------------
            private EditableDoubleViewModel m_BlendDistance;

            //----------------------------------------------------------
            /// <summary>
            /// Gets the allow additional controls.
            /// </summary>
            /// <value>The allow additional controls.</value>
            //----------------------------------------------------------
            public EditableBoolViewModel AllowAdditionalControls
            {
                  get
                  {
                        return m_AllowAdditionalControls;
                  }
                  private set
                  {
                        if (value != null)
                        {
                              // The bool property uses RegisterBoolDestroyer. Its callback type is
                              // Action<EditableBoolViewModel>, so it cannot go through the double
                              // variant.
                              RegisterBoolDestroyer(delegate(EditableBoolViewModel value2)
                              {
                                    AllowAdditionalControls = value2;
                              });
                        }
                        EditableBoolViewModel allowAdditionalControls = m_AllowAdditionalControls;
                        // A new EditableBoolViewModel replaces the old one only when the reference
                        // differs.
                        if (allowAdditionalControls != value)
                        {
                              m_AllowAdditionalControls = value;
                              RaisePropertyChanged("AllowAdditionalControls");
                              IDisposable disposable = allowAdditionalControls as IDisposable;
                              disposable?.Dispose();
                        }
                        GC.KeepAlive(this);
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// The m allow additional controls
            /// </summary>
            //----------------------------------------------------------
            private EditableBoolViewModel m_AllowAdditionalControls;

            //----------------------------------------------------------
            /// <summary>
            /// Gets or sets the original spline action held by the native model.
            /// </summary>
            /// <value>The original spline action.</value>
            //----------------------------------------------------------
            public unsafe OriginalSplineOption OriginalSplineAction
            {
                  get
                  {
                        // The native integer is cast directly, with no range check. Following the
                        // enum's declaration order, 0 gives Delete and 1 gives Keep, and any other
                        // integer comes back as an unnamed OriginalSplineOption value.
                        return (OriginalSplineOption)RawNativeModel->OriginalSplineAction;
                  }
                  set
                  {
                        // Writes straight into the native model and raises the notice on every
                        // assignment, even when the value is unchanged; Keep is stored as 1.
                        RawNativeModel->OriginalSplineAction = (int)value;
                        RaisePropertyChanged("OriginalSplineAction");
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// Gets or sets the sharp node handling action held by the native model.
            /// </summary>
            /// <value>The sharp node handling action.</value>
            //----------------------------------------------------------
            public unsafe SharpNodeHandlingOption SharpNodeHandlingAction
            {
                  get
                  {
                        // Sharp nodes use the same mapping: 0 is Blend and 1 is Break, and other
                        // integers pass through the cast unchecked.
                        return (SharpNodeHandlingOption)RawNativeModel->SharpNodeHandlingAction;
                  }
                  set
                  {
                        // Writes the enum's integer to the native field, so Break becomes 1, and
                        // notifies listeners on every assignment.
                        RawNativeModel->SharpNodeHandlingAction = (int)value;
                        RaisePropertyChanged("SharpNodeHandlingAction");
                  }
            }

            //----------------------------------------------------------
            /// <summary>
            /// Options for what to do with the original splines.
            /// </summary>
            //----------------------------------------------------------
            public enum OriginalSplineOption
            {
                  /// <summary>
                  /// The span is removed from program
                  /// </summary>
                  Delete,
                  /// <summary>
                  /// The span is unchanged after the refit process
                  /// </summary>
                  Keep
            }

            //----------------------------------------------------------
            /// <summary>
            /// Options for what to do with sharp nodes detected.
            /// </summary>
            //----------------------------------------------------------
            public enum SharpNodeHandlingOption
            {
                  /// <summary>
                  /// Blends the sharp node with adjacent spans
                  /// </summary>
                  Blend,
                  /// <summary>
                  /// Breaks the sharp node.
                  /// </summary>
                  Break
            }

            //----------------------------------------------------------
            /// <summary>
            /// Called when [set original spline action].
            /// </summary>
            /// <param name="value">The value.</param>
            //----------------------------------------------------------
            private void OnSetOriginalSplineActionCommand(string value)
            {
                  // Enum.Parse is case-sensitive here. "Keep" yields Keep and then 1 in the native
                  // field. "keep" or an unknown name throws ArgumentException, and a null
                  // parameter throws ArgumentNullException, both before the native value is
                  // touched. A numeric string such as "1" is also accepted and maps to Keep.
                  OriginalSplineAction = (OriginalSplineOption)Enum.Parse(typeof(OriginalSplineOption), value);
                  // Keeps this instance alive until after the native write made by the property
                  // setter.
                  GC.KeepAlive(this);
            }

            //----------------------------------------------------------
            /// <summary>
            /// Called when [set sharp node handling action].
            /// </summary>
            /// <param name="value">The value.</param>
            //----------------------------------------------------------
            private void OnSetSharpNodeHandlingActionCommand(string value)
            {
                  // Sharp nodes are parsed the same way: "Break" stores 1 and "Blend" stores 0 in
                  // the native model, and a name outside the enum throws before anything is
                  // written.
                  SharpNodeHandlingAction = (SharpNodeHandlingOption)Enum.Parse(typeof(SharpNodeHandlingOption), value);
                  GC.KeepAlive(this);
            }
      }

      #pragma warning restore 1591
}
