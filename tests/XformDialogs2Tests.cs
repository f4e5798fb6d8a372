/*
 * Drives each transform dialog through DialogRun.Run with a list of text commands, then checks the
 * values that reached the manager and the text output the run returns. Commands are written as
 * "SetX=Name" to pick an enum member by name, "X.Value=n" to set a numeric or boolean property,
 * and a bare word such as Preview, OK or Apply to press that button. The callback's assertions
 * expect every command to have been applied already, and the check after Run expects a disposal
 * line giving how many properties were released.
 */
using System;
using Xunit;
using static DrabeVex.Tests.DialogRun;

namespace DrabeVex.Tests
{
	public class XformDialogs2Tests
	{
		[Fact]
		public void RectangularArraySetsBothDirectionsAndHandsOnPreview()
		{
			string output = Run("XformRectangularArray", session =>
			{
				// BothSides is expected to be stored as 2 and OppositeSide as 1, so the manager
				// field holds the enum's integer value, not its name.
				Assert.Equal(2, session.ManagerField("Direction1Direction"));
				Assert.Equal(1, session.ManagerField("Direction2Direction"));
				Assert.Equal(4, session.ManagerField("Direction1Instances"));
				// One Preview command must raise PreviewCount to exactly 1, so a second press or a
				// missing press fails here.
				Assert.Equal(1, session.ManagerField("PreviewCount"));
			}, "SetDirection1Direction=BothSides", "SetDirection2Direction=OppositeSide", "Direction1Instances.Value=4", "Preview");
			Assert.Contains("Direction1Direction -> BothSides", output);
			// The released count is fixed per dialog (26 here, 27 for Rotate, 32 for Scale), so
			// adding or removing a dialog property changes this expected text.
			Assert.Contains("disposed (26 properties released)", output);
		}

		[Fact]
		public void RotateSetsItsEnumsAndHandsOnOK()
		{
			string output = Run("XformRotate", session =>
			{
				Assert.Equal(2, session.ManagerField("CreateResultBy"));
				Assert.Equal(1, session.ManagerField("ApplyDistanceBy"));
				Assert.Equal(1, session.ManagerField("Orientation"));
				Assert.Equal(2, session.ManagerField("Direction"));
				// Angle is compared with the double 45.0, so the manager field must come back as a
				// double, not an int.
				Assert.Equal(45.0, session.ManagerField("Angle"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}, "SetCreateResultBy=Join", "SetApplyDistanceBy=AcrossAllCopies", "SetOrientation=Translate", "SetDirection=Both", "Angle.Value=45", "OK");
			Assert.Contains("disposed (27 properties released)", output);
		}

		[Fact]
		public void ScaleByAxisOpensItsExpanderAndHandsOnPreview()
		{
			string output = Run("XformScale", session =>
			{
				Assert.Equal(1, session.ManagerField("CreateScaleBy"));
				Assert.Equal(1, session.ManagerField("ApplyByAxisScaleBy"));
				Assert.Equal(2.0, session.ManagerField("X"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
				// The expander flag is read from the view model by reflection rather than from the
				// manager, and choosing ByAxis is expected to have set it to true.
				Assert.Equal(true, session.ViewModel.GetType().GetProperty("ByAxisAdvancedExpanderIsExpanded").GetValue(session.ViewModel));
			}, "SetCreateScaleBy=ByAxis", "SetApplyByAxisScaleBy=Percentage", "X.Value=2", "Preview");
			Assert.Contains("disposed (32 properties released)", output);
		}

		[Fact]
		public void StretchSetsResultAndDistanceAndHandsOnPreview()
		{
			string output = Run("XformStretch", session =>
			{
				Assert.Equal(1, session.ManagerField("CreateResultBy"));
				Assert.Equal(1, session.ManagerField("ApplyDistanceBy"));
				Assert.Equal(3.5, session.ManagerField("Length"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
			}, "SetCreateResultBy=Move", "SetApplyDistanceBy=AcrossAllCopies", "Length.Value=3.5", "Preview");
			Assert.Contains("disposed (25 properties released)", output);
		}

		[Fact]
		public void TranslateSetsItsEnumsAndHandsOnApply()
		{
			string output = Run("XformTranslate", session =>
			{
				Assert.Equal(2, session.ManagerField("CreateResultBy"));
				Assert.Equal(1, session.ManagerField("ApplyDistanceBy"));
				Assert.Equal(1, session.ManagerField("Direction"));
				Assert.Equal(3, session.ManagerField("Number"));
				Assert.Equal(1, session.ManagerField("ApplyCount"));
			}, "SetCreateResultBy=Join", "SetApplyDistanceBy=AcrossAllCopies", "SetDirection=OppositeSide", "Number.Value=3", "Apply");
			Assert.Contains("disposed (26 properties released)", output);
		}

		[Fact]
		public void TranslateToPlaneHandsOnPreviewAndRefusesAJoin()
		{
			string output = Run("XformTranslateToPlane", session =>
			{
				Assert.Equal(1, session.ManagerField("CreateResultBy"));
				Assert.Equal(true, session.ManagerField("UsePlaneOrigins"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
				// Join is expected to be refused here with an ArgumentException, and the next line
				// checks that the refused command left CreateResultBy at 1, the Move value.
				Assert.Throws<ArgumentException>(() => session.Apply("SetCreateResultBy=Join"));
				Assert.Equal(1, session.ManagerField("CreateResultBy"));
			}, "SetCreateResultBy=Move", "UsePlaneOrigins.Value=true", "Preview");
			Assert.Contains("disposed (25 properties released)", output);
		}
	}
}
