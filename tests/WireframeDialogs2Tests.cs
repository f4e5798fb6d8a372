/*
 * Checks more wireframe dialogs, each with one enum choice or property and one command, asserted
 * inside the session. Only the first test looks at the printed output.
 */
using Xunit;
using static DrabeVex.Tests.DialogRun;

namespace DrabeVex.Tests
{
	public class WireframeDialogs2Tests
	{
		[Fact]
		public void ModifyVectorAssignsTheLineDirectionAndHandsOnOK()
		{
			string output = Run("WireframeModifyVector", session =>
			{
				Assert.Equal(1, session.ManagerField("OKCount"));
			}, "LineDirection.AssignValue=Opposite", "OK");
			// The line direction choice is checked only on the printed output, since the callback
			// asserts just the OK count.
			Assert.Contains("LineDirection.Value = Opposite", output);
		}

		[Fact]
		public void SplineRefitSetsTheSharpNodeHandling()
		{
			Run("WireframeSplineRefit", session =>
			{
				// SetSharpNodeHandlingAction=Break is expected to store 1.
				Assert.Equal(1, session.ManagerField("SharpNodeHandlingAction"));
				Assert.Equal(0.5, session.ManagerField("BlendDistance"));
				Assert.Equal(1, session.ManagerField("ApplyCount"));
			}, "SetSharpNodeHandlingAction=Break", "BlendDistance.Value=0.5", "Apply");
		}

		[Fact]
		public void TrimManySetsTrim()
		{
			Run("WireframeTrimMany", session =>
			{
				Assert.Equal(true, session.ManagerField("Trim"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}, "Trim.Value=true", "OK");
		}

		[Fact]
		public void TrimToEntitiesSetsTheMethod()
		{
			Run("WireframeTrimToEntities", session =>
			{
				// SetMethod=Trim2Entities is expected to store 2.
				Assert.Equal(2, session.ManagerField("Method"));
				Assert.Equal(1, session.ManagerField("CancelCount"));
			}, "SetMethod=Trim2Entities", "Cancel");
		}

		[Fact]
		public void TrimToPointSetsCreateResultBy()
		{
			Run("WireframeTrimToPoint", session =>
			{
				Assert.Equal(1, session.ManagerField("CreateResultBy"));
				// Help is handed on like the other commands and counted once.
				Assert.Equal(1, session.ManagerField("HelpCount"));
			}, "EnumCreateResultBy=Break", "Help");
		}
	}
}
