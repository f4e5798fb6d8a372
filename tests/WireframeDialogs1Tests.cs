/*
 * Drives the wireframe dialogs, whose enum choices come as SetX=Name or EnumX=Name arguments.
 * These are expected to reach the manager as integers and to print a line of the form Name ->
 * member. Most tests also check the number of properties the dialog reports releasing when Run
 * disposes it.
 */
using System;
using Xunit;
using static DrabeVex.Tests.DialogRun;

namespace DrabeVex.Tests
{
	public class WireframeDialogs1Tests
	{
		[Fact]
		public void BreakManyPiecesSetsMethodAndActionAndHandsOnOK()
		{
			string output = Run("WireframeBreakManyPieces", session =>
			{
				// SetMethod=RoundedDistance is expected to store 3, and SetBreakAction=Blank to
				// store 2.
				Assert.Equal(3, session.ManagerField("Method"));
				Assert.Equal(2, session.ManagerField("BreakAction"));
				Assert.Equal(2.5, session.ManagerField("RoundedDistance"));
				Assert.Equal(1, session.ManagerField("OKCount"));
				// The name keep is refused with ArgumentException, and BreakAction must still hold
				// 2, the value Blank gave it.
				Assert.Throws<ArgumentException>(() => session.Apply("SetBreakAction=keep"));
				Assert.Equal(2, session.ManagerField("BreakAction"));
			}, "SetMethod=RoundedDistance", "SetBreakAction=Blank", "RoundedDistance.Value=2.5", "OK");
			Assert.Contains("Method -> RoundedDistance", output);
			Assert.Contains("disposed (11 properties released)", output);
		}

		[Fact]
		public void DivideSetsTrimAndHandsOnApply()
		{
			string output = Run("WireframeDivide", session =>
			{
				Assert.Equal(true, session.ManagerField("Trim"));
				Assert.Equal(1, session.ManagerField("ApplyCount"));
			}, "Trim.Value=true", "Apply");
			Assert.Contains("disposed (5 properties released)", output);
		}

		[Fact]
		public void DynamicTrimAssignsTheTrimMethodAndHandsOnEnterKeyAndOK()
		{
			string output = Run("WireframeDynamicTrim", session =>
			{
				// TrimUsing is an editable enum that the manager holds as an object, so its
				// EnterKey command is counted on that object rather than on the manager.
				var trimUsing = (IWireframeDynamicTrimManager.IEditableTrimMethod)session.ManagerField("TrimUsing");
				Assert.Equal(1, trimUsing.EnterKeyCount);
				Assert.Equal(0.25, session.ManagerField("Distance"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}, "TrimUsing.AssignValue=Divide", "TrimUsing.Value", "TrimUsing.EnterKey", "Distance.Value=0.25", "OK");
			Assert.Contains("TrimUsing.Value = Divide", output);
			Assert.Contains("disposed (7 properties released)", output);
		}

		[Fact]
		public void JoinSetsFillGapsAndHandsOnReselectAndOK()
		{
			string output = Run("WireframeJoin", session =>
			{
				Assert.Equal(true, session.ManagerField("FillGaps"));
				Assert.Equal(1, session.ManagerField("ReselectCount"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			}, "FillGaps.Value=true", "Reselect", "OK");
			Assert.Contains("disposed (6 properties released)", output);
		}

		[Fact]
		public void ModifyLengthSetsCreateResultByAndHandsOnCancel()
		{
			string output = Run("WireframeModifyLength", session =>
			{
				// EnumCreateResultBy=Shorten is expected to store 1.
				Assert.Equal(1, session.ManagerField("CreateResultBy"));
				Assert.Equal(true, session.ManagerField("IsBreaking"));
				Assert.Equal(1, session.ManagerField("CancelCount"));
			}, "EnumCreateResultBy=Shorten", "IsBreaking.Value=true", "Cancel");
			Assert.Contains("CreateResultBy -> Shorten", output);
		}
	}
}
