/*
 * Lets other code attach handlers to rejestracja pracy tworczej rows, and gives typed access to
 * the pozycja pracy tworczej table of the TimeTrackingCopyRightModule module. Each Add method in
 * the schema class appends a handler to a static delegate field through Delegate.Combine. Because
 * those fields are static, a registration is shared by every row and every session in the
 * application domain. The table class reads its parent key from the session's key collection and
 * builds PozycjaPracyTworczej rows in CreateRow. The row class keeps the typed record passed to
 * AssignRecord, and the relation key gives a SubTable of the positions that belong to one
 * rejestracja.
 */
namespace dorbenor.timetracking.copyright.Model
{
  using System;
  using System.Linq;
  using System.Linq.Expressions;
  using System.Text;
  using Soneta.Types;
  using Soneta.Business;
  using Soneta.Business.UI;
  using Soneta.Kadry;
  using Soneta.Workflow;
  using dorbenor.timetracking;
  using Soneta.Core;

  /// <summary>
  /// Module: TimeTrackingCopyRight
  /// Version: 2026.11.4.883
  /// </summary>
  public partial class TimeTrackingCopyRightModule : Module
  {
    public static partial class RejestracjaPracyTworczejSchema
    {
      /// <summary>
      /// Appends value to the invocation list of DataBeforeEdit. The handler receives the row
      /// together with a Date, the type of the field it guards. Combine does not remove duplicates,
      /// so registering the same handler twice makes it run twice. Handlers run in the order they
      /// were added.
      /// </summary>
      public static void AddDataBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, Date> value)
      {
        // Delegate.Combine returns the other operand when one side is null. The first registration
        // therefore just stores value, and passing null leaves the list as it was. The cast is
        // required because Combine returns the untyped Delegate base type.
        DataBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, Date>)Delegate.Combine(DataBeforeEdit, value);
      }
      
