using dorbenor.timetracking.copyright;
using Soneta.Business;
using Soneta.Core;
using Soneta.Kadry;
using Soneta.Tools;
using Soneta.Workflow;
using System;
using System.CodeDom.Compiler;
using dorbenor.timetracking;
using dorbenor.timetracking.Config;
using dorbenor.timetracking.copyright.Model;

namespace dorbenor.timetracking.copyright.Model {
	public partial class TimeTrackingCopyRightModule : Module {
		public static partial class PozycjaPracyTworczejSchema {
			public static void AddDzien24BeforeEdit(RowDelegate<PozycjaPracyTworczejRow,int> value) {
				Dzien24BeforeEdit = (RowDelegate<PozycjaPracyTworczejRow,int>)Delegate.Combine(Dzien24BeforeEdit,value);
			}
			public static void AddDzien24AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
				Dzien24AfterEdit = (RowDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(Dzien24AfterEdit,value);
			}
			public static void AddDzien25BeforeEdit(RowDelegate<PozycjaPracyTworczejRow,int> value) {
				Dzien25BeforeEdit = (RowDelegate<PozycjaPracyTworczejRow,int>)Delegate.Combine(Dzien25BeforeEdit,value);
			}
			public static void AddDzien25AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
				Dzien25AfterEdit = (RowDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(Dzien25AfterEdit,value);
			}
			public static void AddDzien26BeforeEdit(RowDelegate<PozycjaPracyTworczejRow,int> value) {
				Dzien26BeforeEdit = (RowDelegate<PozycjaPracyTworczejRow,int>)Delegate.Combine(Dzien26BeforeEdit,value);
			}
			public static void AddDzien26AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
				Dzien26AfterEdit = (RowDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(Dzien26AfterEdit,value);
			}
			public static void AddDzien27BeforeEdit(RowDelegate<PozycjaPracyTworczejRow,int> value) {
				Dzien27BeforeEdit = (RowDelegate<PozycjaPracyTworczejRow,int>)Delegate.Combine(Dzien27BeforeEdit,value);
			}
			public static void AddDzien27AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
				Dzien27AfterEdit = (RowDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(Dzien27AfterEdit,value);
			}
			public static void AddDzien28BeforeEdit(RowDelegate<PozycjaPracyTworczejRow,int> value) {
				Dzien28BeforeEdit = (RowDelegate<PozycjaPracyTworczejRow,int>)Delegate.Combine(Dzien28BeforeEdit,value);
			}
			public static void AddDzien28AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
				Dzien28AfterEdit = (RowDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(Dzien28AfterEdit,value);
			}
			public static void AddDzien29BeforeEdit(RowDelegate<PozycjaPracyTworczejRow,int> value) {
				Dzien29BeforeEdit = (RowDelegate<PozycjaPracyTworczejRow,int>)Delegate.Combine(Dzien29BeforeEdit,value);
			}
			public static void AddDzien29AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
				Dzien29AfterEdit = (RowDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(Dzien29AfterEdit,value);
			}
			public static void AddDzien30BeforeEdit(RowDelegate<PozycjaPracyTworczejRow,int> value) {
				Dzien30BeforeEdit = (RowDelegate<PozycjaPracyTworczejRow,int>)Delegate.Combine(Dzien30BeforeEdit,value);
			}
			public static void AddDzien30AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
				Dzien30AfterEdit = (RowDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(Dzien30AfterEdit,value);
			}
			public static void AddDzien31BeforeEdit(RowDelegate<PozycjaPracyTworczejRow,int> value) {
				Dzien31BeforeEdit = (RowDelegate<PozycjaPracyTworczejRow,int>)Delegate.Combine(Dzien31BeforeEdit,value);
			}
			public static void AddDzien31AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
				Dzien31AfterEdit = (RowDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(Dzien31AfterEdit,value);
			}
			public static void AddOnLoaded(RowDelegate<PozycjaPracyTworczejRow> value) {
				OnLoaded = (RowDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(OnLoaded,value);
			}
			public static void AddOnAdded(RowDelegate<PozycjaPracyTworczejRow> value) {
				OnAdded = (RowDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(OnAdded,value);
			}
			public static void AddOnEditing(RowDelegate<PozycjaPracyTworczejRow> value) {
				OnEditing = (RowDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(OnEditing,value);
			}
			public static void AddOnDeleting(RowDelegate<PozycjaPracyTworczejRow> value) {
				OnDeleting = (RowDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(OnDeleting,value);
			}
			public static void AddOnDeleted(RowDelegate<PozycjaPracyTworczejRow> value) {
				OnDeleted = (RowDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(OnDeleted,value);
			}
			public static void AddOnRepacked(RowDelegate<PozycjaPracyTworczejRow> value) {
				OnRepacked = (RowDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(OnRepacked,value);
			}
			public static void AddOnCalcObjectRight(RowAccessRightsDelegate<PozycjaPracyTworczejRow> value) {
				OnCalcObjectRight = (RowAccessRightsDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(OnCalcObjectRight,value);
			}
			public static void AddOnCalcParentsObjectRight(RowAccessRightsDelegate<PozycjaPracyTworczejRow> value) {
				OnCalcParentsObjectRight = (RowAccessRightsDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(OnCalcParentsObjectRight,value);
			}
			public static void AddOnCalcReadOnly(RowReadOnlyDelegate<PozycjaPracyTworczejRow> value) {
				OnCalcReadOnly = (RowReadOnlyDelegate<PozycjaPracyTworczejRow>)Delegate.Combine(OnCalcReadOnly,value);
			}
		}
	}

	[GeneratedCode("Soneta.CodeGenerators", "4")]
	public static class StaticsTimeTrackingCopyRightModule {
		public static TimeTrackingCopyRightModule GetTimeTrackingCopyRight(this Session session) {
			return TimeTrackingCopyRightModule.GetInstance(session);
		}
		public static TResult Record<TResult>(this IRecordInvoker<TimeTrackingCrConfig,TResult> row,Action<TimeTrackingCopyRightModule.TimeTrackingCrConfigRecord> action) {
			return row.InvokeAction(action,(rec,act) => { ((Action<TimeTrackingCopyRightModule.TimeTrackingCrConfigRecord>)act)((TimeTrackingCopyRightModule.TimeTrackingCrConfigRecord)rec); });
		}
		public static TResult Record<TResult>(this IRecordInvoker<RejestracjaPracyTworczej,TResult> row,Action<TimeTrackingCopyRightModule.RejestracjaPracyTworczejRecord> action) {
			return row.InvokeAction(action,(rec,act) => { ((Action<TimeTrackingCopyRightModule.RejestracjaPracyTworczejRecord>)act)((TimeTrackingCopyRightModule.RejestracjaPracyTworczejRecord)rec); });
		}
		public static TResult Record<TResult>(this IRecordInvoker<PozycjaPracyTworczej,TResult> row,Action<TimeTrackingCopyRightModule.PozycjaPracyTworczejRecord> action) {
			return row.InvokeAction(action,(rec,act) => { ((Action<TimeTrackingCopyRightModule.PozycjaPracyTworczejRecord>)act)((TimeTrackingCopyRightModule.PozycjaPracyTworczejRecord)rec); });
		}
	}
}
