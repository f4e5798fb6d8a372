/*
 * Holds the editable settings of a facet-selection brush (type, boundary method, two boundary
 * flags, radius and colour references) plus six commands, each exposed as a property that raises
 * change notices. Each child-model and command setter follows one sequence: a non-null value
 * registers a lambda that can later push a value back through the same setter, the field is
 * swapped, PropertyChanged is raised, and only then is the replaced object disposed. Calling any
 * registered lambda with null therefore clears its property and disposes what it held.
 * ToggleColorMasks reads and flips the check state of all colour references as one tri-state
 * value.
 */
namespace DrabeVex.Interop;

using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using MCCoreBase.Interop;
using Color = MCCoreBase.Interop.Color;
using System.Windows.Input;

public class FacetSelectionViewModel : EditableFacetSelectionBaseViewModel
{
    /// <summary>
    /// Marks that explicit disposal has run for this instance.
    /// </summary>
    private bool m_IsDisposed;

    public FacetSelectionViewModel()
    {
    }
	public enum BrushType {
		Brush,
		Single
	}

	/// <summary>
	/// EditableBrushBase stores its value as this enum and EditableBrushBoundaryBase parses strings
	/// into it by name or number, so renaming or reordering members changes which inputs are
	/// accepted.
	/// </summary>
	public enum BrushBoundaryMethod {
		Inside,
		Intersect
	}

	public EditableBrushTypeViewModel BrushTypeAs {
		get { return this.m_BrushTypeAs; }
		// A null assignment, such as the one the registered lambda makes, does not register again.
		// A second null call does nothing because the reference check below finds no change.
		private set {
			if (value != null) {
				RegisterPropertyDestroyer3(v => this.BrushTypeAs = v);
			}
			var old = this.m_BrushTypeAs;
			// Reassigning the same instance is skipped, so an object still in use is never
			// disposed here.
			if (!ReferenceEquals(old, value)) {
                EditableBrushTypeViewModel prevValue = old;
                this.m_BrushTypeAs = value;
                // The notice is raised before the old value is disposed, so handlers run while the
                // previous object is still usable.
                RaisePropertyChanged("BrushTypeAs");
                if (prevValue != null) {
                    prevValue.Dispose();
                }
            }
		}
	}
    private EditableBrushTypeViewModel m_BrushTypeAs;


    public EditableBrushBoundaryMethodViewModel BrushBoundaryMethodAs {
		get { return this.m_BrushBoundaryMethodAs; }
		// This uses the same register, swap, notify, then dispose sequence as BrushTypeAs.
		private set {
			if (value != null) {
				RegisterPropertyDestroyer4(v => this.BrushBoundaryMethodAs = v);
			}
			var old = this.m_BrushBoundaryMethodAs;
			if (!ReferenceEquals(old, value)) {
				EditableBrushBoundaryMethodViewModel prevValue = old;
                this.m_BrushBoundaryMethodAs = value;
                RaisePropertyChanged("BrushBoundaryMethodAs");
                if (prevValue != null) {
                    prevValue.Dispose();
                }
            }
		}
	}
    private EditableBrushBoundaryMethodViewModel m_BrushBoundaryMethodAs;


    /// <summary>
    /// This shares the untyped registration method with WrapBrushBoundaryAroundMesh, since both
    /// hold an EditableBoolViewModel.
    /// </summary>
    public EditableBoolViewModel DisplayBrushBoundary {
		get { return this.m_DisplayBrushBoundary; }
		private set {
			if (value != null) {
				RegisterPropertyDestroyer(v => this.DisplayBrushBoundary = v);
			}
			var old = this.m_DisplayBrushBoundary;
			if (!ReferenceEquals(old, value)) {
				EditableBoolViewModel prevValue = old;
                this.m_DisplayBrushBoundary = value;
                RaisePropertyChanged("DisplayBrushBoundary");
                if (prevValue != null) {
                    prevValue.Dispose();
                }
            }
		}
	}
    private EditableBoolViewModel m_DisplayBrushBoundary;


    public EditableBoolViewModel WrapBrushBoundaryAroundMesh {
		get { return this.m_WrapBrushBoundaryAroundMesh; }
		private set {
			if (value != null) {
				RegisterPropertyDestroyer(v => this.WrapBrushBoundaryAroundMesh = v);
			}
			var old = this.m_WrapBrushBoundaryAroundMesh;
			if (!ReferenceEquals(old, value)) {
				EditableBoolViewModel prevValue = old;
                this.m_WrapBrushBoundaryAroundMesh = value;
                RaisePropertyChanged("WrapBrushBoundaryAroundMesh");
                if (prevValue != null) {
                    prevValue.Dispose();
                }
            }
		}
	}
    private EditableBoolViewModel m_WrapBrushBoundaryAroundMesh;


