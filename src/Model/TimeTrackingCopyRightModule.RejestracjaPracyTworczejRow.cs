/*
 * Holds the data and hooks for a creative-work registration row in a Soneta business module. The
 * row's properties read from and write to a separate record object. Getters load that record
 * lazily when it is null, and setters call GetEdit before assigning. Around each write, static
 * delegates in RejestracjaPracyTworczejSchema run before the edit (with the value by ref, so a
 * hook can replace it) and after it. The record type stores the fields, clones itself with copies
 * of the nested objects, and loads fields from a RecordReader in a fixed sequence. When a new row
 * is added, it registers required-field verifiers with the session.
 */
using System;
using System.ComponentModel;
using Soneta.Business;
using Soneta.Types;
using Soneta.Business.App;
using Soneta.Core;
using Soneta.Business.UI;

using Model=dorbenor.timetracking.copyright.Model;
using Soneta.Kadry;
using Soneta.Workflow;
using dorbenor.timetracking.Enums;

namespace dorbenor.timetracking.copyright.Model
{
public partial class TimeTrackingCopyRightModule : Module
{



public abstract partial class RejestracjaPracyTworczejRow : GuidedRow, IRowInvoker
{
	/// <summary>
	/// Every scalar property below has the same shape: lazy record load in the getter, then
	/// before-hook, GetEdit, assignment and after-hook in the setter.
	/// </summary>
	[Category("Ogólne"), Caption("Potwierdzenie zapoznania się z procedurą"), Description("Potwierdzenie zapoznania się z procedurą CR")]
	public bool PotwierdzenieProceduryCr
	{
		get
		{
			// A row whose record has not been read yet gets it here, so the next line can
			// dereference record.
			if (record == null)
				GetRecord();
			return record.PotwierdzenieProceduryCr;
		}
		set
		{
			// The hook gets value by ref, so whatever it leaves in value is what gets stored. It
			// runs before GetEdit, so a hook that throws stops the setter before the record is
			// touched.
			RejestracjaPracyTworczejSchema.PotwierdzenieProceduryCrBeforeEdit?.Invoke(this, ref value);

			// The argument is true only while no record is loaded. The following assignment
			// dereferences record, so it relies on this call providing one.
			GetEdit(record == null);
			record.PotwierdzenieProceduryCr = value;

			// Runs only after the record holds the new value, and not at all if any earlier step
			// threw.
			RejestracjaPracyTworczejSchema.PotwierdzenieProceduryCrAfterEdit?.Invoke(this);
		}
	}


	/// <summary>
	/// The length limit applies after trimming. Null is neither trimmed nor measured, as for Symbol.
	/// </summary>
	[MaxLength(KatalogCrLength)]
	public string KatalogCr
	{
		get
		{
			if (record == null)
				GetRecord();
			return record.KatalogCr;
		}
		set
		{
			RejestracjaPracyTworczejSchema.KatalogCrBeforeEdit?.Invoke(this, ref value);

			// Only trailing whitespace is removed, so "abc  " is stored as "abc" while leading
			// spaces stay.
			if (value != null) value = value.TrimEnd();
			// The check runs before GetEdit, so an overlong value throws with the record
			// unchanged, although the before-edit hook has already run.
			if (value != null && value.Length > KatalogCrLength)
				throw new ValueToLongException(this, "KatalogCr", KatalogCrLength);
			GetEdit(record == null);
			record.KatalogCr = value;

			RejestracjaPracyTworczejSchema.KatalogCrAfterEdit?.Invoke(this);
		}
	}

	/// <summary>
	/// Follows the same getter and setter pattern as above with no extra validation, so any Percent
	/// value a hook passes through is stored as is.
	/// </summary>
	[Caption("Procent")]
	public Percent Procent
	{
		get
		{
			if (record == null)
				GetRecord();
			return record.Procent;
		}
		set
		{
			RejestracjaPracyTworczejSchema.ProcentBeforeEdit?.Invoke(this, ref value);

			GetEdit(record == null);
			record.Procent = value;

			RejestracjaPracyTworczejSchema.ProcentAfterEdit?.Invoke(this);
		}
	}

	[Caption("Koszty 50 inne umowy")]
	public DoubleCy Koszty50Other
	{
		get
		{
			if (record == null)
				GetRecord();
			return record.Koszty50Other;
		}
		set
		{
			RejestracjaPracyTworczejSchema.Koszty50OtherBeforeEdit?.Invoke(this, ref value);

			GetEdit(record == null);
			record.Koszty50Other = value;

			RejestracjaPracyTworczejSchema.Koszty50OtherAfterEdit?.Invoke(this);
		}
	}

