/*
 * Runs the Roll dialog through DialogRun.Run, checking that enum, numeric and Preview commands
 * reach the manager and that a refused enum name changes nothing.
 */
using System;
using Xunit;
using static DrabeVex.Tests.DialogRun;

namespace DrabeVex.Tests
{
	public class XformRollTests
	{
		[Fact]
		public void HostPathSetsTheManagerAndHandsOnPreview()
		{
			string output = Run("XformRoll", session =>
			{
				Assert.Equal(1, session.ManagerField("CreateResultBy"));
				Assert.Equal(1, session.ManagerField("Direction"));
				Assert.Equal(2.5, session.ManagerField("Diameter"));
				Assert.Equal(1, session.ManagerField("PreviewCount"));
			}, "SetCreateResultBy=Move", "SetDirection=Counterclockwise", "Diameter.Value=2.5", "Preview");
			Assert.Contains("CreateResultBy -> Move", output);
			Assert.Contains("disposed (26 properties released)", output);
		}

		[Fact]
		public void RefusedEnumNameThrowsAndLeavesTheManagerAlone()
		{
			Run("XformRoll", session =>
			{
				// Sideways is expected to be refused with an ArgumentException, and Direction must
				// keep the 1 that Counterclockwise stored before it.
				Assert.Throws<ArgumentException>(() => session.Apply("SetDirection=Sideways"));
				Assert.Equal(1, session.ManagerField("Direction"));
			}, "SetDirection=Counterclockwise");
		}
	}
}
