/*
 * Drives the mesh dialogs through DialogRun.Run. Each test opens one dialog by name and applies
 * its text arguments in order. While the session is still open, it checks the fields of the
 * manager the dialog writes to; after Run returns, it checks the printed output, which then
 * includes the disposal line. Name.Value=x sets a property, Name.AssignValue=x picks an editable
 * enum member by name, and a bare name runs a command, which the tests read back through the
 * manager's matching Count field.
 */
using System;
using DrabeVex.ViewModels;
using Xunit;
using static DrabeVex.Tests.DialogRun;

namespace DrabeVex.Tests
{
	public class MeshDialogs1Tests
	{
		[Fact]
		public void MeshCheckSetsItsOptionsAndHandsOnOK()
		{
			// The assertions sit in the callback because the session is disposed as soon as Run
			// has applied the arguments and called it.
			string output = Run("MeshCheck", session =>
			{
				Assert.Equal(true, session.ManagerField("DeleteProblemFacets"));
				Assert.Equal(4, session.ManagerField("ResultColor"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}, "DeleteProblemFacets.Value=true", "ResultColor.Value=4", "OK");
			// The release count is printed on disposal, so it can only be checked on the output
			// after Run has returned.
			Assert.Contains("disposed (12 properties released)", output);
		}

		[Fact]
		public void MeshDecimationAssignsItsSelectionTypeAndHandsOnPreview()
		{
			string output = Run("MeshDecimation", session =>
			{
				// The text 50 given to ReductionGoal is expected to arrive as the double 50.0, so
				// the expected value is written as a double for Assert.Equal to match.
				Assert.Equal(50.0, session.ManagerField("ReductionGoal"));
				Assert.Equal("Mesh 1", session.ManagerField("SelectionTarget"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
			}, "SelectionTypeAs.AssignValue=Facets", "ReductionGoal.Value=50", "SelectionTarget.Value=Mesh 1", "Preview");
			Assert.Contains("SelectionTypeAs.Value = Facets", output);
		}

		[Fact]
		public void MeshExplodeMeshAssignsItsResultMethodAndHandsOnTheSliderDrag()
		{
			string output = Run("MeshExplodeMesh", session =>
			{
				Assert.Equal(0.25, session.ManagerField("Flatness"));
				Assert.Equal(1, session.ManagerField("FlatnessSliderDragCompletedCount"));
			}, "ResultUsing.AssignValue=Modify", "Flatness.Value=0.25", "FlatnessSliderDragCompleted");
			Assert.Contains("ResultUsing.Value = Modify", output);
		}

		[Fact]
		public void MeshFillHolesAssignsItsSmoothingAndHandsOnRemoveHoles()
		{
			string output = Run("MeshFillHoles", session =>
			{
				Assert.Equal(1.5, session.ManagerField("Height"));
				Assert.Equal(1, session.ManagerField("RemoveHolesCount"));
			}, "SmoothingMethodAs.AssignValue=MinimizeArea", "Height.Value=1.5", "RemoveHoles");
			Assert.Contains("SmoothingMethodAs.Value = MinimizeArea", output);
		}

		[Fact]
		public void MeshModifyFacetColorAssignsItsOperationAndHandsOnApply()
		{
			string output = Run("MeshModifyFacetColor", session =>
			{
				Assert.Equal(12, session.ManagerField("FaceColor"));
				Assert.Equal(1, session.ManagerField("ApplyCount"));
			}, "OperationTypeAs.AssignValue=RemoveColor", "FaceColor.Value=12", "Apply");
			Assert.Contains("OperationTypeAs.Value = RemoveColor", output);
		}

		[Fact]
		public void MeshModifyFacetsHoldsItsFacetSelectionAndHandsOnPreview()
		{
			Run("MeshModifyFacets", session =>
			{
				// BrushRadius and Mask are applied through the view model's modal content stack at
				// index 0, while the assertions read the facet selection from the manager, so the
				// test expects both routes to reach the same object.
				var facetSelection = (IFacetSelection)session.ManagerField("FacetSelection");
				Assert.Equal(2.5, facetSelection.BrushRadius);
				// After the single Mask argument, MaskCount is expected to be 1.
				Assert.Equal(1, facetSelection.MaskCount);
				Assert.Equal(3, session.ManagerField("Level"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
			}, "OperationTypeAs.AssignValue=RemoveCreate", "Level.Value=3", "Preview",
				"ModalContentStack.0.Content.BrushRadius.Value=2.5", "ModalContentStack.0.Content.Mask");
		}

		[Fact]
		public void AnEditorTakesASecondDispose()
		{
			// Each editor's Dispose is called twice with no assertion; the test passes as long as
			// the second call does not throw.
			Run("MeshDecimation", session =>
			{
				var dialog = (MeshDecimationManagerViewModel)session.ViewModel;
				dialog.SelectionTypeAs.Dispose();
				dialog.SelectionTypeAs.Dispose();
			});
			Run("MeshModifyFacets", session =>
			{
				// The first entry of the modal content stack is cast to the facet selection
				// content to reach its brush type editor.
				var facetSelection = (FacetSelectionModalContentViewModel)((MeshModifyFacetsManagerViewModel)session.ViewModel).ModalContentStack[0];
				facetSelection.TypedContent.BrushTypeAs.Dispose();
				facetSelection.TypedContent.BrushTypeAs.Dispose();
			});
		}
	}
}