	/// <summary>
	/// No range check is made here; a zero or any other Time value is written straight to the
	/// record.
	/// </summary>
	[Caption("Liczba godzin pracy twórczej")]
	public Time IloscGodzinCr
	{
		get
		{
			if (record == null)
				GetRecord();
			return record.IloscGodzinCr;
		}
		set
		{
			RejestracjaPracyTworczejSchema.IloscGodzinCrBeforeEdit?.Invoke(this, ref value);

			GetEdit(record == null);
			record.IloscGodzinCr = value;

			RejestracjaPracyTworczejSchema.IloscGodzinCrAfterEdit?.Invoke(this);
		}
	}

	[Caption("Wniosek powiazany z anulowanym wnioskiem")]
	public virtual RejestracjaPracyTworczej WniosekCrPowiazany
	{
		get
		{
			if (record == null)
				GetRecord();
			// The record field is passed by reference, so resolving the stored reference into a
			// row may also update what the record holds.
			return (RejestracjaPracyTworczej)GetRowReference(ref record.WniosekCrPowiazany);
		}
		set
		{
			RejestracjaPracyTworczejSchema.WniosekCrPowiazanyBeforeEdit?.Invoke(this, ref value);

			GetEdit(record == null);
			record.WniosekCrPowiazany = value;
			// Only a row whose State is not None resyncs the key set for this reference after the
			// change; a row still in state None skips it.
			if (State != RowState.None) ResyncSet(keyInfoRejestracjaPracyTworczejWniosekCrPowiazany);

			RejestracjaPracyTworczejSchema.WniosekCrPowiazanyAfterEdit?.Invoke(this);
		}
	}

	[Caption("Powód anulowania kierownika")]
	public MemoText PowodAnulowaniaKierownika
	{
		get
		{
			if (record == null)
				GetRecord();
			// The memo is created on first read, so this getter does not return null even when the
			// setter stored null; the next get replaces a null with a fresh MemoText.
			if (record.PowodAnulowaniaKierownika == null)
				record.PowodAnulowaniaKierownika = CreateMemoText("PowodAnulowaniaKierownika");
			return record.PowodAnulowaniaKierownika;
		}
		set
		{
			RejestracjaPracyTworczejSchema.PowodAnulowaniaKierownikaBeforeEdit?.Invoke(this, ref value);

			GetEdit(record == null);
			record.PowodAnulowaniaKierownika = value;

			RejestracjaPracyTworczejSchema.PowodAnulowaniaKierownikaAfterEdit?.Invoke(this);
		}
	}

	[Caption("Opis")]
	public MemoText OpisCopyright
	{
		get
		{
			if (record == null)
				GetRecord();
			// Same lazy creation as PowodAnulowaniaKierownika, under the field name OpisCopyright.
			if (record.OpisCopyright == null)
				record.OpisCopyright = CreateMemoText("OpisCopyright");
			return record.OpisCopyright;
		}
		set
		{
			RejestracjaPracyTworczejSchema.OpisCopyrightBeforeEdit?.Invoke(this, ref value);

			GetEdit(record == null);
			record.OpisCopyright = value;

			RejestracjaPracyTworczejSchema.OpisCopyrightAfterEdit?.Invoke(this);
		}
	}


	/// <summary>
	/// Child rows are those whose RejestracjaPracyTworczej reference points at this row.
	/// </summary>
	[ChildTable("PozycjaPracyTworczej", "dorbenor.timetracking.copyright.Model.PozycjaPracyTworczej", "RejestracjaPracyTworczej")]
	public SubTable<Model::PozycjaPracyTworczej> PozycjaPracyTworczej
	{
		// Each access builds a new subtable through the module's WgRejestracjaPracyTworczej key,
		// filtered to this row.
		get { return (SubTable<Model::PozycjaPracyTworczej>) Module.PozPracyTworczej.WgRejestracjaPracyTworczej.CreateSubTable(this); }
	}


	/// <summary>
	/// Casts the base table to the concrete table type, so Module below depends on that cast
	/// succeeding.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public Model::RejPracyTworczej Table { get { return (Model::RejPracyTworczej) base.Table; } }
	[System.ComponentModel.Browsable(false)]
	public TimeTrackingCopyRightModule Module { get { return this.Table.Module; } }

	protected override Soneta.Business.App.TableInfo TableInfo { get { return RejPracyTworczejTableInfo; } }

