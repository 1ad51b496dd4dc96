/*
 * Keeps one static handler chain per hook for PozycjaPracyTworczejRow rows. There is a pair of
 * hooks for the Projekt column, a pair for each day column Dzien1 to Dzien31, and hooks for
 * lifecycle events, access rights and read-only state. Public Add methods append a handler to a
 * chain by multicast combination, so several handlers can share one hook and run in the order they
 * were added. The chains are internal fields, so only code in the same assembly can read or invoke
 * them. Each chain starts as null and is shared by the whole process because everything here is
 * static.
 */
namespace dorbenor.timetracking.copyright.Model {
    using Soneta.Business;
    using System.CodeDom.Compiler;
    using System;
    
    
    public partial class TimeTrackingCopyRightModule : Module {
        
        public static partial class PozycjaPracyTworczejSchema {
            
            /// <summary>
            /// The second type argument here is string, where the day fields use int. A handler for
            /// this chain must therefore be a RowDelegate&lt;PozycjaPracyTworczejRow, string&gt;,
            /// and the typed parameter of AddProjektBeforeEdit keeps a handler of another delegate
            /// type from being combined into it.
            /// </summary>
            internal static RowDelegate<PozycjaPracyTworczejRow, string> ProjektBeforeEdit;
            
            /// <summary>
            /// AfterEdit chains use the one-argument RowDelegate, so their handlers get the row and
            /// nothing else.
            /// </summary>
            internal static RowDelegate<PozycjaPracyTworczejRow> ProjektAfterEdit;
            
            /// <summary>
            /// Each day column from Dzien1 to Dzien31 gets the same pair of fields: a BeforeEdit
            /// chain typed with int and an AfterEdit chain with the row only. Changing a day's
            /// delegate type means changing both the field and its Add method, because the cast
            /// inside the method names the same type as the field.
            /// </summary>
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien1BeforeEdit;
            
            /// <summary>
            /// Stays null until a handler is combined into it. Code that invokes it must allow for
            /// null when no handler has been added.
            /// </summary>
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien1AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien2BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien2AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien3BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien3AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien4BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien4AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien5BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien5AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien6BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien6AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien7BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien7AfterEdit;
            
            /// <summary>
            /// Day fields differ only in the number in their names, so a handler meant for one day
            /// has to be added through that day's own method. Nothing maps a day number to its
            /// field.
            /// </summary>
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien8BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien8AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien9BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien9AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien10BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien10AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien11BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien11AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien12BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien12AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien13BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien13AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien14BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien14AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien15BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien15AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien16BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien16AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien17BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien17AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien18BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien18AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien19BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien19AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien20BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien20AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien21BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien21AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien22BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien22AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien23BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien23AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien24BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien24AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien25BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien25AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien26BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien26AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien27BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien27AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien28BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien28AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien29BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien29AfterEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien30BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien30AfterEdit;
            
            /// <summary>
            /// The last day pair, Dzien31, has the same shape as the others. Since these fields are
            /// internal, code in the same assembly can also assign them directly, and a direct
            /// assignment replaces the whole chain rather than appending to it.
            /// </summary>
            internal static RowDelegate<PozycjaPracyTworczejRow, int> Dzien31BeforeEdit;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> Dzien31AfterEdit;
            
            /// <summary>
            /// The lifecycle hooks from here to OnRepacked all share the one-argument RowDelegate
            /// type, so one handler method with the right signature could be combined into any of
            /// them.
            /// </summary>
            internal static RowDelegate<PozycjaPracyTworczejRow> OnLoaded;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> OnAdded;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> OnEditing;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> OnDeleting;
            
            /// <summary>
            /// OnDeleting and OnDeleted are separate chains, so a handler added to one is not
            /// invoked through the other.
            /// </summary>
            internal static RowDelegate<PozycjaPracyTworczejRow> OnDeleted;
            
