using System;
using System.Collections;
using System.IO;
using System.Reflection;
using DrabeVex.ViewModels;
using RunDialog;
using Xunit;

namespace DrabeVex.Tests
{
	public class SurfaceAndOtherDialogsTests
	{
		private static DialogSession Run(string dialog, params string[] arguments)
		{
			DialogSession session = DialogSession.Open(dialog, TextWriter.Null);
			foreach (string argument in arguments)
			{
				session.Apply(argument);
			}
			return session;
		}

		[Fact]
		public void SurfaceNormalOrientSetsShowNormalsAndHandsOnReselectAllAndOK()
		{
			using DialogSession session = Run("SurfaceNormalOrient", "ShowNormals.Value=True", "ReselectAll", "OK");
			Assert.Equal(true, session.ManagerField("ShowNormals"));
			Assert.Equal(1, session.ManagerField("ReselectAllCount"));
			Assert.Equal(1, session.ManagerField("OKCount"));
		}

		[Fact]
		public void SurfaceNormalSetSetsShowNormalsAndHandsOnApply()
		{
			using DialogSession session = Run("SurfaceNormalSet", "ShowNormals.Value=True", "Apply");
			Assert.Equal(true, session.ManagerField("ShowNormals"));
			Assert.Equal(1, session.ManagerField("ApplyCount"));
		}

		[Fact]
		public void SurfaceToSurfaceDeviationAnalysisAssignsThePointGridModeAndHandsOnFlipColors()
		{
			using DialogSession session = Run("SurfaceToSurfaceDeviationAnalysis", "PointGrid.AssignValue=UVGrid", "ChordHeightTolerance.Value=0.5", "FlipColors", "OK");
			var viewModel = (SurfaceToSurfaceDeviationAnalysisManagerViewModel)session.ViewModel;
			Assert.Equal(SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode.UVGrid, viewModel.PointGrid.Value);
			Assert.Equal(0.5, session.ManagerField("ChordHeightTolerance"));
			Assert.Equal(1, session.ManagerField("FlipColorsCount"));
			Assert.Equal(1, session.ManagerField("OKCount"));
		}

		[Fact]
		public void AnalyzeToolpathSetsDisplayAsAndHandsOnOK()
		{
			var output = new StringWriter();
			using (DialogSession session = DialogSession.Open("AnalyzeToolpath", output))
			{
				session.Apply("EnumDisplayAs=Wireframe");
				session.Apply("OK");
				Assert.Equal(1, session.ManagerField("DisplayAs"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}
			Assert.Contains("DisplayAs -> Wireframe", output.ToString());
		}

		[Fact]
		public void AutoCursorAlongRelativePositionSetsLengthAndHandsOnReselectPosition()
		{
			using DialogSession session = Run("AutoCursorAlongRelativePosition", "Length.Value=2.5", "ReselectPosition", "OK");
			Assert.Equal(2.5, session.ManagerField("Length"));
			Assert.Equal(1, session.ManagerField("ReselectPositionCount"));
			Assert.Equal(1, session.ManagerField("OKCount"));
		}

		[Fact]
		public void FileMergePatternSetsDefineMergeLevelsByAndHandsOnMirror()
		{
			using DialogSession session = Run("FileMergePattern", "EnumDefineMergeLevelsBy=OffsetBy", "OffsetBy.Value=3", "Mirror");
			Assert.Equal(2, session.ManagerField("DefineMergeLevelsBy"));
			Assert.Equal(3, session.ManagerField("OffsetBy"));
			Assert.Equal(1, session.ManagerField("MirrorCount"));
		}

		[Fact]
		public void PasteModifySetsSetToMainLevelAndHandsOnOK()
		{
			using DialogSession session = Run("PasteModify", "SetToMainLevel.Value=True", "OK");
			Assert.Equal(true, session.ManagerField("SetToMainLevel"));
			Assert.Equal(1, session.ManagerField("OKCount"));
		}

		[Theory]
		[InlineData("SurfaceNormalOrient")]
		[InlineData("SurfaceNormalSet")]
		[InlineData("SurfaceToSurfaceDeviationAnalysis")]
		[InlineData("AnalyzeToolpath")]
		[InlineData("AutoCursorAlongRelativePosition")]
		[InlineData("FileMergePattern")]
		[InlineData("PasteModify")]
		public void DisposeReleasesEveryCommandAndASecondCallIsHarmless(string dialog)
		{
			using DialogSession session = DialogSession.Open(dialog, TextWriter.Null);
			var viewModel = (IDisposable)session.ViewModel;
			viewModel.Dispose();
			viewModel.Dispose();
			Assert.Null(viewModel.GetType().GetProperty("OKCommand").GetValue(viewModel));
		}

		/// <summary>Each mode editor turns the value record its values observer hands over into the mode, and adds or removes it.</summary>
		[Fact]
		public unsafe void ModeEditorsAddAndRemoveTheModeTheValueRecordHolds()
		{
			using DialogSession session = DialogSession.Open("SurfaceToSurfaceDeviationAnalysis", TextWriter.Null);
			var viewModel = (SurfaceToSurfaceDeviationAnalysisManagerViewModel)session.ViewModel;
			int value = 1;
			var grid = new NativeInterop.NativeRecord89 { Target = &value };
			var text = new NativeInterop.NativeRecord90 { Target = &value };
			var deviation = new NativeInterop.NativeRecord88 { Target = &value };
			AddThenRemove(viewModel.PointGrid, viewModel.PointGrid.StandardValues, &grid, SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode.UVGrid);
			AddThenRemove(viewModel.PointString, viewModel.PointString.RecentValues, &text, SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointStringMode.EquallySpaced);
			AddThenRemove(viewModel.DeviationMode, viewModel.DeviationMode.StandardValues, &deviation, SurfaceToSurfaceDeviationAnalysisManagerViewModel.DeviationModes.CurveToSurface);
		}

		private static unsafe void AddThenRemove(object editor, IList values, void* record, object mode)
		{
			MethodInfo add = editor.GetType().GetMethod("AddCollectionValue", BindingFlags.Instance | BindingFlags.NonPublic);
			MethodInfo remove = editor.GetType().GetMethod("RemoveCollectionValue", BindingFlags.Instance | BindingFlags.NonPublic);
			object boxed = Pointer.Box(record, add.GetParameters()[1].ParameterType);
			add.Invoke(editor, new[] { values, boxed });
			Assert.Equal(new[] { mode }, values);
			remove.Invoke(editor, new[] { values, boxed });
			Assert.Empty(values);
		}
	}
}