	/// <summary>
	/// The base calculation comes first, then a registered hook may raise or lower the result
	/// through the ref parameter. Being sealed, this is the only place to change it.
	/// </summary>
	public sealed override AccessRights GetObjectRight()
	{
		AccessRights vResult = CalcObjectRight();
		RejestracjaPracyTworczejSchema.OnCalcObjectRight?.Invoke(this, ref vResult);
		return vResult;
	}

	/// <summary>
	/// Same pattern as GetObjectRight, applied to rights derived from parent rows.
	/// </summary>
	protected sealed override AccessRights GetParentsObjectRight()
	{
		AccessRights vResult = CalcParentsObjectRight();
		RejestracjaPracyTworczejSchema.OnCalcParentsObjectRight?.Invoke(this, ref vResult);
		return vResult;
	}

	/// <summary>
	/// Starts from false, so without a subscriber on OnCalcReadOnly this method never marks the row
	/// read-only.
	/// </summary>
	protected override bool CalcReadOnly()
	{
		bool vResult = false;
		RejestracjaPracyTworczejSchema.OnCalcReadOnly?.Invoke(this, ref vResult);
		return vResult;
	}

	#region RequiredVerifiers

	/// <summary>
	/// Each verifier names one field and checks it against that field's empty value. A date counts
	/// as missing when equal to Date.MinValue, and a reference counts as missing when null.
	/// </summary>
	class DataRequiredVerifier : RequiredVerifier
	{
		internal DataRequiredVerifier(IRow row)
			: base(row, "Data")
		{
		}

		protected override bool IsValid()
		{
			// A Data left at Date.MinValue fails, so the row cannot pass verification without a
			// real date.
			return ((RejestracjaPracyTworczejRow)Row).Data != Date.MinValue;
		}
	}

	class KierownikRequiredVerifier : RequiredVerifier
	{
		internal KierownikRequiredVerifier(IRow row)
			: base(row, "Kierownik")
		{
		}

		protected override bool IsValid()
		{
			return ((RejestracjaPracyTworczejRow)Row).Kierownik != null;
		}
	}

	class WFWorkflowRequiredVerifier : RequiredVerifier
	{
		internal WFWorkflowRequiredVerifier(IRow row)
			: base(row, "WFWorkflow")
		{
		}

		protected override bool IsValid()
		{
			return ((RejestracjaPracyTworczejRow)Row).WFWorkflow != null;
		}
	}

	class OkresDzienRequiredVerifier : RequiredVerifier
	{
		internal OkresDzienRequiredVerifier(IRow row)
			: base(row, "OkresDzien")
		{
		}

		protected override bool IsValid()
		{
			// OkresDzien uses the same Date.MinValue test as Data.
			return ((RejestracjaPracyTworczejRow)Row).OkresDzien != Date.MinValue;
		}
	}

	#endregion


	/// <summary>
	/// Verifiers are added only for newly added rows; OnLoaded registers none, so loaded rows are
	/// not checked by these four.
	/// </summary>
	protected override void OnAdded()
	{
		base.OnAdded();
		Session.Verifiers.Add(new DataRequiredVerifier(this));
		Session.Verifiers.Add(new KierownikRequiredVerifier(this));
		Session.Verifiers.Add(new WFWorkflowRequiredVerifier(this));
		Session.Verifiers.Add(new OkresDzienRequiredVerifier(this));

		// The hook runs after the verifiers are registered, so a subscriber can fill the required
		// fields before the session checks them.
		RejestracjaPracyTworczejSchema.OnAdded?.Invoke(this);
	}

	protected override void OnLoaded()
	{
		base.OnLoaded();
		RejestracjaPracyTworczejSchema.OnLoaded?.Invoke(this);
	}

	protected override void OnEditing()
	{
		base.OnEditing();
		RejestracjaPracyTworczejSchema.OnEditing?.Invoke(this);
	}

	protected override void OnDeleting()
	{
		base.OnDeleting();
		RejestracjaPracyTworczejSchema.OnDeleting?.Invoke(this);
	}

	protected override void OnDeleted()
	{
		base.OnDeleted();
		RejestracjaPracyTworczejSchema.OnDeleted?.Invoke(this);
	}

	protected override void OnRepacked()
	{
		base.OnRepacked();
		RejestracjaPracyTworczejSchema.OnRepacked?.Invoke(this);
	}

