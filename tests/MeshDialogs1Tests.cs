using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using DrabeVex.ViewModels;
using RunDialog;
using Xunit;

namespace DrabeVex.Tests
{
	public class MeshDialogs1Tests
	{
		[Fact]
		public void MeshCheckSetsItsOptionsAndHandsOnOK()
		{
			var output = new StringWriter();
			using (DialogSession session = DialogSession.Open("MeshCheck", output))
			{
				session.Apply("DeleteProblemFacets.Value=true");
				session.Apply("ResultColor.Value=4");
				session.Apply("OK");
				Assert.Equal(true, session.ManagerField("DeleteProblemFacets"));
				Assert.Equal(4, session.ManagerField("ResultColor"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}
			Assert.Contains("disposed (12 properties released)", output.ToString());
		}

		[Fact]
		public void MeshDecimationAssignsItsSelectionTypeAndHandsOnPreview()
		{
			var output = new StringWriter();
			using (DialogSession session = DialogSession.Open("MeshDecimation", output))
			{
				session.Apply("SelectionTypeAs.AssignValue=Facets");
				session.Apply("ReductionGoal.Value=50");
				session.Apply("SelectionTarget.Value=Mesh 1");
				session.Apply("Preview");
				Assert.Equal(50.0, session.ManagerField("ReductionGoal"));
				Assert.Equal("Mesh 1", session.ManagerField("SelectionTarget"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
			}
			Assert.Contains("SelectionTypeAs.Value = Facets", output.ToString());
		}

		[Fact]
		public void MeshExplodeMeshAssignsItsResultMethodAndHandsOnTheSliderDrag()
		{
			var output = new StringWriter();
			using (DialogSession session = DialogSession.Open("MeshExplodeMesh", output))
			{
				session.Apply("ResultUsing.AssignValue=Modify");
				session.Apply("Flatness.Value=0.25");
				session.Apply("FlatnessSliderDragCompleted");
				Assert.Equal(0.25, session.ManagerField("Flatness"));
				Assert.Equal(1, session.ManagerField("FlatnessSliderDragCompletedCount"));
			}
			Assert.Contains("ResultUsing.Value = Modify", output.ToString());
		}

		[Fact]
		public void MeshFillHolesAssignsItsSmoothingAndHandsOnRemoveHoles()
		{
			var output = new StringWriter();
			using (DialogSession session = DialogSession.Open("MeshFillHoles", output))
			{
				Assert.Equal("ManagedUI.002", session.ViewModel.GetType().Assembly.GetName().Name);
				session.Apply("SmoothingMethodAs.AssignValue=MinimizeArea");
				session.Apply("Height.Value=1.5");
				session.Apply("RemoveHoles");
				Assert.Equal(1.5, session.ManagerField("Height"));
				Assert.Equal(1, session.ManagerField("RemoveHolesCount"));
			}
			Assert.Contains("SmoothingMethodAs.Value = MinimizeArea", output.ToString());
		}

		[Fact]
		public void MeshModifyFacetColorAssignsItsOperationAndHandsOnApply()
		{
			var output = new StringWriter();
			using (DialogSession session = DialogSession.Open("MeshModifyFacetColor", output))
			{
				session.Apply("OperationTypeAs.AssignValue=RemoveColor");
				session.Apply("FaceColor.Value=12");
				session.Apply("Apply");
				Assert.Equal(12, session.ManagerField("FaceColor"));
				Assert.Equal(1, session.ManagerField("ApplyCount"));
			}
			Assert.Contains("OperationTypeAs.Value = RemoveColor", output.ToString());
		}

		[Fact]
		public void MeshModifyFacetsHoldsItsFacetSelectionAndHandsOnPreview()
		{
			using DialogSession session = DialogSession.Open("MeshModifyFacets", TextWriter.Null);
			session.Apply("OperationTypeAs.AssignValue=RemoveCreate");
			session.Apply("Level.Value=3");
			session.Apply("Preview");
			var viewModel = (MeshModifyFacetsManagerViewModel)session.ViewModel;
			var selection = (FacetSelectionViewModel)Assert.Single(viewModel.ModalContentStack).Content;
			selection.BrushRadius.Value = 2.5;
			selection.MaskCommand.Execute(null);
			var facetSelection = (IFacetSelection)session.ManagerField("FacetSelection");
			Assert.Equal(2.5, facetSelection.BrushRadius);
			Assert.Equal(1, facetSelection.MaskCount);
			Assert.Equal(3, session.ManagerField("Level"));
			Assert.Equal(1, session.ManagerField("PreviewCount"));
		}

		[Theory]
		[InlineData("MeshDecimation", "ResultUsing", "Copy", "Move")]
		[InlineData("MeshFillHoles", "EntityMethodAs", "Copy", "copy")]
		[InlineData("MeshModifyFacets", "OperationTypeAs", "Remove", "Delete")]
		public void RefusedEnumNameThrowsAndLeavesTheValue(string dialog, string child, string good, string bad)
		{
			using DialogSession session = DialogSession.Open(dialog, TextWriter.Null);
			session.Apply($"{child}.AssignValue={good}");
			Assert.Throws<ArgumentException>(() => session.Apply($"{child}.AssignValue={bad}"));
			object editable = session.ViewModel.GetType().GetProperty(child).GetValue(session.ViewModel);
			Assert.Equal(good, editable.GetType().GetProperty("Value").GetValue(editable).ToString());
		}

		[Fact]
		public void EditableEnumsTurnNativeValueRecordsIntoTheirValues()
		{
			using (DialogSession session = DialogSession.Open("MeshDecimation", TextWriter.Null))
			{
				var viewModel = (MeshDecimationManagerViewModel)session.ViewModel;
				AddThenRemove(viewModel.SelectionTypeAs, 1, MeshDecimationManagerViewModel.SelectionType.Facets);
				AddThenRemove(viewModel.ResultUsing, 1, MeshDecimationManagerViewModel.ResultMethod.Modify);
			}
			using (DialogSession session = DialogSession.Open("MeshExplodeMesh", TextWriter.Null))
			{
				AddThenRemove(((MeshExplodeMeshManagerViewModel)session.ViewModel).ResultUsing, 1, MeshExplodeMeshManagerViewModel.ResultMethod.Modify);
			}
			using (DialogSession session = DialogSession.Open("MeshModifyFacetColor", TextWriter.Null))
			{
				AddThenRemove(((MeshModifyFacetColorManagerViewModel)session.ViewModel).OperationTypeAs, 1, MeshModifyFacetColorManagerViewModel.OperationType.RemoveColor);
			}
			using (DialogSession session = DialogSession.Open("MeshModifyFacets", TextWriter.Null))
			{
				var viewModel = (MeshModifyFacetsManagerViewModel)session.ViewModel;
				AddThenRemove(viewModel.OperationTypeAs, 2, MeshModifyFacetsManagerViewModel.OperationType.RemoveCreate);
				var selection = (FacetSelectionViewModel)viewModel.ModalContentStack.Single().Content;
				AddThenRemove(selection.BrushTypeAs, 1, FacetSelectionViewModel.BrushType.Single);
				AddThenRemove(selection.BrushBoundaryMethodAs, 1, FacetSelectionViewModel.BrushBoundaryMethod.Intersect);
			}
		}

		[Theory]
		[InlineData("MeshCheck", "Level")]
		[InlineData("MeshDecimation", "SelectionTypeAs")]
		[InlineData("MeshExplodeMesh", "ResultUsing")]
		[InlineData("MeshFillHoles", "EntityReferences")]
		[InlineData("MeshModifyFacetColor", "ModalContentStack")]
		[InlineData("MeshModifyFacets", "ModalContentStack")]
		public void DisposeReleasesTheChildrenAndASecondCallIsHarmless(string dialog, string child)
		{
			using DialogSession session = DialogSession.Open(dialog, TextWriter.Null);
			var viewModel = (IDisposable)session.ViewModel;
			PropertyInfo property = viewModel.GetType().GetProperty(child);
			Assert.NotNull(property.GetValue(viewModel));
			viewModel.Dispose();
			viewModel.Dispose();
			Assert.Null(property.GetValue(viewModel));
			Assert.Null(viewModel.GetType().GetProperty("OKCommand").GetValue(viewModel));
		}

		/// <summary>Hands the editable a native value record, as its values observer would, then takes it back.</summary>
		private static unsafe void AddThenRemove(object editable, int nativeValue, object expected)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
			MethodInfo add = editable.GetType().GetMethod("AddCollectionValue", flags);
			MethodInfo remove = editable.GetType().GetMethod("RemoveCollectionValue", flags);
			var values = (IEnumerable)editable.GetType().GetProperty("StandardValues").GetValue(editable);
			void** record = stackalloc void*[2];
			record[0] = &nativeValue;
			record[1] = null;
			object spValue = Pointer.Box(record, add.GetParameters()[1].ParameterType);
			add.Invoke(editable, new[] { values, spValue });
			Assert.Equal(new[] { expected }, values.Cast<object>());
			remove.Invoke(editable, new[] { values, spValue });
			Assert.Empty(values);
		}
	}
}