    /// <summary>
    /// Replacing the radius model disposes the previous EditableDoubleViewModel, so callers must
    /// not keep using a radius object they read before the swap.
    /// </summary>
    public EditableDoubleViewModel BrushRadius {
		get { return this.m_BrushRadius; }
		private set {
			if (value != null) {
				RegisterPropertyDestroyer2(v => this.BrushRadius = v);
			}
			var old = this.m_BrushRadius;
			if (!ReferenceEquals(old, value)) {
				EditableDoubleViewModel prevValue = old;
                this.m_BrushRadius = value;
                RaisePropertyChanged("BrushRadius");
                if (prevValue != null) {
                    prevValue.Dispose();
                }
            }
		}
	}
    private EditableDoubleViewModel m_BrushRadius;


    /// <summary>
    /// ToggleColorMasks enumerates this collection directly. It must be assigned before that
    /// property is read, because a null collection makes its foreach throw NullReferenceException.
    /// </summary>
    public Color.ColorReferenceViewModelCollection ColorReferences {
		get { return this.m_ColorReferences; }
		private set {
			if (value != null) {
				RegisterPropertyDestroyer5(v => this.ColorReferences = v);
			}
			var old = this.m_ColorReferences;
			if (!ReferenceEquals(old, value)) {
				Color.ColorReferenceViewModelCollection prevValue = old;
                this.m_ColorReferences = value;
                RaisePropertyChanged("ColorReferences");
                if (prevValue != null) {
                    prevValue.Dispose();
                }
            }
		}
	}
    private Color.ColorReferenceViewModelCollection m_ColorReferences;

    /// <summary>
    /// None checked gives false, all checked gives true, and a mix gives null. For example,
    /// checked, unchecked, checked leaves anyChecked true and allChecked false, so the result is
    /// null. An empty collection leaves anyChecked false and returns false.
    /// </summary>
    public bool? ToggleColorMasks {
        get {
			// The cache is reset to null first so the mixed case returns null rather than an
			// earlier result.
			this.m_ToggleColorMasks = null;
			bool anyChecked = false;
            bool allChecked = true;
            foreach (var colorRef in this.m_ColorReferences) {
                anyChecked |= colorRef.IsChecked;
                allChecked &= colorRef.IsChecked;
            }
            if (anyChecked == false) {
                this.m_ToggleColorMasks = false;
            } else if (allChecked == true) {
                this.m_ToggleColorMasks = true;
            }

            return this.m_ToggleColorMasks;
        }
        // The setter ignores the assigned value and works from the current getter result. Both
        // null (mixed) and false give selected = false, so every reference becomes checked, while
        // true unchecks them all. For example, a mixed set turns all checked.
        set {
            bool selected = this.ToggleColorMasks.GetValueOrDefault(false);
            foreach (var colorRef in this.m_ColorReferences) {
                colorRef.IsChecked = !selected;
            }
        }
    }

    /// <summary>
    /// Holds the latest tri-state result computed by the getter.
    /// </summary>
    private bool? m_ToggleColorMasks;