	/// <summary>
	/// Hands the invoker the Numer member only, not this row.
	/// </summary>
	void IRowInvoker.Invoke(Action<RowBase> invoker)
	{
		invoker(Numer);
	}
}

/// <summary>
/// Plain field storage for the row. Required and MaxLength attributes mark the rules, while the row
/// setters do the trimming and length checks.
/// </summary>
public sealed class RejestracjaPracyTworczejRecord : GuidedRecord
{
	[Required]
	public TypWnioskuCr TypCr = default(TypWnioskuCr);
	public CoreModule.NumerDokumentuRecord Numer = new CoreModule.NumerDokumentuRecord();
	[MaxLength(RejestracjaPracyTworczejRow.SymbolLength)]
	public String Symbol = "";
	[Required]
	public Date Data = new Date();
	public Date DataAkceptacji = new Date();
	public Date DataZlozeniaCr = new Date();
	public Date DataAnulowania = new Date();
	[ParentTable("DefWniosku")]
	public IRow Definicja = null;
	[ParentTable("Pracownik"), Required]
	public IRow Pracownik = null;
	[ParentTable("Pracownik"), Required]
	public IRow Kierownik = null;
	[ParentTable("Pracownik")]
	public IRow AnulowanieKierownik = null;
	[ParentTable("WFWorkflow"), Required]
	public IRow WFWorkflow = null;
	[Required]
	public YearMonth Okres = new YearMonth();
	[Required]
	public Date OkresDzien = new Date();
	[ParentTable("WFWorkflow")]
	public IRow AnulowanieWFWorkflow = null;
	public StatusWniosku StatusWniosku = default(StatusWniosku);
	public FromTo OkresRoliczeniowy = new FromTo();
	public MemoText Komentarz = null;
	public MemoText HistoriaKomentarzy = null;
	public bool BylaDodatkowaAkceptacja = false;
	public bool BylaDodatkowaAkceptacjaAnulowanie = false;
	public bool OswiadczenieProceduryCr = false;
	public bool PotwierdzenieProceduryCr = false;
	[MaxLength(RejestracjaPracyTworczejRow.KatalogCrLength)]
	public String KatalogCr = "";
	public Percent Procent = new Percent();
	public DoubleCy Koszty50Other = new DoubleCy();
	public Time IloscGodzinCr = new Time();
	[ParentTable("RejestracjaPracyTworczej")]
	public IRow WniosekCrPowiazany = null;
	public MemoText PowodAnulowaniaKierownika = null;
	public MemoText OpisCopyright = null;

	public override Record Clone()
	{
		// MemberwiseClone copies fields shallowly. Numer and every non-null memo are then cloned,
		// so editing the copy does not change those objects in the original. Row references stay
		// shared.
		RejestracjaPracyTworczejRecord result = (RejestracjaPracyTworczejRecord)MemberwiseClone();
		result.Numer = (CoreModule.NumerDokumentuRecord)Numer.Clone();
		if (Komentarz != null) result.Komentarz = Komentarz.Clone();
		if (HistoriaKomentarzy != null) result.HistoriaKomentarzy = HistoriaKomentarzy.Clone();
		if (PowodAnulowaniaKierownika != null) result.PowodAnulowaniaKierownika = PowodAnulowaniaKierownika.Clone();
		if (OpisCopyright != null) result.OpisCopyright = OpisCopyright.Clone();
		return result;
	}

