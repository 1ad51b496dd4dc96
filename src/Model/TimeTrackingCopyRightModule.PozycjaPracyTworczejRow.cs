/*
 * Defines the row and record types for one line of a RejestracjaPracyTworczej: a project name and
 * 31 whole-number day counts. PozycjaPracyTworczejRow reads each field from its
 * PozycjaPracyTworczejRecord and loads the record on first access. Every setter passes the value
 * through a PozycjaPracyTworczejSchema before-edit hook, opens the row for editing, stores the
 * value and calls the after-edit hook. Rights, read-only state and row events likewise run the
 * base logic first and then let a schema hook change the result or react to it.
 * PozycjaPracyTworczejRecord holds the stored values, defaulting to an empty project and zero
 * days, and reads them back in a fixed order.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using Soneta.Business;
using Soneta.Types;

namespace dorbenor.timetracking.copyright.Model
{
	public partial class TimeTrackingCopyRightModule : Module
	{

		public abstract partial class PozycjaPracyTworczejRow : Row
		{

			#region Construction

			/// <summary>
			/// Takes no parent and fetches no record; the getters load the record lazily when it is
			/// still null.
			/// </summary>
			protected PozycjaPracyTworczejRow(RowCreator creator) : base(false)
			{
			}

			/// <summary>
			/// Creates a new line owned by the given request; the record is fetched first so the
			/// parent reference can be written into it.
			/// </summary>
			protected PozycjaPracyTworczejRow(RejestracjaPracyTworczej rejestracjapracytworczej) : base(true)
			{
				GetRecord();
				record.RejestracjaPracyTworczej = rejestracjapracytworczej;
			}

			#endregion

			/// <summary>
			/// Returns null for every line; the link to the request is kept only through the
			/// RejestracjaPracyTworczej relation.
			/// </summary>
			protected override Row PrimaryRow {
				get {
					return null;
				}
			}

			#region Relations

			/// <summary>
			/// Resolves the stored reference to the typed request row through GetRowReference,
			/// loading the record first if needed; there is no setter, and this class writes the
			/// parent only in the constructor.
			/// </summary>
			[
			Caption("Rejestracja pracy twórczej"),
			Category("Ogólne"),
			Description("Rejestracja pracy twórczej")
			]
			public virtual RejestracjaPracyTworczej RejestracjaPracyTworczej {
				get {
					if (record == null) GetRecord();
					return (RejestracjaPracyTworczej)GetRowReference(ref record.RejestracjaPracyTworczej);
				}
			}

			#endregion

			/// <summary>
			/// Projekt is capped at ProjektLength characters, and the record's field carries the
			/// same MaxLength.
			/// </summary>
			[Caption("Projekt"), MaxLength(ProjektLength)]
			public string Projekt {
				get {
					if (record == null) GetRecord();
					return record.Projekt;
				}
				set {
					// The hook may replace the value through ref, and trailing whitespace is
					// trimmed only after that, so the length check sees the trimmed text. A value
					// of ProjektLength characters plus two trailing spaces passes, while one
					// character too many after trimming throws ValueToLongException before the
					// record is touched. Null passes through unchanged.
					PozycjaPracyTworczejSchema.ProjektBeforeEdit?.Invoke(this, ref value);
					value = value?.TrimEnd();
					if (value != null && value.Length > ProjektLength)
						throw new ValueToLongException(this, "Projekt", ProjektLength);
					// GetEdit runs only after the length check, so a rejected value leaves the row
					// unedited; its first argument tells whether the record is still unloaded.
					GetEdit(record == null, false);
					record.Projekt = value;
					PozycjaPracyTworczejSchema.ProjektAfterEdit?.Invoke(this);
				}
			}
			/// <summary>
			/// Every DzienN property, 1 to 31, follows this pattern: the getter loads the record if
			/// needed, and the setter calls DzienNBeforeEdit, which may replace the value, then
			/// GetEdit, the store and DzienNAfterEdit. No range is checked in this class, so zero
			/// or negative counts are stored unless a hook changes them.
			/// </summary>
			public int Dzien1 {
				get {
					if (record == null) GetRecord();
					return record.Dzien1;
				}
				set {
					// The before-edit hook gets the value by ref before anything is written, and
					// the after-edit hook runs only once the new value is in the record.
					PozycjaPracyTworczejSchema.Dzien1BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien1 = value;
					PozycjaPracyTworczejSchema.Dzien1AfterEdit?.Invoke(this);
				}
			}
			public int Dzien2 {
				get {
					if (record == null) GetRecord();
					return record.Dzien2;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien2BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien2 = value;
					PozycjaPracyTworczejSchema.Dzien2AfterEdit?.Invoke(this);
				}
			}
			public int Dzien3 {
				get {
					if (record == null) GetRecord();
					return record.Dzien3;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien3BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien3 = value;
					PozycjaPracyTworczejSchema.Dzien3AfterEdit?.Invoke(this);
				}
			}
			public int Dzien4 {
				get {
					if (record == null) GetRecord();
					return record.Dzien4;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien4BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien4 = value;
					PozycjaPracyTworczejSchema.Dzien4AfterEdit?.Invoke(this);
				}
			}
			public int Dzien5 {
				get {
					if (record == null) GetRecord();
					return record.Dzien5;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien5BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien5 = value;
					PozycjaPracyTworczejSchema.Dzien5AfterEdit?.Invoke(this);
				}
			}
			public int Dzien6 {
				get {
					if (record == null) GetRecord();
					return record.Dzien6;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien6BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien6 = value;
					PozycjaPracyTworczejSchema.Dzien6AfterEdit?.Invoke(this);
				}
			}
			public int Dzien7 {
				get {
					if (record == null) GetRecord();
					return record.Dzien7;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien7BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien7 = value;
					PozycjaPracyTworczejSchema.Dzien7AfterEdit?.Invoke(this);
				}
			}
			public int Dzien8 {
				get {
					if (record == null) GetRecord();
					return record.Dzien8;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien8BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien8 = value;
					PozycjaPracyTworczejSchema.Dzien8AfterEdit?.Invoke(this);
				}
			}
			public int Dzien9 {
				get {
					if (record == null) GetRecord();
					return record.Dzien9;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien9BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien9 = value;
					PozycjaPracyTworczejSchema.Dzien9AfterEdit?.Invoke(this);
				}
			}
			public int Dzien10 {
				get {
					if (record == null) GetRecord();
					return record.Dzien10;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien10BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien10 = value;
					PozycjaPracyTworczejSchema.Dzien10AfterEdit?.Invoke(this);
				}
			}
			public int Dzien11 {
				get {
					if (record == null) GetRecord();
					return record.Dzien11;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien11BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien11 = value;
					PozycjaPracyTworczejSchema.Dzien11AfterEdit?.Invoke(this);
				}
			}
			public int Dzien12 {
				get {
					if (record == null) GetRecord();
					return record.Dzien12;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien12BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien12 = value;
					PozycjaPracyTworczejSchema.Dzien12AfterEdit?.Invoke(this);
				}
			}
			public int Dzien13 {
				get {
					if (record == null) GetRecord();
					return record.Dzien13;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien13BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien13 = value;
					PozycjaPracyTworczejSchema.Dzien13AfterEdit?.Invoke(this);
				}
			}
			public int Dzien14 {
				get {
					if (record == null) GetRecord();
					return record.Dzien14;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien14BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien14 = value;
					PozycjaPracyTworczejSchema.Dzien14AfterEdit?.Invoke(this);
				}
			}
			public int Dzien15 {
				get {
					if (record == null) GetRecord();
					return record.Dzien15;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien15BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien15 = value;
					PozycjaPracyTworczejSchema.Dzien15AfterEdit?.Invoke(this);
				}
			}
			public int Dzien16 {
				get {
					if (record == null) GetRecord();
					return record.Dzien16;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien16BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien16 = value;
					PozycjaPracyTworczejSchema.Dzien16AfterEdit?.Invoke(this);
				}
			}
			public int Dzien17 {
				get {
					if (record == null) GetRecord();
					return record.Dzien17;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien17BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien17 = value;
					PozycjaPracyTworczejSchema.Dzien17AfterEdit?.Invoke(this);
				}
			}
			public int Dzien18 {
				get {
					if (record == null) GetRecord();
					return record.Dzien18;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien18BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien18 = value;
					PozycjaPracyTworczejSchema.Dzien18AfterEdit?.Invoke(this);
				}
			}
			public int Dzien19 {
				get {
					if (record == null) GetRecord();
					return record.Dzien19;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien19BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien19 = value;
					PozycjaPracyTworczejSchema.Dzien19AfterEdit?.Invoke(this);
				}
			}
			public int Dzien20 {
				get {
					if (record == null) GetRecord();
					return record.Dzien20;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien20BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien20 = value;
					PozycjaPracyTworczejSchema.Dzien20AfterEdit?.Invoke(this);
				}
			}
			public int Dzien21 {
				get {
					if (record == null) GetRecord();
					return record.Dzien21;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien21BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien21 = value;
					PozycjaPracyTworczejSchema.Dzien21AfterEdit?.Invoke(this);
				}
			}
			public int Dzien22 {
				get {
					if (record == null) GetRecord();
					return record.Dzien22;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien22BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien22 = value;
					PozycjaPracyTworczejSchema.Dzien22AfterEdit?.Invoke(this);
				}
			}
			public int Dzien23 {
				get {
					if (record == null) GetRecord();
					return record.Dzien23;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien23BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien23 = value;
					PozycjaPracyTworczejSchema.Dzien23AfterEdit?.Invoke(this);
				}
			}
			public int Dzien24 {
				get {
					if (record == null) GetRecord();
					return record.Dzien24;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien24BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien24 = value;
					PozycjaPracyTworczejSchema.Dzien24AfterEdit?.Invoke(this);
				}
			}
			public int Dzien25 {
				get {
					if (record == null) GetRecord();
					return record.Dzien25;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien25BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien25 = value;
					PozycjaPracyTworczejSchema.Dzien25AfterEdit?.Invoke(this);
				}
			}
			public int Dzien26 {
				get {
					if (record == null) GetRecord();
					return record.Dzien26;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien26BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien26 = value;
					PozycjaPracyTworczejSchema.Dzien26AfterEdit?.Invoke(this);
				}
			}
			public int Dzien27 {
				get {
					if (record == null) GetRecord();
					return record.Dzien27;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien27BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien27 = value;
					PozycjaPracyTworczejSchema.Dzien27AfterEdit?.Invoke(this);
				}
			}
			public int Dzien28 {
				get {
					if (record == null) GetRecord();
					return record.Dzien28;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien28BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien28 = value;
					PozycjaPracyTworczejSchema.Dzien28AfterEdit?.Invoke(this);
				}
			}
			/// <summary>
			/// Dzien29 to Dzien31 exist on every line, whatever the month; nothing here ties a day
			/// number to the month's length, so code that sums all 31 by name includes them.
			/// </summary>
			public int Dzien29 {
				get {
					if (record == null) GetRecord();
					return record.Dzien29;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien29BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien29 = value;
					PozycjaPracyTworczejSchema.Dzien29AfterEdit?.Invoke(this);
				}
			}
			public int Dzien30 {
				get {
					if (record == null) GetRecord();
					return record.Dzien30;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien30BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien30 = value;
					PozycjaPracyTworczejSchema.Dzien30AfterEdit?.Invoke(this);
				}
			}
			/// <summary>
			/// Dzien31 is the last day property, and it matches the last value that Load reads.
			/// </summary>
			public int Dzien31 {
				get {
					if (record == null) GetRecord();
					return record.Dzien31;
				}
				set {
					PozycjaPracyTworczejSchema.Dzien31BeforeEdit?.Invoke(this, ref value);
					GetEdit(record == null, false);
					record.Dzien31 = value;
					PozycjaPracyTworczejSchema.Dzien31AfterEdit?.Invoke(this);
				}
			}

			/// <summary>
			/// Table is hidden from property browsing and casts the base table to PozPracyTworczej;
			/// Module, below, is reached through it.
			/// </summary>
			[Browsable(false)]
			public new PozPracyTworczej Table { get { return (PozPracyTworczej)base.Table; } }
			[Browsable(false)]
			public TimeTrackingCopyRightModule Module { get { return Table.Module; } }
			/// <summary>
			/// Ties every line to the module's static PozPracyTworczejTableInfo.
			/// </summary>
			protected override Soneta.Business.App.TableInfo TableInfo {
				get {
					return TimeTrackingCopyRightModule.PozPracyTworczejTableInfo;
				}
			}

			#region GetRights

			/// <summary>
			/// Rights start from CalcObjectRight, and the OnCalcObjectRight hook may change them by
			/// ref; because the method is sealed, a subclass cannot change this order.
			/// </summary>
			public sealed override AccessRights GetObjectRight()
			{
				AccessRights rights = CalcObjectRight();
				PozycjaPracyTworczejSchema.OnCalcObjectRight?.Invoke(this, ref rights);
				return rights;
			}

			/// <summary>
			/// The same order applies to the rights taken from parent rows: the base calculation
			/// first, then the hook.
			/// </summary>
			protected sealed override AccessRights GetParentsObjectRight()
			{
					AccessRights rights = CalcParentsObjectRight();
					PozycjaPracyTworczejSchema.OnCalcParentsObjectRight?.Invoke(this, ref rights);
					return rights;
			}
			/// <summary>
			/// A line is editable by default; the result is false unless the OnCalcReadOnly hook
			/// sets it.
			/// </summary>
			protected override bool CalcReadOnly()
			{
				bool ret = false;
				PozycjaPracyTworczejSchema.OnCalcReadOnly?.Invoke(this, ref ret);
				return ret;
			}
			#endregion GetRights

			#region RowEvents
			/// <summary>
			/// Each event runs the base handler first and then the matching schema hook; when no
			/// hook is attached, the ?. call skips it.
			/// </summary>
			protected override void OnAdded()
			{
				base.OnAdded();
				PozycjaPracyTworczejSchema.OnAdded?.Invoke(this);
			}
			protected override void OnLoaded()
			{
				base.OnLoaded();
				PozycjaPracyTworczejSchema.OnLoaded?.Invoke(this);
			}

			protected override void OnEditing()
			{
				base.OnEditing();
				PozycjaPracyTworczejSchema.OnEditing?.Invoke(this);
			}

			protected override void OnDeleting()
			{
				base.OnDeleting();
				PozycjaPracyTworczejSchema.OnDeleting?.Invoke(this);
			}

			protected override void OnDeleted()
			{
				base.OnDeleted();
				PozycjaPracyTworczejSchema.OnDeleted?.Invoke(this);
			}

			protected override void OnRepacked()
			{
				base.OnRepacked();
				PozycjaPracyTworczejSchema.OnRepacked?.Invoke(this);
			}
			#endregion
		}

		#region Record
		/// <summary>
		/// Holds the stored values of one line; each field's default is what a new line starts
		/// with.
		/// </summary>
		public sealed class PozycjaPracyTworczejRecord : Record
		{
			/// <summary>
			/// The parent is kept as an untyped IRow marked with ParentTable; the row class casts
			/// it to the request type when reading.
			/// </summary>
			[
			ParentTable("RejestracjaPracyTworczej")
			]
			public IRow RejestracjaPracyTworczej;

			/// <summary>
			/// Defaults to an empty string, not null, so a line whose Projekt was never set
			/// compares equal to "".
			/// </summary>
			[MaxLength(PozycjaPracyTworczejRow.ProjektLength)]
			public string Projekt = "";

			/// <summary>
			/// All 31 day counts start at zero.
			/// </summary>
			public int Dzien1 = 0;
			public int Dzien2 = 0;
			public int Dzien3 = 0;
			public int Dzien4 = 0;
			public int Dzien5 = 0;
			public int Dzien6 = 0;
			public int Dzien7 = 0;
			public int Dzien8 = 0;
			public int Dzien9 = 0;
			public int Dzien10 = 0;
			public int Dzien11 = 0;
			public int Dzien12 = 0;
			public int Dzien13 = 0;
			public int Dzien14 = 0;
			public int Dzien15 = 0;
			public int Dzien16 = 0;
			public int Dzien17 = 0;
			public int Dzien18 = 0;
			public int Dzien19 = 0;
			public int Dzien20 = 0;
			public int Dzien21 = 0;
			public int Dzien22 = 0;
			public int Dzien23 = 0;
			public int Dzien24 = 0;
			public int Dzien25 = 0;
			public int Dzien26 = 0;
			public int Dzien27 = 0;
			public int Dzien28 = 0;
			public int Dzien29 = 0;
			public int Dzien30 = 0;
			public int Dzien31 = 0;

			/// <summary>
			/// MemberwiseClone makes a shallow copy, so the clone shares the same parent reference
			/// object.
			/// </summary>
			public override Record Clone()
			{
				return (PozycjaPracyTworczejRecord)MemberwiseClone();
			}

			/// <summary>
			/// Reads the fields in their declared order: parent row, Projekt, then Dzien1 to
			/// Dzien31. The reads are positional, so adding, removing or reordering a field needs
			/// the same change here, or every later value shifts by one.
			/// </summary>
			public override void Load(RecordReader creator)
			{
				// The parent is read as a row of the RejPracyTworczejTableInfo table.
				this.RejestracjaPracyTworczej = creator.Read_Row(RejPracyTworczejTableInfo);
				Projekt = creator.Read_string();
				Dzien1 = creator.Read_int();
				Dzien2 = creator.Read_int();
				Dzien3 = creator.Read_int();
				Dzien4 = creator.Read_int();
				Dzien5 = creator.Read_int();
				Dzien6 = creator.Read_int();
				Dzien7 = creator.Read_int();
				Dzien8 = creator.Read_int();
				Dzien9 = creator.Read_int();
				Dzien10 = creator.Read_int();
				Dzien11 = creator.Read_int();
				Dzien12 = creator.Read_int();
				Dzien13 = creator.Read_int();
				Dzien14 = creator.Read_int();
				Dzien15 = creator.Read_int();
				Dzien16 = creator.Read_int();
				Dzien17 = creator.Read_int();
				Dzien18 = creator.Read_int();
				Dzien19 = creator.Read_int();
				Dzien20 = creator.Read_int();
				Dzien21 = creator.Read_int();
				Dzien22 = creator.Read_int();
				Dzien23 = creator.Read_int();
				Dzien24 = creator.Read_int();
				Dzien25 = creator.Read_int();
				Dzien26 = creator.Read_int();
				Dzien27 = creator.Read_int();
				Dzien28 = creator.Read_int();
				Dzien29 = creator.Read_int();
				Dzien30 = creator.Read_int();
				// The thirty-first Read_int ends the record; the day reads must equal the 31 day
				// fields declared above.
				Dzien31 = creator.Read_int();
			}
		}
		#endregion Record
	}


}
