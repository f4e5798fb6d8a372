using System;
using System.IO;
using RunDialog;
using Xunit;

namespace DrabeVex.Tests
{
	public class XformRollTests
	{
		[Fact]
		public void HostPathSetsTheManagerAndHandsOnPreview()
		{
			var output = new StringWriter();
			using (DialogSession session = DialogSession.Open("XformRoll", output))
			{
				session.Apply("SetCreateResultBy=Move");
				session.Apply("SetDirection=Counterclockwise");
				session.Apply("Diameter.Value=2.5");
				session.Apply("Preview");
				Assert.Equal(1, session.ManagerField("CreateResultBy"));
				Assert.Equal(1, session.ManagerField("Direction"));
				Assert.Equal(2.5, session.ManagerField("Diameter"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
			}
			Assert.Contains("CreateResultBy -> Move", output.ToString());
			Assert.Contains("disposed (26 properties released)", output.ToString());
		}

		[Fact]
		public void RefusedEnumNameThrowsAndLeavesTheManagerAlone()
		{
			using DialogSession session = DialogSession.Open("XformRoll", TextWriter.Null);
			session.Apply("SetDirection=Counterclockwise");
			Assert.Throws<ArgumentException>(() => session.Apply("SetDirection=Sideways"));
			Assert.Throws<ArgumentException>(() => session.Apply("SetDirection=counterclockwise"));
			Assert.Equal(1, session.ManagerField("Direction"));
		}

		[Fact]
		public void DisposeReleasesEveryPropertyAndASecondCallIsHarmless()
		{
			using DialogSession session = DialogSession.Open("XformRoll", TextWriter.Null);
			var viewModel = (DrabeVex.ViewModels.XformRollManagerViewModel)session.ViewModel;
			viewModel.Dispose();
			viewModel.Dispose();
			Assert.Null(viewModel.PreviewCommand);
			Assert.Null(viewModel.OKCommand);
			Assert.Null(viewModel.Diameter);
			Assert.Null(viewModel.ResultColor);
		}
	}
}
