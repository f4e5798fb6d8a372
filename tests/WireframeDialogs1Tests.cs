using System;
using System.Collections.ObjectModel;
using System.IO;
using RunDialog;
using Xunit;
using TrimMethod = DrabeVex.ViewModels.WireframeDynamicTrimManagerViewModel.TrimMethod;

namespace DrabeVex.Tests
{
	public class WireframeDialogs1Tests
	{
		private static string Run(string dialog, Action<DialogSession> drive)
		{
			var output = new StringWriter();
			using (DialogSession session = DialogSession.Open(dialog, output))
			{
				drive(session);
			}
			return output.ToString();
		}

		[Fact]
		public void BreakManyPiecesSetsMethodAndActionAndHandsOnOK()
		{
			string output = Run("WireframeBreakManyPieces", session =>
			{
				session.Apply("SetMethod=RoundedDistance");
				session.Apply("SetBreakAction=Blank");
				session.Apply("RoundedDistance.Value=2.5");
				session.Apply("OK");
				Assert.Equal(3, session.ManagerField("Method"));
				Assert.Equal(2, session.ManagerField("BreakAction"));
				Assert.Equal(2.5, session.ManagerField("RoundedDistance"));
				Assert.Equal(1, session.ManagerField("OKCount"));
				Assert.Throws<ArgumentException>(() => session.Apply("SetBreakAction=keep"));
				Assert.Equal(2, session.ManagerField("BreakAction"));
			});
			Assert.Contains("Method -> RoundedDistance", output);
			Assert.Contains("disposed (11 properties released)", output);
		}

		[Fact]
		public void DivideSetsTrimAndHandsOnApply()
		{
			string output = Run("WireframeDivide", session =>
			{
				session.Apply("Trim.Value=true");
				session.Apply("Apply");
				Assert.Equal(true, session.ManagerField("Trim"));
				Assert.Equal(1, session.ManagerField("ApplyCount"));
			});
			Assert.Contains("disposed (5 properties released)", output);
		}

		[Fact]
		public void DynamicTrimAssignsTheTrimMethodAndHandsOnEnterKeyAndOK()
		{
			string output = Run("WireframeDynamicTrim", session =>
			{
				session.Apply("TrimUsing.AssignValue=Divide");
				session.Apply("TrimUsing.Value");
				session.Apply("TrimUsing.EnterKey");
				session.Apply("Distance.Value=0.25");
				session.Apply("OK");
				var trimUsing = (IWireframeDynamicTrimManager.IEditableTrimMethod)session.ManagerField("TrimUsing");
				Assert.Equal(1, trimUsing.EnterKeyCount);
				Assert.Equal(0.25, session.ManagerField("Distance"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			});
			Assert.Contains("TrimUsing.Value = Divide", output);
			Assert.Contains("disposed (7 properties released)", output);
		}

		[Fact]
		public void JoinSetsFillGapsAndHandsOnReselectAndOK()
		{
			string output = Run("WireframeJoin", session =>
			{
				session.Apply("FillGaps.Value=true");
				session.Apply("Reselect");
				session.Apply("OK");
				Assert.Equal(true, session.ManagerField("FillGaps"));
				Assert.Equal(1, session.ManagerField("ReselectCount"));
				Assert.Equal(1, session.ManagerField("OKCount"));
			});
			Assert.Contains("disposed (6 properties released)", output);
		}

		[Fact]
		public void ModifyLengthSetsCreateResultByAndHandsOnCancel()
		{
			string output = Run("WireframeModifyLength", session =>
			{
				session.Apply("EnumCreateResultBy=Shorten");
				session.Apply("IsBreaking.Value=true");
				session.Apply("Cancel");
				Assert.Equal(1, session.ManagerField("CreateResultBy"));
				Assert.Equal(true, session.ManagerField("IsBreaking"));
				Assert.Equal(1, session.ManagerField("CancelCount"));
			});
			Assert.Contains("CreateResultBy -> Shorten", output);
		}

		[Fact]
		public void SecondDisposeIsHarmlessAndReleasesTheNestedEditable()
		{
			using DialogSession session = DialogSession.Open("WireframeDynamicTrim", TextWriter.Null);
			var viewModel = (DrabeVex.Interop.WireframeDynamicTrimManagerViewModel)session.ViewModel;
			var trimUsing = viewModel.TrimUsing;
			viewModel.Dispose();
			viewModel.Dispose();
			Assert.Null(viewModel.TrimUsing);
			Assert.Null(viewModel.OKCommand);
			Assert.Null(trimUsing.AssignValueCommand);
			Assert.Null(trimUsing.EnterKeyCommand);
		}

		/// <summary>The 001 trim method editable turns native value records into its enum.</summary>
		private sealed class TrimMethodValues : DrabeVex.ViewModels.WireframeDynamicTrimManagerViewModel.EditableTrimMethodViewModel
		{
			public unsafe void Add(ObservableCollection<TrimMethod> values, int native)
			{
				var record = new NativeInterop.NativeRecord91 { Target = &native };
				AddCollectionValue(values, &record);
			}

			public unsafe void Remove(ObservableCollection<TrimMethod> values, int native)
			{
				var record = new NativeInterop.NativeRecord91 { Target = &native };
				RemoveCollectionValue(values, &record);
			}
		}

		[Fact]
		public void TrimMethodCollectionValuesComeFromTheNativeRecords()
		{
			var editable = new TrimMethodValues();
			var values = new ObservableCollection<TrimMethod>();
			editable.Add(values, 4);
			editable.Add(values, 6);
			editable.Remove(values, 4);
			Assert.Equal(new[] { TrimMethod.Lengthen }, values);
		}
	}
}
