using System;
using System.IO;
using System.Reflection;
using RunDialog;
using Xunit;

namespace DrabeVex.Tests
{
	public class MeshDialogs2Tests
	{
		/// <summary>Runs the arguments as the example does and returns what it printed.</summary>
		private static string Run(string dialog, Action<DialogSession> check, params string[] arguments)
		{
			var output = new StringWriter();
			using (DialogSession session = DialogSession.Open(dialog, output))
			{
				foreach (string argument in arguments)
				{
					session.Apply(argument);
				}
				check(session);
			}
			return output.ToString();
		}

		/// <summary>The value an editable enum child holds, as its name.</summary>
		private static string Child(DialogSession session, string name)
		{
			object child = session.ViewModel.GetType().GetProperty(name).GetValue(session.ViewModel);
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
			using DialogSession session = DialogSession.Open("MeshTrimToPlane", TextWriter.Null);
			session.Apply("SelectMethodAs.AssignValue=DynamicPlane");
			Assert.Throws<ArgumentException>(() => session.Apply("SelectMethodAs.AssignValue=Circle"));
			Assert.Equal("DynamicPlane", Child(session, "SelectMethodAs"));
		}

		[Fact]
		public unsafe void EditableEnumAddsAndRemovesTheRecordsValue()
		{
			using DialogSession session = DialogSession.Open("MeshRefine", TextWriter.Null);
			var entityMethod = ((DrabeVex.ViewModels.MeshRefineManagerViewModel)session.ViewModel).EntityMethodAs;
			int copy = (int)DrabeVex.ViewModels.MeshRefineManagerViewModel.EntityMethod.Copy;
			var record = new NativeInterop.NativeRecord81 { Value = &copy };
			object[] arguments = { entityMethod.StandardValues, Pointer.Box(&record, typeof(NativeInterop.NativeRecord81*)) };
			Type type = typeof(ManagedUI.Interop.AssignableValueViewModel4);
			type.GetMethod("AddCollectionValue", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entityMethod, arguments);
			Assert.Equal(new[] { DrabeVex.ViewModels.MeshRefineManagerViewModel.EntityMethod.Copy }, entityMethod.StandardValues);
			type.GetMethod("RemoveCollectionValue", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entityMethod, arguments);
			Assert.Empty(entityMethod.StandardValues);
		}

		[Fact]
		public void SecondDisposeOfASelfRegisteringDialogIsHarmless()
		{
			using DialogSession session = DialogSession.Open("MeshTrimToChains", TextWriter.Null);
			var viewModel = (DrabeVex.Interop.MeshTrimToChainsManagerViewModel)session.ViewModel;
			viewModel.Dispose();
			viewModel.Dispose();
			Assert.Null(viewModel.TargetMeshes);
			Assert.Null(viewModel.SplitMesh);
			Assert.Null(viewModel.OKCommand);
			Assert.Null(viewModel.TargetChainLostFocusCommand);
		}
	}
}
