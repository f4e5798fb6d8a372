using System.IO;
using RunDialog;
using Xunit;

namespace DrabeVex.Tests
{
	public class WireframeDialogs2Tests
	{
		[Fact]
		public void ModifyVectorAssignsTheLineDirectionAndHandsOnOK()
		{
			var output = new StringWriter();
			using (DialogSession session = DialogSession.Open("WireframeModifyVector", output))
			{
				session.Apply("LineDirection.AssignValue=Opposite");
				session.Apply("OK");
				var viewModel = (DrabeVex.Interop.WireframeModifyVectorManagerViewModel)session.ViewModel;
				Assert.Equal(DrabeVex.Interop.WireframeModifyVectorManagerViewModel.LineDirectionMethod.Opposite, viewModel.LineDirection.Value);
				Assert.Equal(1, session.ManagerField("OKCount"));
			}
		}

		[Fact]
		public void SplineRefitSetsTheSharpNodeHandling()
		{
			using DialogSession session = DialogSession.Open("WireframeSplineRefit", TextWriter.Null);
			session.Apply("SetSharpNodeHandlingAction=Break");
			session.Apply("BlendDistance.Value=0.5");
			session.Apply("Apply");
			Assert.Equal(1, session.ManagerField("SharpNodeHandlingAction"));
			Assert.Equal(0.5, session.ManagerField("BlendDistance"));
			Assert.Equal(1, session.ManagerField("ApplyCount"));
		}

		[Fact]
		public void TrimManySetsTrim()
		{
			using DialogSession session = DialogSession.Open("WireframeTrimMany", TextWriter.Null);
			session.Apply("Trim.Value=true");
			session.Apply("OK");
			Assert.True((bool)session.ManagerField("Trim"));
			Assert.Equal(1, session.ManagerField("OKCount"));
		}

		[Fact]
		public void TrimToEntitiesSetsTheMethod()
		{
			using DialogSession session = DialogSession.Open("WireframeTrimToEntities", TextWriter.Null);
			session.Apply("SetMethod=Trim2Entities");
			session.Apply("Cancel");
			Assert.Equal(2, session.ManagerField("Method"));
			Assert.Equal(1, session.ManagerField("CancelCount"));
		}

		[Fact]
		public void TrimToPointSetsCreateResultBy()
		{
			using DialogSession session = DialogSession.Open("WireframeTrimToPoint", TextWriter.Null);
			session.Apply("EnumCreateResultBy=Break");
			session.Apply("Help");
			Assert.Equal(1, session.ManagerField("CreateResultBy"));
			Assert.Equal(1, session.ManagerField("HelpCount"));
		}

		[Fact]
		public void DisposeReleasesTheEditableChildAndASecondCallIsHarmless()
		{
			using DialogSession session = DialogSession.Open("WireframeModifyVector", TextWriter.Null);
			var viewModel = (DrabeVex.Interop.WireframeModifyVectorManagerViewModel)session.ViewModel;
			var lineDirection = viewModel.LineDirection;
			viewModel.Dispose();
			viewModel.Dispose();
			lineDirection.Dispose();
			Assert.Null(viewModel.LineDirection);
			Assert.Null(lineDirection.AssignValueCommand);
			Assert.Null(lineDirection.EnterKeyCommand);
		}
	}
}
