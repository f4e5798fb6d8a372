/*
 * Checks more mesh dialogs. Editable enum choices are read back from the view model by reflection
 * rather than from the manager. Each test also checks the number of properties the dialog reports
 * releasing when Run disposes it. The last test expects an unknown enum name to throw
 * ArgumentException and to leave the earlier choice in place.
 */
using System;
using RunDialog;
using Xunit;
using static DrabeVex.Tests.DialogRun;

namespace DrabeVex.Tests
{
	public class MeshDialogs2Tests
	{
		/// <summary>The value an editable enum child holds, as its name.</summary>
		private static string Child(DialogSession session, string name)
		{
			// If the view model has no property of that name, GetProperty gives null and the
			// GetValue call on it throws NullReferenceException.
			object child = session.ViewModel.GetType().GetProperty(name).GetValue(session.ViewModel);
			// The child's Value is turned into text with ToString, so an enum member compares by
			// its name, for example Copy.
			return child.GetType().GetProperty("Value").GetValue(child).ToString();
		}

		[Fact]
		public void MeshRefineAssignsTheEntityMethodAndHandsOnPreview()
		{
			string output = Run("MeshRefine", session =>
			{
				Assert.Equal("Copy", Child(session, "EntityMethodAs"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
			}, "EntityMethodAs.AssignValue=Copy", "Preview");
			// The expected count, 23 for this dialog, is fixed in the test and must be changed
			// whenever the dialog releases a different number of properties.
			Assert.Contains("disposed (23 properties released)", output);
		}

		[Fact]
		public void MeshSmoothAreaAssignsTheSmoothingMethodAndHandsOnOK()
		{
			string output = Run("MeshSmoothArea", session =>
			{
				Assert.Equal("MinimizeArea", Child(session, "SmoothingMethodAs"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}, "SmoothingMethodAs.AssignValue=MinimizeArea", "OK");
			Assert.Contains("disposed (20 properties released)", output);
		}

		[Fact]
		public void MeshSmoothHoleEdgesAssignsTheResultMethodAndHandsOnPreview()
		{
			string output = Run("MeshSmoothHoleEdges", session =>
			{
				Assert.Equal("Modify", Child(session, "ResultUsing"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
			}, "ResultUsing.AssignValue=Modify", "Preview");
			Assert.Contains("disposed (23 properties released)", output);
		}

		[Fact]
		public void MeshTrimToChainsSetsSplitMeshAndHandsOnOK()
		{
			string output = Run("MeshTrimToChains", session =>
			{
				Assert.Equal(true, session.ManagerField("SplitMesh"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}, "SplitMesh.Value=true", "OK");
			Assert.Contains("disposed (18 properties released)", output);
		}

		[Fact]
		public void MeshTrimToPlaneAssignsTheSelectMethodAndHandsOnNamedPlane()
		{
			string output = Run("MeshTrimToPlane", session =>
			{
				Assert.Equal("NamedPlane", Child(session, "SelectMethodAs"));
				// The bare NamedPlane argument is a command, counted apart from the NamedPlane
				// enum member assigned just before it.
				Assert.Equal(1, session.ManagerField("NamedPlaneCount"));
			}, "SelectMethodAs.AssignValue=NamedPlane", "NamedPlane");
			Assert.Contains("disposed (22 properties released)", output);
		}

		[Fact]
		public void MeshTrimToSurfaceSetsCreateCapAndHandsOnTrimTool()
		{
			string output = Run("MeshTrimToSurface", session =>
			{
				Assert.Equal(true, session.ManagerField("CreateCap"));
				Assert.Equal(1, session.ManagerField("TrimToolCount"));
			}, "CreateCap.Value=true", "TrimTool");
			Assert.Contains("disposed (18 properties released)", output);
		}

		[Fact]
		public void RefusedEnumNameThrowsAndLeavesTheValueAlone()
		{
			Run("MeshTrimToPlane", session =>
			{
				// Circle is not a member the editor accepts, so Apply throws, and SelectMethodAs
				// keeps DynamicPlane, the value the argument passed to Run gave it.
				Assert.Throws<ArgumentException>(() => session.Apply("SelectMethodAs.AssignValue=Circle"));
				Assert.Equal("DynamicPlane", Child(session, "SelectMethodAs"));
			}, "SelectMethodAs.AssignValue=DynamicPlane");
		}
	}
}