	/// <summary>
	/// Fields are read one after another from the reader, so this order must match the sequence in
	/// which the data was written. Load assigns no memo field; those keep their current values and
	/// the row getters create them when null.
	/// </summary>
	public override void Load(RecordReader creator)
	{
		Guid = creator.Read_guid();
		TypCr = (TypWnioskuCr)creator.Read_int();
		Numer.Load(creator);
		Symbol = creator.Read_string();
		Data = creator.Read_date();
		DataAkceptacji = creator.Read_date();
		DataZlozeniaCr = creator.Read_date();
		DataAnulowania = creator.Read_date();
		Definicja = creator.Read_Row("DefWnioski");
		Pracownik = creator.Read_Row("Pracownicy");
		Kierownik = creator.Read_Row("Pracownicy");
		AnulowanieKierownik = creator.Read_Row("Pracownicy");
		WFWorkflow = creator.Read_Row("WFWorkflows");
		Okres = creator.Read_YearMonth();
		OkresDzien = creator.Read_date();
		AnulowanieWFWorkflow = creator.Read_Row("WFWorkflows");
		StatusWniosku = (StatusWniosku)creator.Read_int();
		OkresRoliczeniowy = creator.Read_FromTo();
		BylaDodatkowaAkceptacja = creator.Read_boolean();
		BylaDodatkowaAkceptacjaAnulowanie = creator.Read_boolean();
		OswiadczenieProceduryCr = creator.Read_boolean();
		PotwierdzenieProceduryCr = creator.Read_boolean();
		KatalogCr = creator.Read_string();
		Procent = creator.Read_percent();
		Koszty50Other = creator.Read_doublecy();
		IloscGodzinCr = creator.Read_time();
		// This reference is resolved through RejPracyTworczejTableInfo rather than by a table name
		// string as the other references are.
		WniosekCrPowiazany = creator.Read_Row(RejPracyTworczejTableInfo);
	}
}

public static partial class RejestracjaPracyTworczejSchema
{
	internal static RowDelegate<RejestracjaPracyTworczejRow, String> SymbolBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> SymbolAfterEdit;
	/// <summary>
	/// Delegate.Combine appends to the chain, and a null chain just becomes the new delegate.
	/// Subscribers run in registration order, and because value is passed by ref each one sees the
	/// previous one's change.
	/// </summary>
	public static void AddSymbolBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, String> value)
	{
		SymbolBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, String>) Delegate.Combine(SymbolBeforeEdit, value);
	}
	public static void AddSymbolAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
	{
		SymbolAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>) Delegate.Combine(SymbolAfterEdit, value);
	}
	/// <summary>
	/// These fields are internal, so only code in the same assembly can attach handlers to them
	/// directly.
	/// </summary>
	internal static RowDelegate<RejestracjaPracyTworczejRow, Date> DataBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> DataAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, Date> DataAkceptacjiBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> DataAkceptacjiAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, Date> DataZlozeniaCrBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> DataZlozeniaCrAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, Date> DataAnulowaniaBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> DataAnulowaniaAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, Pracownik> KierownikBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> KierownikAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, Pracownik> AnulowanieKierownikBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> AnulowanieKierownikAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, WFWorkflow> WFWorkflowBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> WFWorkflowAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, Date> OkresDzienBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> OkresDzienAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, WFWorkflow> AnulowanieWFWorkflowBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> AnulowanieWFWorkflowAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, StatusWniosku> StatusWnioskuBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> StatusWnioskuAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, FromTo> OkresRoliczeniowyBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> OkresRoliczeniowyAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, MemoText> KomentarzBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> KomentarzAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, MemoText> HistoriaKomentarzyBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> HistoriaKomentarzyAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, Boolean> BylaDodatkowaAkceptacjaBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> BylaDodatkowaAkceptacjaAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, Boolean> BylaDodatkowaAkceptacjaAnulowanieBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> BylaDodatkowaAkceptacjaAnulowanieAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, Boolean> OswiadczenieProceduryCrBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> OswiadczenieProceduryCrAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, Boolean> PotwierdzenieProceduryCrBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> PotwierdzenieProceduryCrAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, String> KatalogCrBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> KatalogCrAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, Percent> ProcentBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> ProcentAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, DoubleCy> Koszty50OtherBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> Koszty50OtherAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, Time> IloscGodzinCrBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> IloscGodzinCrAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, RejestracjaPracyTworczej> WniosekCrPowiazanyBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> WniosekCrPowiazanyAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, MemoText> PowodAnulowaniaKierownikaBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> PowodAnulowaniaKierownikaAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow, MemoText> OpisCopyrightBeforeEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> OpisCopyrightAfterEdit;
	internal static RowDelegate<RejestracjaPracyTworczejRow> OnLoaded;
	internal static RowDelegate<RejestracjaPracyTworczejRow> OnAdded;
	internal static RowDelegate<RejestracjaPracyTworczejRow> OnEditing;
	internal static RowDelegate<RejestracjaPracyTworczejRow> OnDeleting;
	internal static RowDelegate<RejestracjaPracyTworczejRow> OnDeleted;
	internal static RowDelegate<RejestracjaPracyTworczejRow> OnRepacked;
	/// <summary>
	/// Handlers here receive the computed result by ref and may replace it, as GetObjectRight,
	/// GetParentsObjectRight and CalcReadOnly show.
	/// </summary>
	internal static RowAccessRightsDelegate<RejestracjaPracyTworczejRow> OnCalcObjectRight;
	internal static RowAccessRightsDelegate<RejestracjaPracyTworczejRow> OnCalcParentsObjectRight;
	internal static RowReadOnlyDelegate<RejestracjaPracyTworczejRow> OnCalcReadOnly;
}


}
}
