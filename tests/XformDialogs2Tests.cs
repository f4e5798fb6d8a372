using System;
using System.IO;
using RunDialog;
using Xunit;

namespace DrabeVex.Tests
{
	public class XformDialogs2Tests
	{
		private static DialogSession Run(string dialog, StringWriter output, params string[] arguments)
		{
			DialogSession session = DialogSession.Open(dialog, output);
			foreach (string argument in arguments)
			{
				session.Apply(argument);
			}
			return session;
		}

		[Fact]
		public void RectangularArraySetsBothDirectionsAndHandsOnPreview()
		{
			var output = new StringWriter();
			using (DialogSession session = Run("XformRectangularArray", output, "SetDirection1Direction=BothSides", "SetDirection2Direction=OppositeSide", "Direction1Instances.Value=4", "Preview"))
			{
				Assert.Equal(2, session.ManagerField("Direction1Direction"));
				Assert.Equal(1, session.ManagerField("Direction2Direction"));
				Assert.Equal(4, session.ManagerField("Direction1Instances"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
			}
			Assert.Contains("Direction1Direction -> BothSides", output.ToString());
			Assert.Contains("disposed (26 properties released)", output.ToString());
		}

		[Fact]
		public void RotateSetsItsEnumsAndHandsOnOK()
		{
			var output = new StringWriter();
			using (DialogSession session = Run("XformRotate", output, "SetCreateResultBy=Join", "SetApplyDistanceBy=AcrossAllCopies", "SetOrientation=Translate", "SetDirection=Both", "Angle.Value=45", "OK"))
			{
				Assert.Equal(2, session.ManagerField("CreateResultBy"));
				Assert.Equal(1, session.ManagerField("ApplyDistanceBy"));
				Assert.Equal(1, session.ManagerField("Orientation"));
				Assert.Equal(2, session.ManagerField("Direction"));
				Assert.Equal(45.0, session.ManagerField("Angle"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}
			Assert.Contains("disposed (27 properties released)", output.ToString());
		}

		[Fact]
		public void ScaleByAxisOpensItsExpanderAndHandsOnPreview()
		{
			var output = new StringWriter();
			using (DialogSession session = Run("XformScale", output, "SetCreateScaleBy=ByAxis", "SetApplyByAxisScaleBy=Percentage", "X.Value=2", "Preview"))
			{
				Assert.Equal(1, session.ManagerField("CreateScaleBy"));
				Assert.Equal(1, session.ManagerField("ApplyByAxisScaleBy"));
				Assert.Equal(2.0, session.ManagerField("X"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
				Assert.Equal(true, session.ViewModel.GetType().GetProperty("ByAxisAdvancedExpanderIsExpanded").GetValue(session.ViewModel));
			}
			Assert.Contains("disposed (32 properties released)", output.ToString());
		}

		[Fact]
		public void StretchSetsResultAndDistanceAndHandsOnPreview()
		{
			var output = new StringWriter();
			using (DialogSession session = Run("XformStretch", output, "SetCreateResultBy=Move", "SetApplyDistanceBy=AcrossAllCopies", "Length.Value=3.5", "Preview"))
			{
				Assert.Equal(1, session.ManagerField("CreateResultBy"));
				Assert.Equal(1, session.ManagerField("ApplyDistanceBy"));
				Assert.Equal(3.5, session.ManagerField("Length"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
			}
			Assert.Contains("disposed (25 properties released)", output.ToString());
		}

		[Fact]
		public void TranslateSetsItsEnumsAndHandsOnApply()
		{
			var output = new StringWriter();
			using (DialogSession session = Run("XformTranslate", output, "SetCreateResultBy=Join", "SetApplyDistanceBy=AcrossAllCopies", "SetDirection=OppositeSide", "Number.Value=3", "Apply"))
			{
				Assert.Equal(2, session.ManagerField("CreateResultBy"));
				Assert.Equal(1, session.ManagerField("ApplyDistanceBy"));
				Assert.Equal(1, session.ManagerField("Direction"));
				Assert.Equal(3, session.ManagerField("Number"));
				Assert.Equal(1, session.ManagerField("ApplyCount"));
			}
			Assert.Contains("disposed (26 properties released)", output.ToString());
		}

		[Fact]
		public void TranslateToPlaneHoldsItsPlanesAndHandsOnPreview()
		{
			var output = new StringWriter();
			using (DialogSession session = Run("XformTranslateToPlane", output, "SetCreateResultBy=Move", "UsePlaneOrigins.Value=true", "Preview"))
			{
				var viewModel = (DrabeVex.ViewModels.XformTranslateToPlaneManagerViewModel)session.ViewModel;
				Assert.NotNull(viewModel.SourcePlaneSelector);
				Assert.NotNull(viewModel.DestinationPlaneReferences);
				Assert.NotNull(viewModel.ModalContentStack);
				Assert.Equal(1, session.ManagerField("CreateResultBy"));
				Assert.Equal(true, session.ManagerField("UsePlaneOrigins"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
				Assert.Throws<ArgumentException>(() => session.Apply("SetCreateResultBy=Join"));
				Assert.Equal(1, session.ManagerField("CreateResultBy"));
			}
			Assert.Contains("disposed (25 properties released)", output.ToString());
		}

		[Theory]
		[InlineData("XformRectangularArray")]
		[InlineData("XformRotate")]
		[InlineData("XformScale")]
		[InlineData("XformStretch")]
		[InlineData("XformTranslate")]
		[InlineData("XformTranslateToPlane")]
		public void ASecondDisposeIsHarmless(string dialog)
		{
			using DialogSession session = DialogSession.Open(dialog, TextWriter.Null);
			var viewModel = (IDisposable)session.ViewModel;
			viewModel.Dispose();
			viewModel.Dispose();
			Assert.Null(viewModel.GetType().GetProperty("PreviewCommand").GetValue(viewModel));
			Assert.Null(viewModel.GetType().GetProperty("OKCommand").GetValue(viewModel));
		}
	}
}
