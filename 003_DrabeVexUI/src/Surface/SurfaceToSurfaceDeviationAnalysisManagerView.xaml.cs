/*
 * Binds context-menu items of up to five list boxes (reference points, curves and surfaces; target
 * curves and surfaces) to commands on the view model. After InitializeComponent builds the XAML
 * tree, the Loaded handler calls OnLoaded. OnLoaded finds each list box by Uid and gives two of
 * its menu items a Binding on MenuItem.Command. The binding path is a property name, resolved
 * against the items' DataContext, so the view model must expose properties with exactly these
 * names.
 */
using ActiproSoftware.Windows.Media;
using CNCSoftware.Controls;
using DrabeVex.UI.Api;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;


namespace DrabeVex.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceToSurfaceDeviationAnalysisManagerView.xaml
    /// 
    /// Supports registering commands from the view model.
    /// This is done in the OnLoaded event.
    /// </summary>
    public partial class SurfaceToSurfaceDeviationAnalysisManagerView : UserControl
    {
        public SurfaceToSurfaceDeviationAnalysisManagerView()
        {
            InitializeComponent();
            // The search waits for Loaded so the element tree is in place; Loaded can fire again
            // when the control is re-added, and SetBinding then simply replaces the same bindings.
            Loaded += (_, __) =>
            {
                OnLoaded();
            };
        }

        /// <summary>
        /// First throws InvalidOperationException when no item carries the given Uid, so every Uid
        /// passed here must exist in the XAML. The Binding has only a path and no source; for
        /// example, "AddReferencePointsCommand" makes Command read that property from the item's
        /// DataContext.
        /// </summary>
        private static void RegisterMenuItemCommandWithCommand(IEnumerable<MenuItem> referencePointsListBoxContextMenuItems, string reselectUid, string reselectCommandString)
        {
            MenuItem reselectAllReferencePointsMenuItem = referencePointsListBoxContextMenuItems.First(x => (x.Uid == reselectUid));
            Binding reselectAllReferencePointsBinding = new Binding(reselectCommandString);
            reselectAllReferencePointsMenuItem.SetBinding(MenuItem.CommandProperty, reselectAllReferencePointsBinding);
        }

        private void OnLoaded()
        {
            // Find reference point listbox
            ListBox referencePointsListBox = this.GetDescendant<ListBox>(listBox => listBox.Uid == "ReferencePointsListBox");
            // A list box that is not found skips only its own two bindings; the other list boxes
            // are still processed.
            if (referencePointsListBox != null)
            {
                // The list box must have a ContextMenu, and every item must be a MenuItem, because
                // the cast runs lazily and throws on the first other item that First reaches.
                IEnumerable<MenuItem> referencePointsListBoxContextMenuItems = referencePointsListBox.ContextMenu.Items.Cast<MenuItem>();

                // The lazy sequence is enumerated again by each call, so both lookups see the
                // menu's current items.
                RegisterMenuItemCommandWithCommand(referencePointsListBoxContextMenuItems, "ReferencePointsListBoxReselectAllMenuItem", "ReselectAllReferencePointsCommand");
                RegisterMenuItemCommandWithCommand(referencePointsListBoxContextMenuItems, "ReferencePointsListBoxAddPointMenuItem", "AddReferencePointsCommand");
            }

            // Find reference curves listbox
            ListBox referenceCurvesListBox = this.GetDescendant<ListBox>(listBox => listBox.Uid == "ReferenceCurvesListBox");
            if (referenceCurvesListBox != null)
            {
                IEnumerable<MenuItem> referenceCurvesListBoxContextMenuItems = referenceCurvesListBox.ContextMenu.Items.Cast<MenuItem>();

                // Each list box follows the same pattern: a reselect-all item and an add item,
                // each bound to its own command.
                RegisterMenuItemCommandWithCommand(referenceCurvesListBoxContextMenuItems, "ReferenceCurvesListBoxReselectAllMenuItem", "ReselectAllReferenceCurvesCommand");
                RegisterMenuItemCommandWithCommand(referenceCurvesListBoxContextMenuItems, "ReferenceCurvesListBoxAddCurveMenuItem", "AddReferenceCurvesCommand");
            }

            // Find reference surfaces listbox
            ListBox referenceSurfacesListBox = this.GetDescendant<ListBox>(listBox => listBox.Uid == "ReferenceSurfacesListBox");
            if (referenceSurfacesListBox != null)
            {
                IEnumerable<MenuItem> referenceSurfacesListBoxContextMenuItems = referenceSurfacesListBox.ContextMenu.Items.Cast<MenuItem>();

                RegisterMenuItemCommandWithCommand(referenceSurfacesListBoxContextMenuItems, "ReferenceSurfacesListBoxReselectAllMenuItem", "ReselectAllReferenceSurfacesCommand");
                RegisterMenuItemCommandWithCommand(referenceSurfacesListBoxContextMenuItems, "ReferenceSurfacesListBoxAddSurfaceMenuItem", "AddReferenceSurfacesCommand");
            }

            // Find target curves listbox
            ListBox targetCurvesListBox = this.GetDescendant<ListBox>(listBox => listBox.Uid == "TargetCurvesListBox");
            if (targetCurvesListBox != null)
            {
                IEnumerable<MenuItem> targetCurvesListBoxContextMenuItems = targetCurvesListBox.ContextMenu.Items.Cast<MenuItem>();

                // Target list boxes use the Target prefix for both the item Uids and the command
                // names, which keeps them apart from the reference commands.
                RegisterMenuItemCommandWithCommand(targetCurvesListBoxContextMenuItems, "TargetCurvesListBoxReselectAllMenuItem", "ReselectAllTargetCurvesCommand");
                RegisterMenuItemCommandWithCommand(targetCurvesListBoxContextMenuItems, "TargetCurvesListBoxAddCurveMenuItem", "AddTargetCurvesCommand");
            }

            // Find target surfaces listbox
            ListBox targetSurfacesListBox = this.GetDescendant<ListBox>(listBox => listBox.Uid == "TargetSurfacesListBox");
            if (targetSurfacesListBox != null)
            {
                IEnumerable<MenuItem> targetSurfacesListBoxContextMenuItems = targetSurfacesListBox.ContextMenu.Items.Cast<MenuItem>();

                RegisterMenuItemCommandWithCommand(targetSurfacesListBoxContextMenuItems, "TargetSurfacesListBoxReselectAllMenuItem", "ReselectAllTargetSurfacesCommand");
                // This is the last binding; any other items in these menus are left untouched.
                RegisterMenuItemCommandWithCommand(targetSurfacesListBoxContextMenuItems, "TargetSurfacesListBoxAddSurfaceMenuItem", "AddTargetSurfacesCommand");
            }
        }
    }
}
