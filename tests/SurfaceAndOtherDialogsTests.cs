/*
 * Covers the surface normal and deviation analysis dialogs and several others. Besides the
 * Name.Value and AssignValue arguments, some dialogs here take EnumX=Name arguments. The tests
 * expect these to store the chosen member in the manager as an integer and to print a line such as
 * DisplayAs -> Wireframe, which drops the Enum prefix.
 */
using DrabeVex.ViewModels;
using Xunit;
using static DrabeVex.Tests.DialogRun;

namespace DrabeVex.Tests
{
	public class SurfaceAndOtherDialogsTests
	{
		[Fact]
		public void SurfaceNormalOrientSetsShowNormalsAndHandsOnReselectAllAndOK()
		{
			Run("SurfaceNormalOrient", session =>
			{
				Assert.Equal(true, session.ManagerField("ShowNormals"));
				// Two commands run before this check, and each is expected to have been handed on
				// exactly once.
				Assert.Equal(1, session.ManagerField("ReselectAllCount"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}, "ShowNormals.Value=True", "ReselectAll", "OK");
		}

		[Fact]
		public void SurfaceNormalSetSetsShowNormalsAndHandsOnApply()
		{
			Run("SurfaceNormalSet", session =>
			{
				Assert.Equal(true, session.ManagerField("ShowNormals"));
				Assert.Equal(1, session.ManagerField("ApplyCount"));
			}, "ShowNormals.Value=True", "Apply");
		}

		[Fact]
		public void SurfaceToSurfaceDeviationAnalysisAssignsThePointGridModeAndHandsOnFlipColors()
		{
			string output = Run("SurfaceToSurfaceDeviationAnalysis", session =>
			{
				// The argument 0.5 is expected to reach the manager as the double 0.5, while the
				// UVGrid choice is checked only through the printed line.
				Assert.Equal(0.5, session.ManagerField("ChordHeightTolerance"));
				Assert.Equal(1, session.ManagerField("FlipColorsCount"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}, "PointGrid.AssignValue=UVGrid", "ChordHeightTolerance.Value=0.5", "FlipColors", "OK");
			Assert.Contains("PointGrid.Value = UVGrid", output);
		}

		[Fact]
		public void SurfaceToSurfaceDeviationAnalysisModeEditorsTakeASecondDispose()
		{
			Run("SurfaceToSurfaceDeviationAnalysis", session =>
			{
				// Both mode editors are disposed twice; the test only requires that no call
				// throws.
				var dialog = (SurfaceToSurfaceDeviationAnalysisManagerViewModel)session.ViewModel;
				dialog.PointString.Dispose();
				dialog.PointString.Dispose();
				dialog.DeviationMode.Dispose();
				dialog.DeviationMode.Dispose();
			});
		}

		[Fact]
		public void AnalyzeToolpathSetsDisplayAsAndHandsOnOK()
		{
			string output = Run("AnalyzeToolpath", session =>
			{
				// EnumDisplayAs=Wireframe is expected to store 1 in the manager's DisplayAs field.
				Assert.Equal(1, session.ManagerField("DisplayAs"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}, "EnumDisplayAs=Wireframe", "OK");
			Assert.Contains("DisplayAs -> Wireframe", output);
		}

		[Fact]
		public void AutoCursorAlongRelativePositionSetsLengthAndHandsOnReselectPosition()
		{
			Run("AutoCursorAlongRelativePosition", session =>
			{
				// The text 2.5 is expected to arrive as the double 2.5.
				Assert.Equal(2.5, session.ManagerField("Length"));
				Assert.Equal(1, session.ManagerField("ReselectPositionCount"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}, "Length.Value=2.5", "ReselectPosition", "OK");
		}

		[Fact]
		public void FileMergePatternSetsDefineMergeLevelsByAndHandsOnMirror()
		{
			Run("FileMergePattern", session =>
			{
				// Choosing OffsetBy as the merge level method is expected to store 2, and the
				// separate OffsetBy.Value=3 argument sets the offset itself to 3.
				Assert.Equal(2, session.ManagerField("DefineMergeLevelsBy"));
				Assert.Equal(3, session.ManagerField("OffsetBy"));
				Assert.Equal(1, session.ManagerField("MirrorCount"));
			}, "EnumDefineMergeLevelsBy=OffsetBy", "OffsetBy.Value=3", "Mirror");
		}

		[Fact]
		public void PasteModifySetsSetToMainLevelAndHandsOnOK()
		{
			Run("PasteModify", session =>
			{
				// The argument text True is expected to reach the manager as the boolean true.
				Assert.Equal(true, session.ManagerField("SetToMainLevel"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}, "SetToMainLevel.Value=True", "OK");
		}
	}
}