            internal static RowDelegate<PozycjaPracyTworczejRow> OnRepacked;
            
            /// <summary>
            /// Access-rights hooks use RowAccessRightsDelegate instead of RowDelegate.
            /// OnCalcObjectRight and OnCalcParentsObjectRight are distinct chains of that same
            /// type.
            /// </summary>
            internal static RowAccessRightsDelegate<PozycjaPracyTworczejRow> OnCalcObjectRight;
            
            internal static RowAccessRightsDelegate<PozycjaPracyTworczejRow> OnCalcParentsObjectRight;
            
            /// <summary>
            /// Uses its own RowReadOnlyDelegate type, so handlers for the other hooks cannot be
            /// combined into it.
            /// </summary>
            internal static RowReadOnlyDelegate<PozycjaPracyTworczejRow> OnCalcReadOnly;
            
            /// <summary>
            /// Appends value to the ProjektBeforeEdit chain. Trace: the field starts null. Adding A
            /// gives Combine(null, A), which is A alone. Adding B gives a multicast of A then B.
            /// Adding A again gives A, B, A, so the same handler can be listed twice and runs
            /// twice. Adding null leaves the chain as it was.
            /// </summary>
            public static void AddProjektBeforeEdit(RowDelegate<PozycjaPracyTworczejRow, string> value) {
                // Delegate.Combine returns a new Delegate and leaves the old chain unchanged. That
                // new value must be cast back to the field's type and written back, or the added
                // handler would be lost.
                ProjektBeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, string>)(Delegate.Combine(ProjektBeforeEdit, value)));
            }
            