      /// <summary>
      /// AfterEdit hooks use the one-argument RowDelegate, so the handler gets only the row and
      /// must read any field value from the row itself.
      /// </summary>
      public static void AddDataAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        DataAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(DataAfterEdit, value);
      }
      
      /// <summary>
      /// Same pattern as DataBeforeEdit. Each date field has its own pair of static delegates, so a
      /// handler added here never runs for DataBeforeEdit.
      /// </summary>
      public static void AddDataAkceptacjiBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, Date> value)
      {
        DataAkceptacjiBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, Date>)Delegate.Combine(DataAkceptacjiBeforeEdit, value);
      }
      
      public static void AddDataAkceptacjiAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        DataAkceptacjiAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(DataAkceptacjiAfterEdit, value);
      }
      
      public static void AddDataZlozeniaCrBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, Date> value)
      {
        DataZlozeniaCrBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, Date>)Delegate.Combine(DataZlozeniaCrBeforeEdit, value);
      }
      
      public static void AddDataZlozeniaCrAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        DataZlozeniaCrAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(DataZlozeniaCrAfterEdit, value);
      }
      
      public static void AddDataAnulowaniaBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, Date> value)
      {
        DataAnulowaniaBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, Date>)Delegate.Combine(DataAnulowaniaBeforeEdit, value);
      }
      
      public static void AddDataAnulowaniaAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        DataAnulowaniaAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(DataAnulowaniaAfterEdit, value);
      }
      
      /// <summary>
      /// Kierownik hooks are typed with Pracownik. The generic argument keeps each field's handlers
      /// apart at compile time, so a Date handler cannot be registered here.
      /// </summary>
      public static void AddKierownikBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, Pracownik> value)
      {
        KierownikBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, Pracownik>)Delegate.Combine(KierownikBeforeEdit, value);
      }
      
      public static void AddKierownikAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        KierownikAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(KierownikAfterEdit, value);
      }
      
      public static void AddAnulowanieKierownikBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, Pracownik> value)
      {
        AnulowanieKierownikBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, Pracownik>)Delegate.Combine(AnulowanieKierownikBeforeEdit, value);
      }
      
      public static void AddAnulowanieKierownikAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        AnulowanieKierownikAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(AnulowanieKierownikAfterEdit, value);
      }
      
      /// <summary>
      /// The WFWorkflow value type comes from Soneta.Workflow, so handlers receive a workflow
      /// object rather than a key or an identifier.
      /// </summary>
      public static void AddWFWorkflowBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, WFWorkflow> value)
      {
        WFWorkflowBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, WFWorkflow>)Delegate.Combine(WFWorkflowBeforeEdit, value);
      }
      
      public static void AddWFWorkflowAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        WFWorkflowAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(WFWorkflowAfterEdit, value);
      }
      
      public static void AddOkresDzienBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, Date> value)
      {
        OkresDzienBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, Date>)Delegate.Combine(OkresDzienBeforeEdit, value);
      }
      
      public static void AddOkresDzienAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        OkresDzienAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(OkresDzienAfterEdit, value);
      }
      
      public static void AddAnulowanieWFWorkflowBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, WFWorkflow> value)
      {
        AnulowanieWFWorkflowBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, WFWorkflow>)Delegate.Combine(AnulowanieWFWorkflowBeforeEdit, value);
      }
      
      public static void AddAnulowanieWFWorkflowAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        AnulowanieWFWorkflowAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(AnulowanieWFWorkflowAfterEdit, value);
      }
      
      /// <summary>
      /// The enum is written fully qualified as dorbenor.timetracking.Enums.StatusWniosku, and a
      /// handler declared against any other enum type will not compile against this signature.
      /// </summary>
      public static void AddStatusWnioskuBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, dorbenor.timetracking.Enums.StatusWniosku> value)
      {
        StatusWnioskuBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, dorbenor.timetracking.Enums.StatusWniosku>)Delegate.Combine(StatusWnioskuBeforeEdit, value);
      }
      
      public static void AddStatusWnioskuAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        StatusWnioskuAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(StatusWnioskuAfterEdit, value);
      }
      
      /// <summary>
      /// The handler receives a FromTo from Soneta.Types, a value that carries both ends of a
      /// range. The Date hooks above receive a single day.
      /// </summary>
      public static void AddOkresRoliczeniowyBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, FromTo> value)
      {
        OkresRoliczeniowyBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, FromTo>)Delegate.Combine(OkresRoliczeniowyBeforeEdit, value);
      }
      
      public static void AddOkresRoliczeniowyAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        OkresRoliczeniowyAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(OkresRoliczeniowyAfterEdit, value);
      }
      
      /// <summary>
      /// Komentarz and HistoriaKomentarzy handlers receive MemoText instead of string. The
      /// KatalogCr hooks further down are the only field hooks here typed with plain string.
      /// </summary>
      public static void AddKomentarzBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, MemoText> value)
      {
        KomentarzBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, MemoText>)Delegate.Combine(KomentarzBeforeEdit, value);
      }
      
      public static void AddKomentarzAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        KomentarzAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(KomentarzAfterEdit, value);
      }
      
      public static void AddHistoriaKomentarzyBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, MemoText> value)
      {
        HistoriaKomentarzyBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, MemoText>)Delegate.Combine(HistoriaKomentarzyBeforeEdit, value);
      }
      
      public static void AddHistoriaKomentarzyAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        HistoriaKomentarzyAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(HistoriaKomentarzyAfterEdit, value);
      }
      
      /// <summary>
      /// Each bool field gets its own pair of delegates in the same way. A handler added to one
      /// flag does not run for BylaDodatkowaAkceptacjaAnulowanie, OswiadczenieProceduryCr or
      /// PotwierdzenieProceduryCr.
      /// </summary>
      public static void AddBylaDodatkowaAkceptacjaBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, bool> value)
      {
        BylaDodatkowaAkceptacjaBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, bool>)Delegate.Combine(BylaDodatkowaAkceptacjaBeforeEdit, value);
      }
      
      public static void AddBylaDodatkowaAkceptacjaAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        BylaDodatkowaAkceptacjaAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(BylaDodatkowaAkceptacjaAfterEdit, value);
      }
      
      public static void AddBylaDodatkowaAkceptacjaAnulowanieBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, bool> value)
      {
        BylaDodatkowaAkceptacjaAnulowanieBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, bool>)Delegate.Combine(BylaDodatkowaAkceptacjaAnulowanieBeforeEdit, value);
      }
      
      public static void AddBylaDodatkowaAkceptacjaAnulowanieAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        BylaDodatkowaAkceptacjaAnulowanieAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(BylaDodatkowaAkceptacjaAnulowanieAfterEdit, value);
      }
      
      public static void AddOswiadczenieProceduryCrBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, bool> value)
      {
        OswiadczenieProceduryCrBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, bool>)Delegate.Combine(OswiadczenieProceduryCrBeforeEdit, value);
      }
      
      public static void AddOswiadczenieProceduryCrAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        OswiadczenieProceduryCrAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(OswiadczenieProceduryCrAfterEdit, value);
      }
      
      public static void AddPotwierdzenieProceduryCrBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, bool> value)
      {
        PotwierdzenieProceduryCrBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, bool>)Delegate.Combine(PotwierdzenieProceduryCrBeforeEdit, value);
      }
      
      public static void AddPotwierdzenieProceduryCrAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        PotwierdzenieProceduryCrAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(PotwierdzenieProceduryCrAfterEdit, value);
      }
      
      public static void AddKatalogCrBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, string> value)
      {
        KatalogCrBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, string>)Delegate.Combine(KatalogCrBeforeEdit, value);
      }
      
      public static void AddKatalogCrAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        KatalogCrAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(KatalogCrAfterEdit, value);
      }
      
      /// <summary>
      /// Procent, Koszty50Other and IloscGodzinCr pass Percent, DoubleCy and Time values
      /// respectively. A handler must match the exact Soneta.Types struct; a plain double will not
      /// convert.
      /// </summary>
      public static void AddProcentBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, Percent> value)
      {
        ProcentBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, Percent>)Delegate.Combine(ProcentBeforeEdit, value);
      }
      
      public static void AddProcentAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        ProcentAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(ProcentAfterEdit, value);
      }
      
      public static void AddKoszty50OtherBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, DoubleCy> value)
      {
        Koszty50OtherBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, DoubleCy>)Delegate.Combine(Koszty50OtherBeforeEdit, value);
      }
      
      public static void AddKoszty50OtherAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        Koszty50OtherAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(Koszty50OtherAfterEdit, value);
      }
      
      public static void AddIloscGodzinCrBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, Time> value)
      {
        IloscGodzinCrBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, Time>)Delegate.Combine(IloscGodzinCrBeforeEdit, value);
      }
      
      public static void AddIloscGodzinCrAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        IloscGodzinCrAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(IloscGodzinCrAfterEdit, value);
      }
      
      /// <summary>
      /// WniosekCrPowiazany is typed with RejestracjaPracyTworczej, the same entity name as the
      /// rows these hooks serve, so its handlers receive another registration object.
      /// </summary>
      public static void AddWniosekCrPowiazanyBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, RejestracjaPracyTworczej> value)
      {
        WniosekCrPowiazanyBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, RejestracjaPracyTworczej>)Delegate.Combine(WniosekCrPowiazanyBeforeEdit, value);
      }
      
      public static void AddWniosekCrPowiazanyAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        WniosekCrPowiazanyAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(WniosekCrPowiazanyAfterEdit, value);
      }
      
      public static void AddPowodAnulowaniaKierownikaBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, MemoText> value)
      {
        PowodAnulowaniaKierownikaBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, MemoText>)Delegate.Combine(PowodAnulowaniaKierownikaBeforeEdit, value);
      }
      
      public static void AddPowodAnulowaniaKierownikaAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        PowodAnulowaniaKierownikaAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(PowodAnulowaniaKierownikaAfterEdit, value);
      }
      
      public static void AddOpisCopyrightBeforeEdit(RowDelegate<RejestracjaPracyTworczejRow, MemoText> value)
      {
        OpisCopyrightBeforeEdit = (RowDelegate<RejestracjaPracyTworczejRow, MemoText>)Delegate.Combine(OpisCopyrightBeforeEdit, value);
      }
      
      public static void AddOpisCopyrightAfterEdit(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        OpisCopyrightAfterEdit = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(OpisCopyrightAfterEdit, value);
      }
      
      /// <summary>
      /// From here on the hooks are tied to no single field. Each receives only the row, and
      /// Combine appends them in the same way as the field hooks above.
      /// </summary>
      public static void AddOnLoaded(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        OnLoaded = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(OnLoaded, value);
      }
      
      public static void AddOnAdded(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        OnAdded = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(OnAdded, value);
      }
      
      public static void AddOnEditing(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        OnEditing = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(OnEditing, value);
      }
      
      public static void AddOnDeleting(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        OnDeleting = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(OnDeleting, value);
      }
      
      public static void AddOnDeleted(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        OnDeleted = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(OnDeleted, value);
      }
      
      public static void AddOnRepacked(RowDelegate<RejestracjaPracyTworczejRow> value)
      {
        OnRepacked = (RowDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(OnRepacked, value);
      }
      
      /// <summary>
      /// Access-right hooks use RowAccessRightsDelegate rather than RowDelegate, so a handler needs
      /// that signature. The combining and ordering rules are the same.
      /// </summary>
      public static void AddOnCalcObjectRight(RowAccessRightsDelegate<RejestracjaPracyTworczejRow> value)
      {
        OnCalcObjectRight = (RowAccessRightsDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(OnCalcObjectRight, value);
      }
      
      public static void AddOnCalcParentsObjectRight(RowAccessRightsDelegate<RejestracjaPracyTworczejRow> value)
      {
        OnCalcParentsObjectRight = (RowAccessRightsDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(OnCalcParentsObjectRight, value);
      }
      
      /// <summary>
      /// Read-only hooks use RowReadOnlyDelegate, a third delegate shape, and are stored in
      /// OnCalcReadOnly apart from the access-right lists.
      /// </summary>
      public static void AddOnCalcReadOnly(RowReadOnlyDelegate<RejestracjaPracyTworczejRow> value)
      {
        OnCalcReadOnly = (RowReadOnlyDelegate<RejestracjaPracyTworczejRow>)Delegate.Combine(OnCalcReadOnly, value);
      }
    }
    
    /// <summary>
    /// Typed facade over the base Table. Each member hides or overrides a base member and casts its
    /// untyped result to the PozycjaPracyTworczej types.
    /// </summary>
    public abstract class PozycjaPracyTworczejTable : Table
    {
      /// <summary>
      /// For internal use.
      /// </summary>
      protected PozycjaPracyTworczejTable()
      {
      }
      
      /// <summary>
      /// Relation wg RejestracjaPracyTworczej
      /// </summary>
      /// <remarks>
      /// For internal use.
      /// </remarks>
      public RejestracjaPracyTworczejRelation WgRejestracjaPracyTworczej
      {
        get
        {
          // The key is read from Session.Keys under
          // keyInfoPozycjaPracyTworczejRejestracjaPracyTworczej on every access, not stored in the
          // table. The cast throws InvalidCastException if another key type sits under that entry.
          return (RejestracjaPracyTworczejRelation)Session.Keys[keyInfoPozycjaPracyTworczejRejestracjaPracyTworczej];
        }
      }

      public new TimeTrackingCopyRightModule Module
      {
        get
        {
          // This hides base.Module with new and does not override it. Code that holds a plain
          // Table reference still gets the untyped Module.
          return (TimeTrackingCopyRightModule)base.Module;
        }
      }
      
      /// <summary>
      /// Enables support for <see href="https://docs.microsoft.com/en-us/dotnet/csharp/linq/query-expression-basics">Query Expressions syntax</see> (e.g. using LINQ).
      /// </summary>
      public new IQueryable<PozycjaPracyTworczej> AsQuery()
      {
        // This calls the generic base AsQuery with the row type, so queries are built over
        // PozycjaPracyTworczej. Because new hides the base method, a call through a Table
        // reference gets the base version.
        return base.AsQuery<PozycjaPracyTworczej>();
      }
      
      public new PozycjaPracyTworczej this[int id]
      {
        get
        {
          // This looks the row up by ID through the base indexer and casts it. Only a
          // PozycjaPracyTworczej result passes the cast.
          return (PozycjaPracyTworczej)base[id];
        }
      }
      
      public new PozycjaPracyTworczej[] this[int[] ids]
      {
        get
        {
          // The array cast succeeds only when the runtime array returned by the base indexer has
          // PozycjaPracyTworczej or a derived element type. C# does not convert an object[]
          // element by element.
          return (PozycjaPracyTworczej[])base[ids];
        }
      }
      
      protected override Row CreateRow(RowCreator creator)
      {
        // Factory that the base Table uses to materialise rows. Every row this table creates is a
        // PozycjaPracyTworczej built from creator.
        return new PozycjaPracyTworczej(creator);
      }
      
      [Soneta.Langs.TranslateIgnore]
      protected sealed override void PrepareNames(StringBuilder names, string divider)
      {
        // Each name is written after divider, so the builder receives a divider before every name,
        // the first included. For example, with "," as divider the appended text begins
        // ",RejestracjaPracyTworczej,Projekt,Dzien1". Because the method is sealed, subclasses
        // cannot change this list.
        names.Append(divider); names.Append("RejestracjaPracyTworczej");
        names.Append(divider); names.Append("Projekt");
        // Dzien1 to Dzien31 follow in numeric order, 31 entries, giving 33 names with the two
        // above. Inserting or reordering a line shifts the position of every later name.
        names.Append(divider); names.Append("Dzien1");
        names.Append(divider); names.Append("Dzien2");
        names.Append(divider); names.Append("Dzien3");
        names.Append(divider); names.Append("Dzien4");
        names.Append(divider); names.Append("Dzien5");
        names.Append(divider); names.Append("Dzien6");
        names.Append(divider); names.Append("Dzien7");
        names.Append(divider); names.Append("Dzien8");
        names.Append(divider); names.Append("Dzien9");
        names.Append(divider); names.Append("Dzien10");
        names.Append(divider); names.Append("Dzien11");
        names.Append(divider); names.Append("Dzien12");
        names.Append(divider); names.Append("Dzien13");
        names.Append(divider); names.Append("Dzien14");
        names.Append(divider); names.Append("Dzien15");
        names.Append(divider); names.Append("Dzien16");
        names.Append(divider); names.Append("Dzien17");
        names.Append(divider); names.Append("Dzien18");
        names.Append(divider); names.Append("Dzien19");
        names.Append(divider); names.Append("Dzien20");
        names.Append(divider); names.Append("Dzien21");
        names.Append(divider); names.Append("Dzien22");
        names.Append(divider); names.Append("Dzien23");
        names.Append(divider); names.Append("Dzien24");
        names.Append(divider); names.Append("Dzien25");
        names.Append(divider); names.Append("Dzien26");
        names.Append(divider); names.Append("Dzien27");
        names.Append(divider); names.Append("Dzien28");
        names.Append(divider); names.Append("Dzien29");
        names.Append(divider); names.Append("Dzien30");
        // The list ends on Dzien31 with no trailing divider, so the last character appended is the
        // final digit of that name.
        names.Append(divider); names.Append("Dzien31");
      }
      
      /// <summary>
      /// Relation class for key predicates WgRejestracjaPracyTworczej.
      /// </summary>
      public class RejestracjaPracyTworczejRelation : Key<PozycjaPracyTworczej>
      {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the relation over
        /// a table.
        /// </summary>
        internal RejestracjaPracyTworczejRelation(Table table) : base(table)
        {
        }
        
        protected override object[] GetData(Row row, Record rec)
        {
          // Builds a two-part key value: the parent reference from the typed record first, then
          // row.ID. The ID distinguishes rows that share a parent. The cast throws if rec is not a
          // PozycjaPracyTworczejRecord.
          return new object[] { ((PozycjaPracyTworczejRecord)rec).RejestracjaPracyTworczej, row.ID };
        }
        
        public SubTable<PozycjaPracyTworczej> this[RejestracjaPracyTworczej rejestracjapracytworczej]
        {
          get
          {
            // Every access creates a new SubTable that this key scopes to the given rejestracja.
            // Callers that index repeatedly get separate SubTable objects.
            return new SubTable<PozycjaPracyTworczej>(this, rejestracjapracytworczej);
          }
        }
      }
    }

    [Caption("Pozycja pracy twórczej")]
    public abstract partial class PozycjaPracyTworczejRow : Row
    {
      /// <summary>
      /// Typed copy of the record given to AssignRecord, kept so that later reads need not cast the
      /// base Record again.
      /// </summary>
      private PozycjaPracyTworczejRecord record;
      
      /// <summary>
      /// The maximum allowed number of characters for the Projekt property.
      /// </summary>
      public const int ProjektLength = 255;
      
      /// <summary>
      /// The cast runs before the assignment. A record of another type throws InvalidCastException
      /// and leaves the previously assigned record in place.
      /// </summary>
      protected override void AssignRecord(Record rec)
      {
        this.record = (PozycjaPracyTworczejRecord)rec;
      }
    }
  }
}
