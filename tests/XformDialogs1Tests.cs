/*
 * Drives the Xform dialogs. Each test sets one or two enum choices with SetX=Name, then a numeric
 * or boolean property, then runs a command. It then checks the manager's fields, the printed
 * choice and the number of properties released on disposal. The last test checks that the
 * distribution method editor refuses an unknown member and keeps the one assigned before it.
 */
using System;
using DrabeVex.ViewModels;
using Xunit;
using static DrabeVex.Tests.DialogRun;

namespace DrabeVex.Tests
{
	public class XformDialogs1Tests
	{
		[Fact]
		public void Distribute()
		{
			string output = Run("XformDistribute", session =>
			{
				// SetCreateResultBy=Move is expected to store 1 and SetOrientBy=AlignGeometry 2.
				Assert.Equal(1, session.ManagerField("CreateResultBy"));
				Assert.Equal(2, session.ManagerField("OrientBy"));
				Assert.Equal(2.5, session.ManagerField("Spacing"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
			}, "SetCreateResultBy=Move", "SetOrientBy=AlignGeometry", "Spacing.Value=2.5", "Preview");
			Assert.Contains("OrientBy -> AlignGeometry", output);
			Assert.Contains("disposed (35 properties released)", output);
		}

		[Fact]
		public void Dynamic()
		{
			string output = Run("XformDynamic", session =>
			{
				Assert.Equal(true, session.ManagerField("IsCopy"));
				// CopyCount is a plain property set to 3 by its Value argument, not a command
				// counter, although its name ends in Count like those.
				Assert.Equal(3, session.ManagerField("CopyCount"));
				Assert.Equal(1, session.ManagerField("MoveToWorldOriginCount"));
			}, "IsCopy.Value=true", "CopyCount.Value=3", "MoveToWorldOrigin");
			Assert.Contains("disposed (26 properties released)", output);
		}

		[Fact]
		public void Mirror()
		{
			string output = Run("XformMirror", session =>
			{
				Assert.Equal(3, session.ManagerField("DefineAxisBy"));
				// The text 45 is expected to arrive as the double 45.0, so the expected value is
				// written as a double.
				Assert.Equal(45.0, session.ManagerField("Angle"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
			}, "SetDefineAxisBy=Angle", "Angle.Value=45", "Preview");
			Assert.Contains("DefineAxisBy -> Angle", output);
			Assert.Contains("disposed (29 properties released)", output);
		}

		[Fact]
		public void OffsetChains()
		{
			string output = Run("XformOffsetChains", session =>
			{
				// SetCreateResultBy=Slot is expected to store 3 and SetCornersToFillet=All 1.
				Assert.Equal(3, session.ManagerField("CreateResultBy"));
				Assert.Equal(1, session.ManagerField("CornersToFillet"));
				Assert.Equal(1.5, session.ManagerField("Depth"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}, "SetCreateResultBy=Slot", "SetCornersToFillet=All", "Depth.Value=1.5", "OK");
			Assert.Contains("CreateResultBy -> Slot", output);
			Assert.Contains("disposed (30 properties released)", output);
		}

		[Fact]
		public void OffsetEntity()
		{
			string output = Run("XformOffsetEntity", session =>
			{
				// SetDirection=BothSides is expected to store 2.
				Assert.Equal(2, session.ManagerField("Direction"));
				Assert.Equal(0.25, session.ManagerField("Distance"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
			}, "SetDirection=BothSides", "Distance.Value=0.25", "Preview");
			Assert.Contains("Direction -> BothSides", output);
			Assert.Contains("disposed (19 properties released)", output);
		}

		[Fact]
		public void Project()
		{
			string output = Run("XformProject", session =>
			{
				Assert.Equal(2, session.ManagerField("ProjectBy"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
			}, "SetProjectBy=Surfaces", "Preview");
			// Choosing Surfaces is expected to expand the surface projection advanced section as
			// well, which shows in this printed line.
			Assert.Contains("SurfaceProjectionAdvancedExpanderIsExpanded -> True", output);
			Assert.Contains("disposed (43 properties released)", output);
		}

		[Fact]
		public void EditableDistributionMethodRefusesAnUnknownName()
		{
			Run("XformDistribute", session =>
			{
				// Curve is not a distribution method, so Apply throws, and DistributeUsing must
				// keep Chain, the value assigned by the argument passed to Run.
				Assert.Throws<ArgumentException>(() => session.Apply("DistributeUsing.AssignValue=Curve"));
				var viewModel = (XformDistributeManagerViewModel)session.ViewModel;
				// Here the value is compared as the enum member itself rather than by its name.
				Assert.Equal(XformDistributeManagerViewModel.DistributionMethod.Chain, viewModel.DistributeUsing.Value);
			}, "DistributeUsing.AssignValue=Chain");
		}
	}
}
