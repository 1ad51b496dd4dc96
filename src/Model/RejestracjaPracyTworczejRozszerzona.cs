/*
 * Extends the creative-work registration request with a workflow factory, an Excel import of
 * per-day values, row add and remove actions, and a grid built at run time with one column per day
 * of the request period. Workflow code calls RejestracjaPracyTworczaGeneruj to create and register
 * a request. UI actions then edit its PozycjaPracyTworczej rows inside Session.Logout
 * transactions, each committed with CommitUI and followed by Session.InvokeChanged. The status
 * decides what the UI allows: IsEtapAkceptacji gates add, remove and import, and IsReadOnlyGrid
 * locks the web grid. Before the acceptance steps, verifiers are queued on the session and checked
 * ahead of the base validation.
 */
using dorbenor.timetracking.Core;
using dorbenor.timetracking.copyright.Weryfikatory;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Interface;
using dorbenor.timetracking.Model;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Core;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Workflow;
using System.Globalization;

namespace dorbenor.timetracking.copyright.Model;

public class RejestracjaPracyTworczejRozszerzona : RejestracjaPracyTworczej, IWniosekStruktura, IWniosekBase, IKomentarz, IDokumentRozszerzony, IDokument, IRow,
  ISessionable, IWniosekAnulowanieBase, IWniosekStatus<StatusWniosku>, IWniosekPracownik, IWniosekKierownik,
  IWniosekDodatkowyKierownik, IWniosekDoAkceptacjiWalidacja, IWniosekAkceptacjaWalidacja
{
  public RejestracjaPracyTworczejRozszerzona(RowCreator creator) : base(creator) { }

  public RejestracjaPracyTworczejRozszerzona(RowCreator creator, bool wniosekReczny = false) : base(creator,
    wniosekReczny)
  {
  }

  public RejestracjaPracyTworczejRozszerzona(DefWniosku definicja, Pracownik pracownik, YearMonth okres,
    bool wniosekReczny = false) : base(TypWnioskuCr.Rozszerzony, definicja, pracownik, okres, wniosekReczny)
  {
  }


  /// <summary>
  /// Finds the request definition bound to the workflow's definition and takes the period from the
  /// context. It creates the request, adds it to the module table, links it to the workflow and
  /// sets its status.
  /// </summary>
  public static IRow RejestracjaPracyTworczaGeneruj(WFWorkflow workflow, Pracownik pracownik, Context context)
  {
    var module = TimeTrackingCopyRightModule.GetInstance(workflow.Session);
    var definicjaWniosku = StaticsTimeTrackingCoreModule.GetTimeTrackingCore(workflow.Session).DefWnioski.WgDefWfWorkflow[
      workflow.WorkflowDefinition];
    // A workflow definition with no matching request definition stops creation with an exception.
    if (definicjaWniosku == null)
    {
      throw new Exception("Brak definicji wniosku: (CR) - RejestracjaPracyTworczejRozszerzona");
    }

    YearMonth okres = (YearMonth)context[typeof(YearMonth)];
    // An empty period in the context falls back to the current month.
    if (okres == YearMonth.Empty)
      okres = YearMonth.Today;

    RejestracjaPracyTworczejRozszerzona wniosekCr =
      new RejestracjaPracyTworczejRozszerzona(definicjaWniosku, pracownik, okres);

    module.RejPracyTworczej.AddRow(wniosekCr);
    wniosekCr.WFWorkflow = workflow;

    // A true bool in the context creates an extended request. That request is linked to a related
    // request only when the context also holds one.
    context.Get<bool>(out bool przedluzony);
    if (przedluzony)
    {
      wniosekCr.StatusWniosku = StatusWniosku.PrzedłużonyRejestracjaPracyTwórczej;
      context.Get<RejestracjaPracyTworczejRozszerzona>(out var tempWniosek);
      if (tempWniosek != null)
        wniosekCr.WniosekCrPowiazany = tempWniosek;
    }
    else
    {
      wniosekCr.StatusWniosku = StatusWniosku.NoweNieAkceptowane;
    }

    return wniosekCr;
  }

  /// <summary>
  /// Both manager lists are built from the creative-work structure set in the core configuration.
  /// </summary>
  public object GetListKierownik()
  {
    var strukturaCr = base.Session.TimeTrackingCoreConfig().StrukturaCr;
    return this.GetListKierownikEx(strukturaCr);
  }

  public object GetListAnulowanieKierownik()
  {
    var strukturaCr = base.Session.TimeTrackingCoreConfig().StrukturaCr;
    return this.GetListAnulowanieKierownikEx(strukturaCr);
  }

  public string AkceptującyName => WniosekBaseExtensions.AkceptującyName(this);

  /// <summary>
  /// The second manager of a double acceptance: the manager of the request's manager in the
  /// configured structure.
  /// </summary>
  public Pracownik KierownikPodwojnaAkceptacja =>
    Helper.KierownikHelper.GetKierownik(Kierownik, Session.TimeTrackingCoreConfig().StrukturaCr);


  public UIElement GetOgolneForm()
  {
    return CreateIncludeElement("RejestracjaPracyTworczejRozszerzona.form.xml");
  }

  /// <summary>
  /// Employee surname and name, then the request period, separated by a space.
  /// </summary>
  public string LabelInfo => this.Pracownik.NazwiskoImię + " " + this.OkresCr;

  public PozycjaPracyTworczej? FocusedRow { get; set; }

  public bool IsVisibleAddRow => IsEtapAkceptacji();
  public bool IsVisibleRemoveRow => IsEtapAkceptacji();
  public bool IsVisibleImport => IsEtapAkceptacji();
  

  /// <summary>
  /// Returns the existing position whose Projekt equals the name, otherwise creates, names and
  /// registers a new one. Import lines that share a name therefore merge into one position. The
  /// caller must hold an open transaction, as Import does.
  /// </summary>
  private PozycjaPracyTworczej GetCopyrightRow(string name)
  {
    PozycjaPracyTworczej row;
    row = this.PozycjaPracyTworczej.FirstOrDefault(x => x.Projekt == name);
    if (row != null)
    {
      return row;
    }

    row = new PozycjaPracyTworczej(this);
    row.Projekt = name;
    Module.PozPracyTworczej.AddRow(row);
    return row;
  }

  /// <summary>
  /// A null stream does nothing. Each reader row is written in its own committed transaction, so
  /// rows already imported stay in place if the final check throws.
  /// </summary>
  public void Import([Caption("Plik excel")] NamedStream? stream)
  {
    if (stream == null)
    {
      return;
    }

    var reader = new CopyrightDataReader();
    var data = reader.Read(stream.GetData());
    int i = 0;
    foreach (var row in data)
    {
      using (var trans = Session.Logout(true))
      {
        var copyRow = GetCopyrightRow(row.Name);
        // Only values whose date falls inside the request period are kept. For example, a value
        // for the 5th day of the period's month is added to property Dzien5.
        foreach (var pair in row.Values.Where(pair => Okres.ToFromTo().Contains(pair.Key)))
        {
          i++;
          copyRow.AddPropertyValue($"Dzien{pair.Key.Day}", pair.Value);
        }

        trans.CommitUI();
      }

    }

    Session.InvokeChanged();
    // The counter counts written day values, so a file with no dates in the period ends in an
    // exception.
    if (i == 0)
      throw new Exception("Plik nie zawiera danych czasu dla wybranego miesiąca. (File does not contain time info for chosen month)");
  }

  /// <summary>
  /// Adds one blank position in its own transaction, then notifies the session so the view
  /// refreshes.
  /// </summary>
  public void AddRow()
  {
    using (ITransaction tran = base.Session.Logout(true))
    {
      PozycjaPracyTworczej row = new PozycjaPracyTworczej(this);
      Module.PozPracyTworczej.AddRow(row);
      tran.CommitUI();
    }

    base.Session.InvokeChanged();
  }

  /// <summary>
  /// Does not delete anything itself. It returns a confirmation box, or null when no row is
  /// focused, and the Yes answer runs YesHandler.
  /// </summary>
  public object RemoveRow()
  {
    if (FocusedRow == null)
      return null;
    return new MessageBoxInformation("Potwierdzenie (Confirmation)")
    {
      Text = "Usunąć wiersz (Remove row) '" + FocusedRow.Projekt + "'?",
      YesHandler = YesHandler
    };
  }

  private object YesHandler()
  {
    // Focus is checked again because it can change between showing the dialog and confirming it.
    if (FocusedRow == null)
    {
      return null;
    }

    using (ITransaction tran = base.Session.Logout(true))
    {
      // Deletes the first position with the focused row's Projekt. When names repeat, that may not
      // be the focused instance.
      this.PozycjaPracyTworczej.FirstOrDefault(x => x.Projekt == FocusedRow.Projekt)?.Delete();
      tran.CommitUI();
    }

    base.Session.InvokeChanged();
    return null;
  }

  /// <summary>
  /// The statuses in which positions may still be added, removed or imported.
  /// </summary>
  private bool IsEtapAkceptacji()
  {
    return StatusWniosku is StatusWniosku.NoweNieAkceptowane or StatusWniosku.NowyAkceptowany
      or StatusWniosku.PrzedłużonyRejestracjaPracyTwórczej;
  }

  /// <summary>
  /// Cancelled, rejected, unconfirmed and every cancellation status lock the grid.
  /// </summary>
  private bool IsReadOnlyGrid()
  {
    return StatusWniosku is StatusWniosku.Anulowany or StatusWniosku.NieAkceptowany or StatusWniosku.NieZatwierdzony
      or StatusWniosku.AnulowanieNowego or StatusWniosku.AnulowanieWystapilo or StatusWniosku.AnulowanieOdbylo
      or StatusWniosku.AnulowanieOdbyloCzesciowo or StatusWniosku.AnulowanieNieWystapilo or StatusWniosku.AnulowanieAkceptowaneNieAkceptowane
      or StatusWniosku.AnulowanieNieAkceptowaneAkceptowane or StatusWniosku.AnulowanieAkceptowane 
      or StatusWniosku.AnulowanieAkceptowanePrzezKierownika or StatusWniosku.AnulowanieNieAkceptowanePrzezKierownika
      or StatusWniosku.AnulowanieAkceptowaneAkceptowane or StatusWniosku.AnulowanieNieZatwierdzony;
  }


  public UIElement GetGrid()
  {
    // Without a web user (desktop), captions are always Polish. Web users get Polish only when
    // their culture name matches pl-PL.
    var isPolish = Session.GetEmptyContext().Login.WebUserInstance == null ||
                   Session.GetEmptyContext().Login.WebUserInstance.GetCultureInfo().Name ==
                   CultureInfo.GetCultureInfo("pl-PL").Name;
    var isWeb = Session.GetEmptyContext().Login.WebUserInstance != null;
    var groupContainer = new GroupContainer();

    // The grid is read-only only on the web and in a locked status. In-place editing is enabled
    // only on the web in an unlocked status.
    var grid = new GridElement
    {
      Width = "*",
      EditValue = "{PozycjaPracyTworczej}",
      FocusedValue = "{FocusedRow}",
      IsReadOnly = IsReadOnlyGrid() && isWeb ? "true" : "false",
      EditInPlace = !IsReadOnlyGrid() && isWeb
    };

    var field1 = new FieldElement
    {
      CaptionHtml = isPolish ? "Projekt" : "Project",
      EditValue = "{Projekt}",
      Width = "25"
    };
    grid.Elements.Add(field1);

    // One column per period day. For day 5 the caption is "05 ~" plus the shortest day name, the
    // column binds to {Dzien5}, and the footer sums it.
    foreach (var date in Okres.ToFromTo())
    {
      FieldElement fieldElement = new FieldElement()
      {
        CaptionHtml = $"{date.Day:00} ~ {CultureInfo.GetCultureInfo((isPolish ? "pl-PL" : "en-US")).DateTimeFormat.GetShortestDayName(date.DayOfWeek)}",
        EditValue = "{Dzien" + date.Day.ToString() + "}",
        Width = "4",
        Footer = AggregationType.Sum
      };
      grid.Elements.Add(fieldElement);
    }

    groupContainer.Elements.Add(grid);
    return groupContainer;
  }
  
  /// <summary>
  /// Queues three verifiers per position and two for the whole request, then checks all queued
  /// errors before the base validation runs.
  /// </summary>
  public void WalidacjaDoAkceptacji()
  {
    foreach (var row in PozycjaPracyTworczej)
    {
      Session.Verifiers.Add(new SprawdzNieobecnoscNaDzienVerifier(row));
      Session.Verifiers.Add(new SprawdzStrefyNaDzienVerifier(row));
      Session.Verifiers.Add(new SprawdzWolneSwietoVerifier(row));
    }
    Session.Verifiers.Add(new SprawdzMax7GodzinNaDzienVerifier(this));
    Session.Verifiers.Add(new BlokadaDoAkceptacjiCr(this));
    Session.Verifiers.VerifyAllErrors();
    
    base.WalidacjaDoAkceptacji();
  }

  /// <summary>
  /// Queues the acceptance verifier and checks errors before the base acceptance validation.
  /// </summary>
  public void WalidacjaZaakceptuj()
  {
    Session.Verifiers.Add(new BlokadaZaakceptujCr(this));
    Session.Verifiers.VerifyAllErrors();
    base.WalidacjaZaakceptuj();
  }
}