	[DisplayName("ResetSelection")]
    public ICommand ResetSelectionCommand
	{
		get { return this.m_ResetSelectionCommand; }
		// The registered lambda casts its argument back to ICommand, so calling it with null
		// clears the command and releases the old one through this setter.
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => this.ResetSelectionCommand = (ICommand)command);
			}
			var old = this.m_ResetSelectionCommand;
			if (!ReferenceEquals(old, value))
			{
				var oldValue = old;
				this.m_ResetSelectionCommand = value;
				RaisePropertyChanged("ResetSelectionCommand");
				// Commands need not be disposable; only a replaced command that implements
				// IDisposable is disposed.
				if (oldValue is IDisposable)
				{
					((IDisposable)oldValue).Dispose();
				}
			}
		}
	}
	private ICommand m_ResetSelectionCommand;


	[DisplayName("Mask")]
	public ICommand MaskCommand
	{
		get { return this.m_MaskCommand; }
		// This uses the same register, swap, notify and conditional dispose sequence as
		// ResetSelectionCommand.
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => this.MaskCommand = (ICommand)command);
			}
			var old = this.m_MaskCommand;
			if (!ReferenceEquals(old, value))
			{
				var oldValue = old;
				this.m_MaskCommand = value;
				RaisePropertyChanged("MaskCommand");
				if (oldValue is IDisposable)
				{
					((IDisposable)oldValue).Dispose();
				}
			}
		}
	}
	private ICommand m_MaskCommand;


	[DisplayName("Unmask")]
	public ICommand UnmaskCommand
	{
		get { return this.m_UnmaskCommand; }
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => this.UnmaskCommand = (ICommand)command);
			}
			var old = this.m_UnmaskCommand;
			if (!ReferenceEquals(old, value))
			{
				var oldValue = old;
				this.m_UnmaskCommand = value;
				RaisePropertyChanged("UnmaskCommand");
				if (oldValue is IDisposable)
				{
					((IDisposable)oldValue).Dispose();
				}
			}
		}
	}
	private ICommand m_UnmaskCommand;


	[DisplayName("UnselectMaskedColors")]
	public ICommand UnselectMaskedColorsCommand
	{
		get { return this.m_UnselectMaskedColorsCommand; }
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => this.UnselectMaskedColorsCommand = (ICommand)command);
			}
			var old = this.m_UnselectMaskedColorsCommand;
			if (!ReferenceEquals(old, value))
			{
				var oldValue = old;
				this.m_UnselectMaskedColorsCommand = value;
				RaisePropertyChanged("UnselectMaskedColorsCommand");
				if (oldValue is IDisposable)
				{
					((IDisposable)oldValue).Dispose();
				}
			}
		}
	}
	private ICommand m_UnselectMaskedColorsCommand;


	[DisplayName("SelectMaskedColors")]
	public ICommand SelectMaskedColorsCommand
	{
		get { return this.m_SelectMaskedColorsCommand; }
		// This follows the ResetSelectionCommand pattern; replacing the command disposes the old
		// one only if it is IDisposable.
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => this.SelectMaskedColorsCommand = (ICommand)command);
			}
			var old = this.m_SelectMaskedColorsCommand;
			if (!ReferenceEquals(old, value))
			{
				var oldValue = old;
				this.m_SelectMaskedColorsCommand = value;
				RaisePropertyChanged("SelectMaskedColorsCommand");
				if (oldValue is IDisposable)
				{
					((IDisposable)oldValue).Dispose();
				}
			}
		}
	}
	private ICommand m_SelectMaskedColorsCommand;


	[DisplayName("SampleFacetColor")]
	public ICommand SampleFacetColorCommand
	{
		get { return this.m_SampleFacetColorCommand; }
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => this.SampleFacetColorCommand = (ICommand)command);
			}
			var old = this.m_SampleFacetColorCommand;
			if (!ReferenceEquals(old, value))
			{
				var oldValue = old;
				this.m_SampleFacetColorCommand = value;
				RaisePropertyChanged("SampleFacetColorCommand");
				if (oldValue is IDisposable)
				{
					((IDisposable)oldValue).Dispose();
				}
			}
		}
	}
	private ICommand m_SampleFacetColorCommand;




	/// <summary>
	/// Explicit disposal marks the flag and then calls the base from finally, so base teardown runs
	/// even if this step throws. The finalizer path only forwards to the base.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				// This guard keeps the flag from being set twice, but base.Dispose(true) still
				// runs on every call.
				if (!this.m_IsDisposed)
				{
                    this.m_IsDisposed = true;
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


        /// <summary>
        /// This is the type of BrushTypeAs. Its disposal sets a flag once and leaves all release
        /// work to EditableBrushTypeInputViewModel.
        /// </summary>
        public class EditableBrushTypeViewModel : EditableBrushTypeInputViewModel
        {
            private bool m_IsDisposed;

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        if (!this.m_IsDisposed)
                        {
                            this.m_IsDisposed = true;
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
        };



        /// <summary>
        /// This is the type of BrushBoundaryMethodAs. Deriving from EditableBrushBoundaryBase gives
        /// it the name-parsing value handler and the same dispose chain, and it adds only a flag.
        /// </summary>
        public class EditableBrushBoundaryMethodViewModel : EditableBrushBoundaryBase
        {
            private bool m_IsDisposed;

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        if (!this.m_IsDisposed)
                        {
                            this.m_IsDisposed = true;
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
        };
}
