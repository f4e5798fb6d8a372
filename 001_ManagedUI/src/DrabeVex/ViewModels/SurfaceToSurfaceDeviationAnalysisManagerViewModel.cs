/*
 * Wraps a native surface deviation analysis manager, reached through an unmanaged pointer, in a
 * dialog view model that bindings can use. The constructor builds three kinds of members. Command
 * objects forward each invocation to a parameterless method on the native model. Editable wrappers
 * receive native fields of the model. Five entity collections start unconnected to the native
 * model. Each member is paired with a destroyer that is registered with the base class. A
 * destroyer takes the member out of its field, raises a change notification for it, and only then
 * disposes the old instance. Dispose marks the instance as disposed and hands the rest to the base
 * class.
 */
using QuameFen.MVVM;
using ManagedUI.Interop;
using MCCoreBase.ViewModels;
using MCCoreBase.ViewModels.Entity;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace DrabeVex.ViewModels
{
    /// <summary>
    /// Holds no native state of its own. Every member below is built from the pointer passed to the
    /// constructor, or from the base class's RawNativeModel, which the command lambdas read each
    /// time they run.
    /// </summary>
    public class SurfaceToSurfaceDeviationAnalysisManagerViewModel : StandardDialogViewModel
    {
        /// <summary>
        /// Set to true on the first Dispose(true) call and never cleared. Nothing else in this
        /// class reads it.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Each member is created and then immediately paired with its destroyer. Keeping that
        /// pairing is the rule when adding a member: a member created without a
        /// RegisterPropertyDestroyer call has no path here that nulls, announces and disposes it.
        /// The pointer must point at a live native object for the address-of expressions below,
        /// which read members of it during construction.
        /// </summary>
        public unsafe SurfaceToSurfaceDeviationAnalysisManagerViewModel(ISurfaceToSurfaceDeviationAnalysisManager* nativeModel) : base(nativeModel)
        {
            // The lambda captures this, not nativeModel. The native pointer is therefore looked up
            // through RawNativeModel when the command executes, not when the command is built.
            m_AddReferencePointsCommand = new ActionCommand(() => this.RawNativeModel->AddReferencePoints());
            // Hands the base class a method group. The base class, not this constructor, decides
            // when the destroyer runs.
            RegisterPropertyDestroyer(DestroyAddReferencePointsCommandProperty);
            // Same shape as the command above it: a lambda that calls one parameterless native
            // method, then the destroyer for that field. The remove, reselect and focus commands
            // for points, curves and surfaces all follow this pattern.
            m_RemoveReferencePointsCommand = new ActionCommand(() => this.RawNativeModel->RemoveReferencePoints());
            RegisterPropertyDestroyer(DestroyRemoveReferencePointsCommandProperty);
            m_ReselectAllReferencePointsCommand = new ActionCommand(() => this.RawNativeModel->ReselectAllReferencePoints());
            RegisterPropertyDestroyer(DestroyReselectAllReferencePointsCommandProperty);
            // The got-focus and lost-focus commands carry no argument, so the native side receives
            // no identification of which control raised them. It only learns which of the
            // list-specific native methods was called.
            m_ReferencePointsListGotFocusCommand = new ActionCommand(() => this.RawNativeModel->ReferencePointsListGotFocus());
            RegisterPropertyDestroyer(DestroyReferencePointsListGotFocusCommandProperty);
            m_ReferencePointsListLostFocusCommand = new ActionCommand(() => this.RawNativeModel->ReferencePointsListLostFocus());
            RegisterPropertyDestroyer(DestroyReferencePointsListLostFocusCommandProperty);
            // The curve commands mirror the point commands one for one: add, remove, reselect all,
            // got focus and lost focus. Each pair of lines creates the command and registers its
            // destroyer.
            m_AddReferenceCurvesCommand = new ActionCommand(() => this.RawNativeModel->AddReferenceCurves());
            RegisterPropertyDestroyer(DestroyAddReferenceCurvesCommandProperty);
            m_RemoveReferenceCurvesCommand = new ActionCommand(() => this.RawNativeModel->RemoveReferenceCurves());
            RegisterPropertyDestroyer(DestroyRemoveReferenceCurvesCommandProperty);
            m_ReselectAllReferenceCurvesCommand = new ActionCommand(() => this.RawNativeModel->ReselectAllReferenceCurves());
            RegisterPropertyDestroyer(DestroyReselectAllReferenceCurvesCommandProperty);
            m_ReferenceCurvesListGotFocusCommand = new ActionCommand(() => this.RawNativeModel->ReferenceCurvesListGotFocus());
            RegisterPropertyDestroyer(DestroyReferenceCurvesListGotFocusCommandProperty);
            m_ReferenceCurvesListLostFocusCommand = new ActionCommand(() => this.RawNativeModel->ReferenceCurvesListLostFocus());
            RegisterPropertyDestroyer(DestroyReferenceCurvesListLostFocusCommandProperty);
            // The five reference surface commands follow the same five-step group as points and
            // curves. Each forwards to the native method whose name matches its field.
            m_AddReferenceSurfacesCommand = new ActionCommand(() => this.RawNativeModel->AddReferenceSurfaces());
            RegisterPropertyDestroyer(DestroyAddReferenceSurfacesCommandProperty);
            m_RemoveReferenceSurfacesCommand = new ActionCommand(() => this.RawNativeModel->RemoveReferenceSurfaces());
            RegisterPropertyDestroyer(DestroyRemoveReferenceSurfacesCommandProperty);
            m_ReselectAllReferenceSurfacesCommand = new ActionCommand(() => this.RawNativeModel->ReselectAllReferenceSurfaces());
            RegisterPropertyDestroyer(DestroyReselectAllReferenceSurfacesCommandProperty);
            m_ReferenceSurfacesListGotFocusCommand = new ActionCommand(() => this.RawNativeModel->ReferenceSurfacesListGotFocus());
            RegisterPropertyDestroyer(DestroyReferenceSurfacesListGotFocusCommandProperty);
            m_ReferenceSurfacesListLostFocusCommand = new ActionCommand(() => this.RawNativeModel->ReferenceSurfacesListLostFocus());
            RegisterPropertyDestroyer(DestroyReferenceSurfacesListLostFocusCommandProperty);
            // The target groups cover curves and surfaces only. There is no target point group, so
            // the target side has ten commands against fifteen on the reference side.
            m_AddTargetCurvesCommand = new ActionCommand(() => this.RawNativeModel->AddTargetCurves());
            RegisterPropertyDestroyer(DestroyAddTargetCurvesCommandProperty);
            m_RemoveTargetCurvesCommand = new ActionCommand(() => this.RawNativeModel->RemoveTargetCurves());
            RegisterPropertyDestroyer(DestroyRemoveTargetCurvesCommandProperty);
            m_ReselectAllTargetCurvesCommand = new ActionCommand(() => this.RawNativeModel->ReselectAllTargetCurves());
            RegisterPropertyDestroyer(DestroyReselectAllTargetCurvesCommandProperty);
            m_TargetCurvesListGotFocusCommand = new ActionCommand(() => this.RawNativeModel->TargetCurvesListGotFocus());
            RegisterPropertyDestroyer(DestroyTargetCurvesListGotFocusCommandProperty);
            m_TargetCurvesListLostFocusCommand = new ActionCommand(() => this.RawNativeModel->TargetCurvesListLostFocus());
            RegisterPropertyDestroyer(DestroyTargetCurvesListLostFocusCommandProperty);
            // Target surface commands complete the twenty-five list commands. Each one is a single
            // forwarding lambda with its own destroyer.
            m_AddTargetSurfacesCommand = new ActionCommand(() => this.RawNativeModel->AddTargetSurfaces());
            RegisterPropertyDestroyer(DestroyAddTargetSurfacesCommandProperty);
            m_RemoveTargetSurfacesCommand = new ActionCommand(() => this.RawNativeModel->RemoveTargetSurfaces());
            RegisterPropertyDestroyer(DestroyRemoveTargetSurfacesCommandProperty);
            m_ReselectAllTargetSurfacesCommand = new ActionCommand(() => this.RawNativeModel->ReselectAllTargetSurfaces());
            RegisterPropertyDestroyer(DestroyReselectAllTargetSurfacesCommandProperty);
            m_TargetSurfacesListGotFocusCommand = new ActionCommand(() => this.RawNativeModel->TargetSurfacesListGotFocus());
            RegisterPropertyDestroyer(DestroyTargetSurfacesListGotFocusCommandProperty);
            m_TargetSurfacesListLostFocusCommand = new ActionCommand(() => this.RawNativeModel->TargetSurfacesListLostFocus());
            RegisterPropertyDestroyer(DestroyTargetSurfacesListLostFocusCommandProperty);
            // The only command that is not tied to one of the five entity lists. It forwards to
            // the native FlipColors method.
            m_FlipColorsCommand = new ActionCommand(() => this.RawNativeModel->FlipColors());
            RegisterPropertyDestroyer(DestroyFlipColorsCommandProperty);
            // The wrapper is given the address of the native field, not its current value. This
            // makes the wrapper's lifetime depend on the native object behind nativeModel.
            m_ChordHeightTolerance = new EditableDoubleViewModel(&nativeModel->ChordHeightTolerance);
            RegisterPropertyDestroyer(DestroyChordHeightToleranceProperty);
            // Integer fields are passed by address the same way as the double fields.
            // PointStringNumT, PointGridNumU and PointGridNumV each get their own
            // EditableIntViewModel.
            m_PointStringNumT = new EditableIntViewModel(&nativeModel->PointStringNumT);
            RegisterPropertyDestroyer(DestroyPointStringNumTProperty);
            m_PointGridNumU = new EditableIntViewModel(&nativeModel->PointGridNumU);
            RegisterPropertyDestroyer(DestroyPointGridNumUProperty);
            m_PointGridNumV = new EditableIntViewModel(&nativeModel->PointGridNumV);
            RegisterPropertyDestroyer(DestroyPointGridNumVProperty);
            // Each checkbox-style flag is a separate EditableBoolViewModel over the address of a
            // distinct native bool field. There are twelve of these, from MaxDistCheckBox through
            // DisplayBlue.
            m_MaxDistCheckBox = new EditableBoolViewModel(&nativeModel->MaxDistCheckBox);
            RegisterPropertyDestroyer(DestroyMaxDistCheckBoxProperty);
            m_DontDisplayLessThan = new EditableBoolViewModel(&nativeModel->DontDisplayLessThan);
            RegisterPropertyDestroyer(DestroyDontDisplayLessThanProperty);
            m_ShowAllDeviations = new EditableBoolViewModel(&nativeModel->ShowAllDeviations);
            RegisterPropertyDestroyer(DestroyShowAllDeviationsProperty);
            // The nine Display flags run red, orange, yellow, light green, green, light cyan,
            // cyan, light blue, blue. The Range strings and Color wrappers further down use the
            // same nine names in the same order.
            m_DisplayRed = new EditableBoolViewModel(&nativeModel->DisplayRed);
            RegisterPropertyDestroyer(DestroyDisplayRedProperty);
            m_DisplayOrange = new EditableBoolViewModel(&nativeModel->DisplayOrange);
            RegisterPropertyDestroyer(DestroyDisplayOrangeProperty);
            m_DisplayYellow = new EditableBoolViewModel(&nativeModel->DisplayYellow);
            RegisterPropertyDestroyer(DestroyDisplayYellowProperty);
            m_DisplayLightGreen = new EditableBoolViewModel(&nativeModel->DisplayLightGreen);
            RegisterPropertyDestroyer(DestroyDisplayLightGreenProperty);
            m_DisplayGreen = new EditableBoolViewModel(&nativeModel->DisplayGreen);
            RegisterPropertyDestroyer(DestroyDisplayGreenProperty);
            m_DisplayLightCyan = new EditableBoolViewModel(&nativeModel->DisplayLightCyan);
            RegisterPropertyDestroyer(DestroyDisplayLightCyanProperty);
            m_DisplayCyan = new EditableBoolViewModel(&nativeModel->DisplayCyan);
            RegisterPropertyDestroyer(DestroyDisplayCyanProperty);
            m_DisplayLightBlue = new EditableBoolViewModel(&nativeModel->DisplayLightBlue);
            RegisterPropertyDestroyer(DestroyDisplayLightBlueProperty);
            m_DisplayBlue = new EditableBoolViewModel(&nativeModel->DisplayBlue);
            RegisterPropertyDestroyer(DestroyDisplayBlueProperty);
            // MaximumDistance and DeviationTolerance use the same double wrapper as
            // ChordHeightTolerance, each given the address of its own native field.
            m_MaximumDistance = new EditableDoubleViewModel(&nativeModel->MaximumDistance);
            RegisterPropertyDestroyer(DestroyMaximumDistanceProperty);
            m_DeviationTolerance = new EditableDoubleViewModel(&nativeModel->DeviationTolerance);
            RegisterPropertyDestroyer(DestroyDeviationToleranceProperty);
            // Unlike every other wrapper here, the string wrappers receive the native member
            // itself rather than its address, plus the argument 64. That second argument is
            // written out literally on each of the twelve string lines, so changing it means
            // editing all twelve.
            m_MaximumNegativeDeviation = new EditableStringViewModel(nativeModel->MaximumNegativeDeviation, 64);
            RegisterPropertyDestroyer(DestroyMaximumNegativeDeviationProperty);
            m_MaximumPositiveDeviation = new EditableStringViewModel(nativeModel->MaximumPositiveDeviation, 64);
            RegisterPropertyDestroyer(DestroyMaximumPositiveDeviationProperty);
            // MaximumNegativeDeviation, MaximumPositiveDeviation and AverageDeviation are built
            // the same way as the nine Range strings, with the same second argument.
            m_AverageDeviation = new EditableStringViewModel(nativeModel->AverageDeviation, 64);
            RegisterPropertyDestroyer(DestroyAverageDeviationProperty);
            // Nine range strings follow, one for each display color, in the same order as the
            // Display flags above.
            m_RedRange = new EditableStringViewModel(nativeModel->RedRange, 64);
            RegisterPropertyDestroyer(DestroyRedRangeProperty);
            m_OrangeRange = new EditableStringViewModel(nativeModel->OrangeRange, 64);
            RegisterPropertyDestroyer(DestroyOrangeRangeProperty);
            m_YellowRange = new EditableStringViewModel(nativeModel->YellowRange, 64);
            RegisterPropertyDestroyer(DestroyYellowRangeProperty);
            m_LightGreenRange = new EditableStringViewModel(nativeModel->LightGreenRange, 64);
            RegisterPropertyDestroyer(DestroyLightGreenRangeProperty);
            m_GreenRange = new EditableStringViewModel(nativeModel->GreenRange, 64);
            RegisterPropertyDestroyer(DestroyGreenRangeProperty);
            m_LightCyanRange = new EditableStringViewModel(nativeModel->LightCyanRange, 64);
            RegisterPropertyDestroyer(DestroyLightCyanRangeProperty);
            m_CyanRange = new EditableStringViewModel(nativeModel->CyanRange, 64);
            RegisterPropertyDestroyer(DestroyCyanRangeProperty);
            m_LightBlueRange = new EditableStringViewModel(nativeModel->LightBlueRange, 64);
            RegisterPropertyDestroyer(DestroyLightBlueRangeProperty);
            m_BlueRange = new EditableStringViewModel(nativeModel->BlueRange, 64);
            RegisterPropertyDestroyer(DestroyBlueRangeProperty);
            // The nested editor types take the address of a native field typed by an interface
            // nested in ISurfaceToSurfaceDeviationAnalysisManager. Each must be given the matching
            // field: PointString, PointGrid or DeviationMode.
            m_PointString = new EditablePointStringModeViewModel(&nativeModel->PointString);
            RegisterPropertyDestroyer(DestroyPointStringProperty);
            m_PointGrid = new EditablePointGridModeViewModel(&nativeModel->PointGrid);
            RegisterPropertyDestroyer(DestroyPointGridProperty);
            // DeviationMode is the last pointer-based member before the collections. It uses the
            // nested EditableDeviationModesViewModel declared below.
            m_DeviationMode = new EditableDeviationModesViewModel(&nativeModel->DeviationMode);
            RegisterPropertyDestroyer(DestroyDeviationModeProperty);
            // The five collections are constructed with no argument, so nothing in this
            // constructor links them to the native model. They still get destroyers, so they are
            // disposed like the other members.
            m_ReferencePoints = new EntityReferenceViewModelCollection();
            RegisterPropertyDestroyer(DestroyReferencePointsProperty);
            m_ReferenceCurves = new EntityReferenceViewModelCollection();
            RegisterPropertyDestroyer(DestroyReferenceCurvesProperty);
            m_TargetCurves = new EntityReferenceViewModelCollection();
            RegisterPropertyDestroyer(DestroyTargetCurvesProperty);
            m_ReferenceSurfaces = new EntityReferenceViewModelCollection();
            RegisterPropertyDestroyer(DestroyReferenceSurfacesProperty);
            m_TargetSurfaces = new EntityReferenceViewModelCollection();
            RegisterPropertyDestroyer(DestroyTargetSurfacesProperty);
            // The color wrappers again take field addresses. They follow the nine-color order used
            // by the Display flags and Range strings.
            m_RedColor = new EditableColorViewModel(&nativeModel->RedColor);
            RegisterPropertyDestroyer(DestroyRedColorProperty);
            m_OrangeColor = new EditableColorViewModel(&nativeModel->OrangeColor);
            RegisterPropertyDestroyer(DestroyOrangeColorProperty);
            m_YellowColor = new EditableColorViewModel(&nativeModel->YellowColor);
            RegisterPropertyDestroyer(DestroyYellowColorProperty);
            m_LightGreenColor = new EditableColorViewModel(&nativeModel->LightGreenColor);
            RegisterPropertyDestroyer(DestroyLightGreenColorProperty);
            m_GreenColor = new EditableColorViewModel(&nativeModel->GreenColor);
            RegisterPropertyDestroyer(DestroyGreenColorProperty);
            m_LightCyanColor = new EditableColorViewModel(&nativeModel->LightCyanColor);
            RegisterPropertyDestroyer(DestroyLightCyanColorProperty);
            m_CyanColor = new EditableColorViewModel(&nativeModel->CyanColor);
            RegisterPropertyDestroyer(DestroyCyanColorProperty);
            m_LightBlueColor = new EditableColorViewModel(&nativeModel->LightBlueColor);
            RegisterPropertyDestroyer(DestroyLightBlueColorProperty);
            // BlueColor is the last member created. Its destroyer is the last one registered, so
            // it comes last in whatever order the base class keeps.
            m_BlueColor = new EditableColorViewModel(&nativeModel->BlueColor);
            RegisterPropertyDestroyer(DestroyBlueColorProperty);
        }

        /// <summary>
        /// On the disposing path, the flag is set at most once, but base.Dispose(true) runs on
        /// every call because it sits in a finally block outside the flag check. On the finalizer
        /// path, only base.Dispose(false) runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The try/finally guarantees the base class is told to dispose even if work added
                // inside the flag check later throws.
                try
                {
                    // A repeated Dispose(true) skips this block but still reaches the finally
                    // below.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // The base class receives true here. The destroyers registered in the
                    // constructor belong to the base class's state, not to this method.
                    base.Dispose(true);
                }
                // Without this return, control would fall through into the non-disposing block.
                // base.Dispose would then run twice, first with true and then with false.
                return;
            }
            // Reached only when disposing is false. The empty try means nothing in this class
            // touches managed members on that path.
            try
            {
            }
            finally
            {
                // The finalizer-path call passes false. Managed members such as the command fields
                // are left to the base class and to the garbage collector.
                base.Dispose(false);
            }
        }
        #region EditablePointGridMode
        /// <summary>
        /// Adds no members beyond its constructor and Dispose override. Everything it edits comes
        /// from PointGridModeEditor, given the native IEditablePointGridMode pointer.
        /// </summary>
        public class EditablePointGridModeViewModel : PointGridModeEditor
        {
            /// <summary>
            /// Separate from the outer class's m_IsDisposed. Disposing the outer view model does
            /// not set this one.
            /// </summary>
            private bool m_IsDisposed;

            /// <summary>
            /// Passes the pointer straight to PointGridModeEditor. It must be the address of a
            /// native IEditablePointGridMode field, as the outer constructor supplies from
            /// nativeModel-&gt;PointGrid.
            /// </summary>
            public unsafe EditablePointGridModeViewModel(ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointGridMode* nativeModel) : base(nativeModel)
            {
            }

            /// <summary>
            /// Uses the same disposing pattern as the outer class. The flag is set once,
            /// base.Dispose(true) runs on every call, and the return keeps the false branch from
            /// running as well.
            /// </summary>
            protected override void Dispose(bool disposing)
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
                        // Reached whether the flag was already set or not, so the base editor's
                        // Dispose(true) can be entered more than once.
                        base.Dispose(true);
                    }
                    // Stops the disposing call from also running base.Dispose(false) below.
                    return;
                }
                try
                {
                }
                finally
                {
                    // The only action on the finalizer path for the point grid editor.
                    base.Dispose(false);
                }
            }
        }
        #endregion

        #region EditablePointStringMode
        /// <summary>
        /// Wraps PointStringModeEditor around the native IEditablePointStringMode field. Its
        /// structure is identical to the point grid editor above, with its own disposal flag.
        /// </summary>
        public class EditablePointStringModeViewModel : PointStringModeEditor
        {
            private bool m_IsDisposed;

            /// <summary>
            /// The outer constructor passes &amp;nativeModel-&gt;PointString here. Passing another
            /// mode field's address would not compile, because the pointer types differ.
            /// </summary>
            public unsafe EditablePointStringModeViewModel(ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointStringMode* nativeModel) : base(nativeModel)
            {
            }

            /// <summary>
            /// Sets its own flag once and always forwards Dispose(true). The early return separates
            /// the two base calls.
            /// </summary>
            protected override void Dispose(bool disposing)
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
                        // Runs even if the flag check throws, so the base editor is always asked
                        // to release.
                        base.Dispose(true);
                    }
                    return;
                }
                try
                {
                }
                finally
                {
                    // The finalizer path forwards false and does nothing else.
                    base.Dispose(false);
                }
            }
        }
        #endregion

        #region EditableDeviationModes
        /// <summary>
        /// Wraps DeviationModesEditor around the native IEditableDeviationModes field. The outer
        /// view model exposes it as DeviationMode.
        /// </summary>
        public class EditableDeviationModesViewModel : DeviationModesEditor
        {
            private bool m_IsDisposed;

            /// <summary>
            /// The pointer comes from &amp;nativeModel-&gt;DeviationMode. This editor uses no other
            /// native state.
            /// </summary>
            public unsafe EditableDeviationModesViewModel(ISurfaceToSurfaceDeviationAnalysisManager.IEditableDeviationModes* nativeModel) : base(nativeModel)
            {
            }

            /// <summary>
            /// Same three-step disposal as the other two nested editors: flag once,
            /// base.Dispose(true) in finally, then return.
            /// </summary>
            protected override void Dispose(bool disposing)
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
                        // Forwards the disposing call every time, including after the flag is
                        // already true.
                        base.Dispose(true);
                    }
                    return;
                }
                try
                {
                }
                finally
                {
                    // Only the base editor's finalizer-path disposal happens here.
                    base.Dispose(false);
                }
            }
        }
        #endregion

        #region AddReferencePointsCommand
        /// <summary>
        /// Typed as ICommand, so the destroyer cannot call Dispose on it directly and must test for
        /// IDisposable at runtime.
        /// </summary>
        private ICommand m_AddReferencePointsCommand;

        /// <summary>
        /// The DisplayName text matches the property name exactly. Renaming the property without
        /// updating this string leaves the two out of step.
        /// </summary>
        [DisplayName("AddReferencePointsCommand")]
        public ICommand AddReferencePointsCommand
        {
            get { return m_AddReferencePointsCommand; }
        }


        /// <summary>
        /// Shared shape of every destroyer in this class: mark the base state, detach the field,
        /// announce the change, then dispose the detached object. Calling it a second time finds a
        /// null field, so nothing is disposed, but the notification is still raised again.
        /// </summary>
        private void DestroyAddReferencePointsCommandProperty()
        {
            // Set to true and not reset here or anywhere in this file. The base class owns this
            // field.
            m_InPropertyDestroyer = true;

            // Keeps the old command reachable after the field is cleared, so that it can still be
            // disposed two steps later.
            var release = m_AddReferencePointsCommand;

            // Cleared before the notification so that any handler reading
            // AddReferencePointsCommand during that notification receives null instead of an
            // instance about to be disposed.
            m_AddReferencePointsCommand = null;

            // The string must match the property name. A mismatch would leave bindings on the old
            // command with no change notice.
            RaisePropertyChanged("AddReferencePointsCommand");

            // ActionCommand may or may not implement IDisposable. The runtime check makes this a
            // no-op when it does not, and also when release is null.
            if (release is IDisposable) ((IDisposable)release).Dispose();
            // Keeps this reachable until after the Dispose call above, so the view model cannot
            // become eligible for collection while the destroyer is still running.
            GC.KeepAlive(this);
        }
        #endregion

        #region RemoveReferencePointsCommand
        /// <summary>
        /// Forwards to native RemoveReferencePoints each time it is executed. The property returns
        /// null once the destroyer has run.
        /// </summary>
        private ICommand m_RemoveReferencePointsCommand;

        [DisplayName("RemoveReferencePointsCommand")]
        public ICommand RemoveReferencePointsCommand
        {
            get { return m_RemoveReferencePointsCommand; }
        }


        /// <summary>
        /// Detaches, announces and conditionally disposes the remove-points command, in the same
        /// order as the add-points destroyer.
        /// </summary>
        private void DestroyRemoveReferencePointsCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_RemoveReferencePointsCommand;

            m_RemoveReferencePointsCommand = null;

            RaisePropertyChanged("RemoveReferencePointsCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ReselectAllReferencePointsCommand
        /// <summary>
        /// Calls native ReselectAllReferencePoints and passes no argument through to it.
        /// </summary>
        private ICommand m_ReselectAllReferencePointsCommand;

        [DisplayName("ReselectAllReferencePointsCommand")]
        public ICommand ReselectAllReferencePointsCommand
        {
            get { return m_ReselectAllReferencePointsCommand; }
        }


        /// <summary>
        /// Destroyer for the reselect-points command. Repeated calls raise the notification again
        /// but dispose nothing more.
        /// </summary>
        private void DestroyReselectAllReferencePointsCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ReselectAllReferencePointsCommand;

            m_ReselectAllReferencePointsCommand = null;

            RaisePropertyChanged("ReselectAllReferencePointsCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ReferencePointsListGotFocusCommand
        /// <summary>
        /// Focus command for the reference points list. The native side is told only that a
        /// got-focus event happened.
        /// </summary>
        private ICommand m_ReferencePointsListGotFocusCommand;

        [DisplayName("ReferencePointsListGotFocusCommand")]
        public ICommand ReferencePointsListGotFocusCommand
        {
            get { return m_ReferencePointsListGotFocusCommand; }
        }


        /// <summary>
        /// Destroyer for the points got-focus command. Like the others, it runs when the base class
        /// invokes it, not on Dispose directly.
        /// </summary>
        private void DestroyReferencePointsListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ReferencePointsListGotFocusCommand;

            m_ReferencePointsListGotFocusCommand = null;

            RaisePropertyChanged("ReferencePointsListGotFocusCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ReferencePointsListLostFocusCommand
        /// <summary>
        /// Counterpart to the got-focus command, forwarding to native ReferencePointsListLostFocus.
        /// </summary>
        private ICommand m_ReferencePointsListLostFocusCommand;

        [DisplayName("ReferencePointsListLostFocusCommand")]
        public ICommand ReferencePointsListLostFocusCommand
        {
            get { return m_ReferencePointsListLostFocusCommand; }
        }


        /// <summary>
        /// Clears and announces ReferencePointsListLostFocusCommand before disposing the captured
        /// instance.
        /// </summary>
        private void DestroyReferencePointsListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ReferencePointsListLostFocusCommand;

            m_ReferencePointsListLostFocusCommand = null;

            RaisePropertyChanged("ReferencePointsListLostFocusCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region AddReferenceCurvesCommand
        /// <summary>
        /// The first of the five reference curve commands. It forwards to native
        /// AddReferenceCurves.
        /// </summary>
        private ICommand m_AddReferenceCurvesCommand;

        [DisplayName("AddReferenceCurvesCommand")]
        public ICommand AddReferenceCurvesCommand
        {
            get { return m_AddReferenceCurvesCommand; }
        }


        /// <summary>
        /// Destroyer for the add-curves command. The KeepAlive at its end serves the same purpose
        /// as in every destroyer here.
        /// </summary>
        private void DestroyAddReferenceCurvesCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_AddReferenceCurvesCommand;

            m_AddReferenceCurvesCommand = null;

            RaisePropertyChanged("AddReferenceCurvesCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region RemoveReferenceCurvesCommand
        /// <summary>
        /// Forwards to native RemoveReferenceCurves. It has no CanExecute logic of its own in this
        /// file.
        /// </summary>
        private ICommand m_RemoveReferenceCurvesCommand;

        [DisplayName("RemoveReferenceCurvesCommand")]
        public ICommand RemoveReferenceCurvesCommand
        {
            get { return m_RemoveReferenceCurvesCommand; }
        }


        /// <summary>
        /// Detaches RemoveReferenceCurvesCommand and raises its notification under the exact
        /// property name.
        /// </summary>
        private void DestroyRemoveReferenceCurvesCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_RemoveReferenceCurvesCommand;

            m_RemoveReferenceCurvesCommand = null;

            RaisePropertyChanged("RemoveReferenceCurvesCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ReselectAllReferenceCurvesCommand
        /// <summary>
        /// Forwards to native ReselectAllReferenceCurves.
        /// </summary>
        private ICommand m_ReselectAllReferenceCurvesCommand;

        [DisplayName("ReselectAllReferenceCurvesCommand")]
        public ICommand ReselectAllReferenceCurvesCommand
        {
            get { return m_ReselectAllReferenceCurvesCommand; }
        }


        /// <summary>
        /// Destroyer for the reselect-curves command. It disposes the old instance only if it
        /// implements IDisposable.
        /// </summary>
        private void DestroyReselectAllReferenceCurvesCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ReselectAllReferenceCurvesCommand;

            m_ReselectAllReferenceCurvesCommand = null;

            RaisePropertyChanged("ReselectAllReferenceCurvesCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ReferenceCurvesListGotFocusCommand
        /// <summary>
        /// Got-focus notice for the reference curves list.
        /// </summary>
        private ICommand m_ReferenceCurvesListGotFocusCommand;

        [DisplayName("ReferenceCurvesListGotFocusCommand")]
        public ICommand ReferenceCurvesListGotFocusCommand
        {
            get { return m_ReferenceCurvesListGotFocusCommand; }
        }


        /// <summary>
        /// The field is nulled before RaisePropertyChanged, so listeners never see the instance
        /// after it has been disposed.
        /// </summary>
        private void DestroyReferenceCurvesListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ReferenceCurvesListGotFocusCommand;

            m_ReferenceCurvesListGotFocusCommand = null;

            RaisePropertyChanged("ReferenceCurvesListGotFocusCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ReferenceCurvesListLostFocusCommand
        /// <summary>
        /// Lost-focus notice for the reference curves list.
        /// </summary>
        private ICommand m_ReferenceCurvesListLostFocusCommand;

        [DisplayName("ReferenceCurvesListLostFocusCommand")]
        public ICommand ReferenceCurvesListLostFocusCommand
        {
            get { return m_ReferenceCurvesListLostFocusCommand; }
        }


        /// <summary>
        /// Destroyer for ReferenceCurvesListLostFocusCommand, with the same four steps.
        /// </summary>
        private void DestroyReferenceCurvesListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ReferenceCurvesListLostFocusCommand;

            m_ReferenceCurvesListLostFocusCommand = null;

            RaisePropertyChanged("ReferenceCurvesListLostFocusCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region AddReferenceSurfacesCommand
        /// <summary>
        /// Start of the reference surfaces group. It forwards to native AddReferenceSurfaces.
        /// </summary>
        private ICommand m_AddReferenceSurfacesCommand;

        [DisplayName("AddReferenceSurfacesCommand")]
        public ICommand AddReferenceSurfacesCommand
        {
            get { return m_AddReferenceSurfacesCommand; }
        }


        /// <summary>
        /// Destroyer for AddReferenceSurfacesCommand. A null field on entry skips disposal.
        /// </summary>
        private void DestroyAddReferenceSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_AddReferenceSurfacesCommand;

            m_AddReferenceSurfacesCommand = null;

            RaisePropertyChanged("AddReferenceSurfacesCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region RemoveReferenceSurfacesCommand
        /// <summary>
        /// Forwards to native RemoveReferenceSurfaces.
        /// </summary>
        private ICommand m_RemoveReferenceSurfacesCommand;

        [DisplayName("RemoveReferenceSurfacesCommand")]
        public ICommand RemoveReferenceSurfacesCommand
        {
            get { return m_RemoveReferenceSurfacesCommand; }
        }


        /// <summary>
        /// Detaches and announces RemoveReferenceSurfacesCommand.
        /// </summary>
        private void DestroyRemoveReferenceSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_RemoveReferenceSurfacesCommand;

            m_RemoveReferenceSurfacesCommand = null;

            RaisePropertyChanged("RemoveReferenceSurfacesCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ReselectAllReferenceSurfacesCommand
        /// <summary>
        /// Forwards to native ReselectAllReferenceSurfaces.
        /// </summary>
        private ICommand m_ReselectAllReferenceSurfacesCommand;

        [DisplayName("ReselectAllReferenceSurfacesCommand")]
        public ICommand ReselectAllReferenceSurfacesCommand
        {
            get { return m_ReselectAllReferenceSurfacesCommand; }
        }


        /// <summary>
        /// Destroyer for the reselect-surfaces command.
        /// </summary>
        private void DestroyReselectAllReferenceSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ReselectAllReferenceSurfacesCommand;

            m_ReselectAllReferenceSurfacesCommand = null;

            RaisePropertyChanged("ReselectAllReferenceSurfacesCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ReferenceSurfacesListGotFocusCommand
        /// <summary>
        /// Got-focus notice for the reference surfaces list.
        /// </summary>
        private ICommand m_ReferenceSurfacesListGotFocusCommand;

        [DisplayName("ReferenceSurfacesListGotFocusCommand")]
        public ICommand ReferenceSurfacesListGotFocusCommand
        {
            get { return m_ReferenceSurfacesListGotFocusCommand; }
        }


        /// <summary>
        /// Destroyer for ReferenceSurfacesListGotFocusCommand.
        /// </summary>
        private void DestroyReferenceSurfacesListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ReferenceSurfacesListGotFocusCommand;

            m_ReferenceSurfacesListGotFocusCommand = null;

            RaisePropertyChanged("ReferenceSurfacesListGotFocusCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ReferenceSurfacesListLostFocusCommand
        /// <summary>
        /// Lost-focus notice for the reference surfaces list.
        /// </summary>
        private ICommand m_ReferenceSurfacesListLostFocusCommand;

        [DisplayName("ReferenceSurfacesListLostFocusCommand")]
        public ICommand ReferenceSurfacesListLostFocusCommand
        {
            get { return m_ReferenceSurfacesListLostFocusCommand; }
        }


        /// <summary>
        /// Destroyer for ReferenceSurfacesListLostFocusCommand.
        /// </summary>
        private void DestroyReferenceSurfacesListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ReferenceSurfacesListLostFocusCommand;

            m_ReferenceSurfacesListLostFocusCommand = null;

            RaisePropertyChanged("ReferenceSurfacesListLostFocusCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region AddTargetCurvesCommand
        /// <summary>
        /// The target side begins with curves. This forwards to native AddTargetCurves.
        /// </summary>
        private ICommand m_AddTargetCurvesCommand;

        [DisplayName("AddTargetCurvesCommand")]
        public ICommand AddTargetCurvesCommand
        {
            get { return m_AddTargetCurvesCommand; }
        }


        /// <summary>
        /// Destroyer for AddTargetCurvesCommand.
        /// </summary>
        private void DestroyAddTargetCurvesCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_AddTargetCurvesCommand;

            m_AddTargetCurvesCommand = null;

            RaisePropertyChanged("AddTargetCurvesCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region RemoveTargetCurvesCommand
        /// <summary>
        /// Forwards to native RemoveTargetCurves.
        /// </summary>
        private ICommand m_RemoveTargetCurvesCommand;

        [DisplayName("RemoveTargetCurvesCommand")]
        public ICommand RemoveTargetCurvesCommand
        {
            get { return m_RemoveTargetCurvesCommand; }
        }


        /// <summary>
        /// Detaches and announces RemoveTargetCurvesCommand.
        /// </summary>
        private void DestroyRemoveTargetCurvesCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_RemoveTargetCurvesCommand;

            m_RemoveTargetCurvesCommand = null;

            RaisePropertyChanged("RemoveTargetCurvesCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ReselectAllTargetCurvesCommand
        /// <summary>
        /// Forwards to native ReselectAllTargetCurves.
        /// </summary>
        private ICommand m_ReselectAllTargetCurvesCommand;

        [DisplayName("ReselectAllTargetCurvesCommand")]
        public ICommand ReselectAllTargetCurvesCommand
        {
            get { return m_ReselectAllTargetCurvesCommand; }
        }


        /// <summary>
        /// Destroyer for ReselectAllTargetCurvesCommand.
        /// </summary>
        private void DestroyReselectAllTargetCurvesCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ReselectAllTargetCurvesCommand;

            m_ReselectAllTargetCurvesCommand = null;

            RaisePropertyChanged("ReselectAllTargetCurvesCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region TargetCurvesListGotFocusCommand
        /// <summary>
        /// Got-focus notice for the target curves list.
        /// </summary>
        private ICommand m_TargetCurvesListGotFocusCommand;

        [DisplayName("TargetCurvesListGotFocusCommand")]
        public ICommand TargetCurvesListGotFocusCommand
        {
            get { return m_TargetCurvesListGotFocusCommand; }
        }


        /// <summary>
        /// Destroyer for TargetCurvesListGotFocusCommand.
        /// </summary>
        private void DestroyTargetCurvesListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_TargetCurvesListGotFocusCommand;

            m_TargetCurvesListGotFocusCommand = null;

            RaisePropertyChanged("TargetCurvesListGotFocusCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region TargetCurvesListLostFocusCommand
        /// <summary>
        /// Lost-focus notice for the target curves list.
        /// </summary>
        private ICommand m_TargetCurvesListLostFocusCommand;

        [DisplayName("TargetCurvesListLostFocusCommand")]
        public ICommand TargetCurvesListLostFocusCommand
        {
            get { return m_TargetCurvesListLostFocusCommand; }
        }


        /// <summary>
        /// Destroyer for TargetCurvesListLostFocusCommand.
        /// </summary>
        private void DestroyTargetCurvesListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_TargetCurvesListLostFocusCommand;

            m_TargetCurvesListLostFocusCommand = null;

            RaisePropertyChanged("TargetCurvesListLostFocusCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region AddTargetSurfacesCommand
        /// <summary>
        /// Forwards to native AddTargetSurfaces.
        /// </summary>
        private ICommand m_AddTargetSurfacesCommand;

        [DisplayName("AddTargetSurfacesCommand")]
        public ICommand AddTargetSurfacesCommand
        {
            get { return m_AddTargetSurfacesCommand; }
        }


        /// <summary>
        /// Destroyer for AddTargetSurfacesCommand.
        /// </summary>
        private void DestroyAddTargetSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_AddTargetSurfacesCommand;

            m_AddTargetSurfacesCommand = null;

            RaisePropertyChanged("AddTargetSurfacesCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region RemoveTargetSurfacesCommand
        /// <summary>
        /// Forwards to native RemoveTargetSurfaces.
        /// </summary>
        private ICommand m_RemoveTargetSurfacesCommand;

        [DisplayName("RemoveTargetSurfacesCommand")]
        public ICommand RemoveTargetSurfacesCommand
        {
            get { return m_RemoveTargetSurfacesCommand; }
        }


        /// <summary>
        /// Detaches and announces RemoveTargetSurfacesCommand.
        /// </summary>
        private void DestroyRemoveTargetSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_RemoveTargetSurfacesCommand;

            m_RemoveTargetSurfacesCommand = null;

            RaisePropertyChanged("RemoveTargetSurfacesCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ReselectAllTargetSurfacesCommand
        /// <summary>
        /// Forwards to native ReselectAllTargetSurfaces.
        /// </summary>
        private ICommand m_ReselectAllTargetSurfacesCommand;

        [DisplayName("ReselectAllTargetSurfacesCommand")]
        public ICommand ReselectAllTargetSurfacesCommand
        {
            get { return m_ReselectAllTargetSurfacesCommand; }
        }


        /// <summary>
        /// Destroyer for ReselectAllTargetSurfacesCommand.
        /// </summary>
        private void DestroyReselectAllTargetSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ReselectAllTargetSurfacesCommand;

            m_ReselectAllTargetSurfacesCommand = null;

            RaisePropertyChanged("ReselectAllTargetSurfacesCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region TargetSurfacesListGotFocusCommand
        /// <summary>
        /// Got-focus notice for the target surfaces list.
        /// </summary>
        private ICommand m_TargetSurfacesListGotFocusCommand;

        [DisplayName("TargetSurfacesListGotFocusCommand")]
        public ICommand TargetSurfacesListGotFocusCommand
        {
            get { return m_TargetSurfacesListGotFocusCommand; }
        }


        /// <summary>
        /// Destroyer for TargetSurfacesListGotFocusCommand.
        /// </summary>
        private void DestroyTargetSurfacesListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_TargetSurfacesListGotFocusCommand;

            m_TargetSurfacesListGotFocusCommand = null;

            RaisePropertyChanged("TargetSurfacesListGotFocusCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region TargetSurfacesListLostFocusCommand
        /// <summary>
        /// Lost-focus notice for the target surfaces list, the last of the twenty-five list
        /// commands.
        /// </summary>
        private ICommand m_TargetSurfacesListLostFocusCommand;

        [DisplayName("TargetSurfacesListLostFocusCommand")]
        public ICommand TargetSurfacesListLostFocusCommand
        {
            get { return m_TargetSurfacesListLostFocusCommand; }
        }


        /// <summary>
        /// Destroyer for TargetSurfacesListLostFocusCommand.
        /// </summary>
        private void DestroyTargetSurfacesListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_TargetSurfacesListLostFocusCommand;

            m_TargetSurfacesListLostFocusCommand = null;

            RaisePropertyChanged("TargetSurfacesListLostFocusCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region FlipColorsCommand
        /// <summary>
        /// Forwards to native FlipColors. It is the only command not grouped with a list.
        /// </summary>
        private ICommand m_FlipColorsCommand;

        [DisplayName("FlipColorsCommand")]
        public ICommand FlipColorsCommand
        {
            get { return m_FlipColorsCommand; }
        }


        /// <summary>
        /// Destroyer for FlipColorsCommand, the last command destroyer in the file.
        /// </summary>
        private void DestroyFlipColorsCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_FlipColorsCommand;

            m_FlipColorsCommand = null;

            RaisePropertyChanged("FlipColorsCommand");

            if (release is IDisposable) ((IDisposable)release).Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ChordHeightTolerance
        /// <summary>
        /// The first non-command member. Its type exposes Dispose directly, so its destroyer tests
        /// for null rather than for IDisposable.
        /// </summary>
        private EditableDoubleViewModel m_ChordHeightTolerance;

        public EditableDoubleViewModel ChordHeightTolerance
        {
            get { return m_ChordHeightTolerance; }
        }

        /// <summary>
        /// Same order as the command destroyers: mark, capture, null, notify, dispose, keep alive.
        /// </summary>
        private void DestroyChordHeightToleranceProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ChordHeightTolerance;

            m_ChordHeightTolerance = null;

            RaisePropertyChanged("ChordHeightTolerance");

            // A plain null check is enough here because EditableDoubleViewModel is disposed
            // through its own Dispose method. On a second call release is null and this line does
            // nothing.
            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region PointStringNumT
        /// <summary>
        /// Integer wrapper over native PointStringNumT, created from that field's address.
        /// </summary>
        private EditableIntViewModel m_PointStringNumT;

        public EditableIntViewModel PointStringNumT
        {
            get { return m_PointStringNumT; }
        }

        /// <summary>
        /// Destroyer for PointStringNumT, disposing the wrapper after the notification.
        /// </summary>
        private void DestroyPointStringNumTProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_PointStringNumT;

            m_PointStringNumT = null;

            RaisePropertyChanged("PointStringNumT");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region PointGridNumU
        /// <summary>
        /// Integer wrapper over native PointGridNumU.
        /// </summary>
        private EditableIntViewModel m_PointGridNumU;

        public EditableIntViewModel PointGridNumU
        {
            get { return m_PointGridNumU; }
        }

        /// <summary>
        /// Destroyer for PointGridNumU.
        /// </summary>
        private void DestroyPointGridNumUProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_PointGridNumU;

            m_PointGridNumU = null;

            RaisePropertyChanged("PointGridNumU");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region PointGridNumV
        /// <summary>
        /// Integer wrapper over native PointGridNumV.
        /// </summary>
        private EditableIntViewModel m_PointGridNumV;

        public EditableIntViewModel PointGridNumV
        {
            get { return m_PointGridNumV; }
        }

        /// <summary>
        /// Destroyer for PointGridNumV.
        /// </summary>
        private void DestroyPointGridNumVProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_PointGridNumV;

            m_PointGridNumV = null;

            RaisePropertyChanged("PointGridNumV");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region MaxDistCheckBox
        /// <summary>
        /// Bool wrapper over native MaxDistCheckBox.
        /// </summary>
        private EditableBoolViewModel m_MaxDistCheckBox;

        public EditableBoolViewModel MaxDistCheckBox
        {
            get { return m_MaxDistCheckBox; }
        }

        /// <summary>
        /// Destroyer for MaxDistCheckBox.
        /// </summary>
        private void DestroyMaxDistCheckBoxProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_MaxDistCheckBox;

            m_MaxDistCheckBox = null;

            RaisePropertyChanged("MaxDistCheckBox");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region DontDisplayLessThan
        /// <summary>
        /// Bool wrapper over native DontDisplayLessThan.
        /// </summary>
        private EditableBoolViewModel m_DontDisplayLessThan;

        public EditableBoolViewModel DontDisplayLessThan
        {
            get { return m_DontDisplayLessThan; }
        }

        /// <summary>
        /// Destroyer for DontDisplayLessThan.
        /// </summary>
        private void DestroyDontDisplayLessThanProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_DontDisplayLessThan;

            m_DontDisplayLessThan = null;

            RaisePropertyChanged("DontDisplayLessThan");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ShowAllDeviations
        /// <summary>
        /// Bool wrapper over native ShowAllDeviations.
        /// </summary>
        private EditableBoolViewModel m_ShowAllDeviations;

        public EditableBoolViewModel ShowAllDeviations
        {
            get { return m_ShowAllDeviations; }
        }

        /// <summary>
        /// Destroyer for ShowAllDeviations.
        /// </summary>
        private void DestroyShowAllDeviationsProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ShowAllDeviations;

            m_ShowAllDeviations = null;

            RaisePropertyChanged("ShowAllDeviations");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region DisplayRed
        /// <summary>
        /// First of the nine color display flags, wrapping native DisplayRed.
        /// </summary>
        private EditableBoolViewModel m_DisplayRed;

        public EditableBoolViewModel DisplayRed
        {
            get { return m_DisplayRed; }
        }

        /// <summary>
        /// Destroyer for DisplayRed.
        /// </summary>
        private void DestroyDisplayRedProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_DisplayRed;

            m_DisplayRed = null;

            RaisePropertyChanged("DisplayRed");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region DisplayOrange
        /// <summary>
        /// Bool wrapper over native DisplayOrange.
        /// </summary>
        private EditableBoolViewModel m_DisplayOrange;

        public EditableBoolViewModel DisplayOrange
        {
            get { return m_DisplayOrange; }
        }

        private void DestroyDisplayOrangeProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_DisplayOrange;

            m_DisplayOrange = null;

            RaisePropertyChanged("DisplayOrange");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region DisplayYellow
        /// <summary>
        /// Bool wrapper over native DisplayYellow.
        /// </summary>
        private EditableBoolViewModel m_DisplayYellow;

        public EditableBoolViewModel DisplayYellow
        {
            get { return m_DisplayYellow; }
        }

        private void DestroyDisplayYellowProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_DisplayYellow;

            m_DisplayYellow = null;

            RaisePropertyChanged("DisplayYellow");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region DisplayLightGreen
        /// <summary>
        /// Bool wrapper over native DisplayLightGreen.
        /// </summary>
        private EditableBoolViewModel m_DisplayLightGreen;

        public EditableBoolViewModel DisplayLightGreen
        {
            get { return m_DisplayLightGreen; }
        }

        private void DestroyDisplayLightGreenProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_DisplayLightGreen;

            m_DisplayLightGreen = null;

            RaisePropertyChanged("DisplayLightGreen");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region DisplayGreen
        /// <summary>
        /// Bool wrapper over native DisplayGreen.
        /// </summary>
        private EditableBoolViewModel m_DisplayGreen;

        public EditableBoolViewModel DisplayGreen
        {
            get { return m_DisplayGreen; }
        }

        private void DestroyDisplayGreenProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_DisplayGreen;

            m_DisplayGreen = null;

            RaisePropertyChanged("DisplayGreen");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region DisplayLightCyan
        /// <summary>
        /// Bool wrapper over native DisplayLightCyan.
        /// </summary>
        private EditableBoolViewModel m_DisplayLightCyan;

        public EditableBoolViewModel DisplayLightCyan
        {
            get { return m_DisplayLightCyan; }
        }

        private void DestroyDisplayLightCyanProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_DisplayLightCyan;

            m_DisplayLightCyan = null;

            RaisePropertyChanged("DisplayLightCyan");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region DisplayCyan
        /// <summary>
        /// Bool wrapper over native DisplayCyan.
        /// </summary>
        private EditableBoolViewModel m_DisplayCyan;

        public EditableBoolViewModel DisplayCyan
        {
            get { return m_DisplayCyan; }
        }

        private void DestroyDisplayCyanProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_DisplayCyan;

            m_DisplayCyan = null;

            RaisePropertyChanged("DisplayCyan");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region DisplayLightBlue
        /// <summary>
        /// Bool wrapper over native DisplayLightBlue.
        /// </summary>
        private EditableBoolViewModel m_DisplayLightBlue;

        public EditableBoolViewModel DisplayLightBlue
        {
            get { return m_DisplayLightBlue; }
        }

        private void DestroyDisplayLightBlueProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_DisplayLightBlue;

            m_DisplayLightBlue = null;

            RaisePropertyChanged("DisplayLightBlue");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region DisplayBlue
        /// <summary>
        /// Last of the nine display flags, wrapping native DisplayBlue.
        /// </summary>
        private EditableBoolViewModel m_DisplayBlue;

        public EditableBoolViewModel DisplayBlue
        {
            get { return m_DisplayBlue; }
        }

        /// <summary>
        /// Destroyer for DisplayBlue.
        /// </summary>
        private void DestroyDisplayBlueProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_DisplayBlue;

            m_DisplayBlue = null;

            RaisePropertyChanged("DisplayBlue");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region MaximumDistance
        /// <summary>
        /// Double wrapper over native MaximumDistance.
        /// </summary>
        private EditableDoubleViewModel m_MaximumDistance;

        public EditableDoubleViewModel MaximumDistance
        {
            get { return m_MaximumDistance; }
        }

        /// <summary>
        /// Destroyer for MaximumDistance.
        /// </summary>
        private void DestroyMaximumDistanceProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_MaximumDistance;

            m_MaximumDistance = null;

            RaisePropertyChanged("MaximumDistance");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region DeviationTolerance
        /// <summary>
        /// Double wrapper over native DeviationTolerance.
        /// </summary>
        private EditableDoubleViewModel m_DeviationTolerance;

        public EditableDoubleViewModel DeviationTolerance
        {
            get { return m_DeviationTolerance; }
        }

        /// <summary>
        /// Destroyer for DeviationTolerance.
        /// </summary>
        private void DestroyDeviationToleranceProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_DeviationTolerance;

            m_DeviationTolerance = null;

            RaisePropertyChanged("DeviationTolerance");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region MaximumNegativeDeviation
        /// <summary>
        /// String wrapper built from the native MaximumNegativeDeviation member and the literal 64.
        /// </summary>
        private EditableStringViewModel m_MaximumNegativeDeviation;

        public EditableStringViewModel MaximumNegativeDeviation
        {
            get { return m_MaximumNegativeDeviation; }
        }

        /// <summary>
        /// Destroyer for MaximumNegativeDeviation.
        /// </summary>
        private void DestroyMaximumNegativeDeviationProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_MaximumNegativeDeviation;

            m_MaximumNegativeDeviation = null;

            RaisePropertyChanged("MaximumNegativeDeviation");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region MaximumPositiveDeviation
        /// <summary>
        /// String wrapper built from native MaximumPositiveDeviation, with the same second
        /// argument.
        /// </summary>
        private EditableStringViewModel m_MaximumPositiveDeviation;

        public EditableStringViewModel MaximumPositiveDeviation
        {
            get { return m_MaximumPositiveDeviation; }
        }

        private void DestroyMaximumPositiveDeviationProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_MaximumPositiveDeviation;

            m_MaximumPositiveDeviation = null;

            RaisePropertyChanged("MaximumPositiveDeviation");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region AverageDeviation
        /// <summary>
        /// String wrapper built from native AverageDeviation.
        /// </summary>
        private EditableStringViewModel m_AverageDeviation;

        public EditableStringViewModel AverageDeviation
        {
            get { return m_AverageDeviation; }
        }

        private void DestroyAverageDeviationProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_AverageDeviation;

            m_AverageDeviation = null;

            RaisePropertyChanged("AverageDeviation");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region RedRange
        /// <summary>
        /// First of the nine range strings, matching the red display flag and color.
        /// </summary>
        private EditableStringViewModel m_RedRange;

        public EditableStringViewModel RedRange
        {
            get { return m_RedRange; }
        }

        /// <summary>
        /// Destroyer for RedRange.
        /// </summary>
        private void DestroyRedRangeProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_RedRange;

            m_RedRange = null;

            RaisePropertyChanged("RedRange");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region OrangeRange
        /// <summary>
        /// Range string for orange.
        /// </summary>
        private EditableStringViewModel m_OrangeRange;

        public EditableStringViewModel OrangeRange
        {
            get { return m_OrangeRange; }
        }

        private void DestroyOrangeRangeProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_OrangeRange;

            m_OrangeRange = null;

            RaisePropertyChanged("OrangeRange");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region YellowRange
        /// <summary>
        /// Range string for yellow.
        /// </summary>
        private EditableStringViewModel m_YellowRange;

        public EditableStringViewModel YellowRange
        {
            get { return m_YellowRange; }
        }

        private void DestroyYellowRangeProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_YellowRange;

            m_YellowRange = null;

            RaisePropertyChanged("YellowRange");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region LightGreenRange
        /// <summary>
        /// Range string for light green.
        /// </summary>
        private EditableStringViewModel m_LightGreenRange;

        public EditableStringViewModel LightGreenRange
        {
            get { return m_LightGreenRange; }
        }

        private void DestroyLightGreenRangeProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_LightGreenRange;

            m_LightGreenRange = null;

            RaisePropertyChanged("LightGreenRange");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region GreenRange
        /// <summary>
        /// Range string for green.
        /// </summary>
        private EditableStringViewModel m_GreenRange;

        public EditableStringViewModel GreenRange
        {
            get { return m_GreenRange; }
        }

        private void DestroyGreenRangeProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_GreenRange;

            m_GreenRange = null;

            RaisePropertyChanged("GreenRange");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region LightCyanRange
        /// <summary>
        /// Range string for light cyan.
        /// </summary>
        private EditableStringViewModel m_LightCyanRange;

        public EditableStringViewModel LightCyanRange
        {
            get { return m_LightCyanRange; }
        }

        private void DestroyLightCyanRangeProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_LightCyanRange;

            m_LightCyanRange = null;

            RaisePropertyChanged("LightCyanRange");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region CyanRange
        /// <summary>
        /// Range string for cyan.
        /// </summary>
        private EditableStringViewModel m_CyanRange;

        public EditableStringViewModel CyanRange
        {
            get { return m_CyanRange; }
        }

        private void DestroyCyanRangeProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_CyanRange;

            m_CyanRange = null;

            RaisePropertyChanged("CyanRange");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region LightBlueRange
        /// <summary>
        /// Range string for light blue.
        /// </summary>
        private EditableStringViewModel m_LightBlueRange;

        public EditableStringViewModel LightBlueRange
        {
            get { return m_LightBlueRange; }
        }

        private void DestroyLightBlueRangeProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_LightBlueRange;

            m_LightBlueRange = null;

            RaisePropertyChanged("LightBlueRange");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region BlueRange
        /// <summary>
        /// Range string for blue, the last string wrapper.
        /// </summary>
        private EditableStringViewModel m_BlueRange;

        public EditableStringViewModel BlueRange
        {
            get { return m_BlueRange; }
        }

        private void DestroyBlueRangeProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_BlueRange;

            m_BlueRange = null;

            RaisePropertyChanged("BlueRange");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region PointString
        /// <summary>
        /// Typed as the nested EditablePointStringModeViewModel, whose Dispose runs the nested
        /// flag-and-forward pattern declared above.
        /// </summary>
        private EditablePointStringModeViewModel m_PointString;

        public EditablePointStringModeViewModel PointString
        {
            get { return m_PointString; }
        }

        /// <summary>
        /// Disposing release here goes through EditablePointStringModeViewModel.Dispose, which
        /// always reaches PointStringModeEditor's disposal.
        /// </summary>
        private void DestroyPointStringProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_PointString;

            m_PointString = null;

            RaisePropertyChanged("PointString");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region PointGrid
        /// <summary>
        /// Nested point grid editor over native PointGrid.
        /// </summary>
        private EditablePointGridModeViewModel m_PointGrid;

        public EditablePointGridModeViewModel PointGrid
        {
            get { return m_PointGrid; }
        }

        /// <summary>
        /// Destroyer for PointGrid, which ends in PointGridModeEditor's disposal.
        /// </summary>
        private void DestroyPointGridProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_PointGrid;

            m_PointGrid = null;

            RaisePropertyChanged("PointGrid");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region DeviationMode
        /// <summary>
        /// Nested deviation mode editor over native DeviationMode.
        /// </summary>
        private EditableDeviationModesViewModel m_DeviationMode;

        public EditableDeviationModesViewModel DeviationMode
        {
            get { return m_DeviationMode; }
        }

        /// <summary>
        /// Destroyer for DeviationMode, which ends in DeviationModesEditor's disposal.
        /// </summary>
        private void DestroyDeviationModeProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_DeviationMode;

            m_DeviationMode = null;

            RaisePropertyChanged("DeviationMode");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ReferencePoints
        /// <summary>
        /// Collection of reference points. It is created with no link to nativeModel in the
        /// constructor.
        /// </summary>
        private EntityReferenceViewModelCollection m_ReferencePoints;

        public EntityReferenceViewModelCollection ReferencePoints
        {
            get { return m_ReferencePoints; }
        }


        /// <summary>
        /// Collections are disposed through the same destroyer steps as the wrappers: null the
        /// field, notify, then dispose.
        /// </summary>
        private void DestroyReferencePointsProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ReferencePoints;

            m_ReferencePoints = null;

            RaisePropertyChanged("ReferencePoints");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ReferenceCurves
        /// <summary>
        /// Collection of reference curves.
        /// </summary>
        private EntityReferenceViewModelCollection m_ReferenceCurves;

        public EntityReferenceViewModelCollection ReferenceCurves
        {
            get { return m_ReferenceCurves; }
        }


        private void DestroyReferenceCurvesProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ReferenceCurves;

            m_ReferenceCurves = null;

            RaisePropertyChanged("ReferenceCurves");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region TargetCurves
        /// <summary>
        /// Collection of target curves. It is created after ReferenceCurves and before
        /// ReferenceSurfaces, which is also the order its destroyer was registered.
        /// </summary>
        private EntityReferenceViewModelCollection m_TargetCurves;

        public EntityReferenceViewModelCollection TargetCurves
        {
            get { return m_TargetCurves; }
        }


        private void DestroyTargetCurvesProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_TargetCurves;

            m_TargetCurves = null;

            RaisePropertyChanged("TargetCurves");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region ReferenceSurfaces
        /// <summary>
        /// Collection of reference surfaces.
        /// </summary>
        private EntityReferenceViewModelCollection m_ReferenceSurfaces;

        public EntityReferenceViewModelCollection ReferenceSurfaces
        {
            get { return m_ReferenceSurfaces; }
        }


        private void DestroyReferenceSurfacesProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_ReferenceSurfaces;

            m_ReferenceSurfaces = null;

            RaisePropertyChanged("ReferenceSurfaces");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region TargetSurfaces
        /// <summary>
        /// Collection of target surfaces, the last collection.
        /// </summary>
        private EntityReferenceViewModelCollection m_TargetSurfaces;

        public EntityReferenceViewModelCollection TargetSurfaces
        {
            get { return m_TargetSurfaces; }
        }


        private void DestroyTargetSurfacesProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_TargetSurfaces;

            m_TargetSurfaces = null;

            RaisePropertyChanged("TargetSurfaces");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region RedColor
        /// <summary>
        /// First of the nine color wrappers, over the address of native RedColor.
        /// </summary>
        private EditableColorViewModel m_RedColor;

        public EditableColorViewModel RedColor
        {
            get { return m_RedColor; }
        }

        /// <summary>
        /// Destroyer for RedColor.
        /// </summary>
        private void DestroyRedColorProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_RedColor;

            m_RedColor = null;

            RaisePropertyChanged("RedColor");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region OrangeColor
        /// <summary>
        /// Color wrapper over native OrangeColor.
        /// </summary>
        private EditableColorViewModel m_OrangeColor;

        public EditableColorViewModel OrangeColor
        {
            get { return m_OrangeColor; }
        }

        private void DestroyOrangeColorProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_OrangeColor;

            m_OrangeColor = null;

            RaisePropertyChanged("OrangeColor");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region YellowColor
        /// <summary>
        /// Color wrapper over native YellowColor.
        /// </summary>
        private EditableColorViewModel m_YellowColor;

        public EditableColorViewModel YellowColor
        {
            get { return m_YellowColor; }
        }

        private void DestroyYellowColorProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_YellowColor;

            m_YellowColor = null;

            RaisePropertyChanged("YellowColor");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region LightGreenColor
        /// <summary>
        /// Color wrapper over native LightGreenColor.
        /// </summary>
        private EditableColorViewModel m_LightGreenColor;

        public EditableColorViewModel LightGreenColor
        {
            get { return m_LightGreenColor; }
        }

        private void DestroyLightGreenColorProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_LightGreenColor;

            m_LightGreenColor = null;

            RaisePropertyChanged("LightGreenColor");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region GreenColor
        /// <summary>
        /// Color wrapper over native GreenColor.
        /// </summary>
        private EditableColorViewModel m_GreenColor;

        public EditableColorViewModel GreenColor
        {
            get { return m_GreenColor; }
        }

        private void DestroyGreenColorProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_GreenColor;

            m_GreenColor = null;

            RaisePropertyChanged("GreenColor");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region LightCyanColor
        /// <summary>
        /// Color wrapper over native LightCyanColor.
        /// </summary>
        private EditableColorViewModel m_LightCyanColor;

        public EditableColorViewModel LightCyanColor
        {
            get { return m_LightCyanColor; }
        }

        private void DestroyLightCyanColorProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_LightCyanColor;

            m_LightCyanColor = null;

            RaisePropertyChanged("LightCyanColor");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region CyanColor
        /// <summary>
        /// Color wrapper over native CyanColor.
        /// </summary>
        private EditableColorViewModel m_CyanColor;

        public EditableColorViewModel CyanColor
        {
            get { return m_CyanColor; }
        }

        private void DestroyCyanColorProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_CyanColor;

            m_CyanColor = null;

            RaisePropertyChanged("CyanColor");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region LightBlueColor
        /// <summary>
        /// Color wrapper over native LightBlueColor.
        /// </summary>
        private EditableColorViewModel m_LightBlueColor;

        public EditableColorViewModel LightBlueColor
        {
            get { return m_LightBlueColor; }
        }

        private void DestroyLightBlueColorProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_LightBlueColor;

            m_LightBlueColor = null;

            RaisePropertyChanged("LightBlueColor");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region BlueColor
        /// <summary>
        /// Color wrapper over native BlueColor, the last member created by the constructor.
        /// </summary>
        private EditableColorViewModel m_BlueColor;

        public EditableColorViewModel BlueColor
        {
            get { return m_BlueColor; }
        }

        /// <summary>
        /// Destroyer for BlueColor, the last destroyer in the file.
        /// </summary>
        private void DestroyBlueColorProperty()
        {
            m_InPropertyDestroyer = true;

            var release = m_BlueColor;

            m_BlueColor = null;

            RaisePropertyChanged("BlueColor");

            if (release != null) release.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        /// <summary>
        /// Values are numbered implicitly in declaration order: SurfaceToSurface 0, CurveToSurface
        /// 1, PointToSurface 2, CurveToCurve 3, PointToCurve 4. Inserting or reordering a member
        /// shifts the numbers of every member after it. Nothing in this class reads this enum.
        /// </summary>
        public enum DeviationModes
        {
            SurfaceToSurface,
            CurveToSurface,
            PointToSurface,
            CurveToCurve,
            PointToCurve
        };

        /// <summary>
        /// ChordHeight is 0 and UVGrid is 1 by implicit numbering.
        /// </summary>
        public enum PointGridMode
        {
            ChordHeight,
            UVGrid
        };

        /// <summary>
        /// ChordHeight is 0 and EquallySpaced is 1. This ChordHeight and PointGridMode.ChordHeight
        /// share the number 0 but belong to different types, so comparing them needs an explicit
        /// cast.
        /// </summary>
        public enum PointStringMode
        {
            ChordHeight,
            EquallySpaced
        };
    }
}