            /// <summary>
            /// Same append pattern as the BeforeEdit method above, but for the row-only chain.
            /// Handlers run in the order of their Add calls.
            /// </summary>
            public static void AddProjektAfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                ProjektAfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(ProjektAfterEdit, value)));
            }

            /// <summary>
            /// Combining always appends at the end, so a handler added here after others runs last
            /// among Dzien1BeforeEdit handlers.
            /// </summary>
            public static void AddDzien1BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien1BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien1BeforeEdit, value)));
            }
            
            /// <summary>
            /// Appends to Dzien1AfterEdit only. A handler needed on several days has to be added
            /// once per day through each day's method.
            /// </summary>
            public static void AddDzien1AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien1AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien1AfterEdit, value)));
            }

            /// <summary>
            /// The cast to RowDelegate&lt;PozycjaPracyTworczejRow, int&gt; matches the field's type
            /// exactly. If the field's type were changed without changing this cast, the code would
            /// no longer compile.
            /// </summary>
            public static void AddDzien2BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien2BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien2BeforeEdit, value)));
            }
            
            public static void AddDzien2AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien2AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien2AfterEdit, value)));
            }

            public static void AddDzien3BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien3BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien3BeforeEdit, value)));
            }
            
            public static void AddDzien3AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien3AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien3AfterEdit, value)));
            }

            public static void AddDzien4BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien4BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien4BeforeEdit, value)));
            }
            
            public static void AddDzien4AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien4AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien4AfterEdit, value)));
            }

            public static void AddDzien5BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien5BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien5BeforeEdit, value)));
            }
            
            public static void AddDzien5AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien5AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien5AfterEdit, value)));
            }

            public static void AddDzien6BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien6BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien6BeforeEdit, value)));
            }
            
            public static void AddDzien6AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien6AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien6AfterEdit, value)));
            }

            public static void AddDzien7BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien7BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien7BeforeEdit, value)));
            }
            
            public static void AddDzien7AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien7AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien7AfterEdit, value)));
            }

            public static void AddDzien8BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien8BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien8BeforeEdit, value)));
            }
            
            public static void AddDzien8AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien8AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien8AfterEdit, value)));
            }

            public static void AddDzien9BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien9BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien9BeforeEdit, value)));
            }
            
            public static void AddDzien9AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien9AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien9AfterEdit, value)));
            }
            
            /// <summary>
            /// The two-digit days follow the same read, combine and write-back step as the
            /// single-digit ones, with nothing shared between days.
            /// </summary>
            public static void AddDzien10BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien10BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien10BeforeEdit, value)));
            }
            
            public static void AddDzien10AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien10AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien10AfterEdit, value)));
            }

            public static void AddDzien11BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien11BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien11BeforeEdit, value)));
            }
            
            public static void AddDzien11AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien11AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien11AfterEdit, value)));
            }

            public static void AddDzien12BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien12BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien12BeforeEdit, value)));
            }
            
            public static void AddDzien12AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien12AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien12AfterEdit, value)));
            }
            
            public static void AddDzien13BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien13BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien13BeforeEdit, value)));
            }
            
            public static void AddDzien13AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien13AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien13AfterEdit, value)));
            }

            /// <summary>
            /// Each call builds a new multicast delegate from the current field value. Any copy of
            /// the field taken before this call keeps the older chain without the new handler.
            /// </summary>
            public static void AddDzien14BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien14BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien14BeforeEdit, value)));
            }
            
            public static void AddDzien14AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien14AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien14AfterEdit, value)));
            }
            
            public static void AddDzien15BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien15BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien15BeforeEdit, value)));
            }
            
            public static void AddDzien15AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien15AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien15AfterEdit, value)));
            }

            public static void AddDzien16BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien16BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien16BeforeEdit, value)));
            }
            
            public static void AddDzien16AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien16AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien16AfterEdit, value)));
            }
            
            public static void AddDzien17BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien17BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien17BeforeEdit, value)));
            }
            
            public static void AddDzien17AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien17AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien17AfterEdit, value)));
            }

            public static void AddDzien18BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien18BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien18BeforeEdit, value)));
            }
            
            public static void AddDzien18AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien18AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien18AfterEdit, value)));
            }
            
            public static void AddDzien19BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien19BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien19BeforeEdit, value)));
            }
            
            public static void AddDzien19AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien19AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien19AfterEdit, value)));
            }

            /// <summary>
            /// Passing the same handler instance twice lists it twice in Dzien20BeforeEdit.
            /// Delegate.Combine does not drop duplicates, so the handler is invoked twice.
            /// </summary>
            public static void AddDzien20BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien20BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien20BeforeEdit, value)));
            }
            
            public static void AddDzien20AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien20AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien20AfterEdit, value)));
            }
            
            public static void AddDzien21BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien21BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien21BeforeEdit, value)));
            }
            
            public static void AddDzien21AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien21AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien21AfterEdit, value)));
            }

            public static void AddDzien22BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien22BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien22BeforeEdit, value)));
            }
            
            public static void AddDzien22AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                Dzien22AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien22AfterEdit, value)));
            }
            
            /// <summary>
            /// Appends to Dzien23BeforeEdit. Like every Add method here, it returns nothing, so a
            /// caller cannot tell whether the chain was empty before the call.
            /// </summary>
            public static void AddDzien23BeforeEdit(RowDelegate<PozycjaPracyTworczejRow, int> value) {
                Dzien23BeforeEdit = ((RowDelegate<PozycjaPracyTworczejRow, int>)(Delegate.Combine(Dzien23BeforeEdit, value)));
            }
            
            /// <summary>
            /// Appends to the Dzien23AfterEdit chain using the row-only delegate type, in the same
            /// way as the earlier AfterEdit methods.
            /// </summary>
            public static void AddDzien23AfterEdit(RowDelegate<PozycjaPracyTworczejRow> value) {
                // If value is null, Combine returns the existing chain, and the write-back stores
                // that same chain again, so the hook keeps its handlers.
                Dzien23AfterEdit = ((RowDelegate<PozycjaPracyTworczejRow>)(Delegate.Combine(Dzien23AfterEdit, value)));
            }
        }
    }
}
