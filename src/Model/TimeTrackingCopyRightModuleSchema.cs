namespace dorbenor.timetracking.copyright.Model;

using System;
using Soneta.Business.Db;
using Soneta.Types;
using Soneta.Business;
using Soneta.Tools;



[System.CodeDom.Compiler.GeneratedCodeAttribute("Soneta.CodeGenerators", "4")]
public partial class TimeTrackingCopyRightModule : Soneta.Business.Module {

  #region ModuleInfo

  // static fields and constructor
  //  - used to initialize this.moduleInfo field  
  private static Soneta.Business.App.ModuleInfo moduleInfo;
  
  static TimeTrackingCopyRightModule() {
    moduleInfo = new Soneta.Business.App.ModuleInfo(delegate(Soneta.Business.Session session) {
      return new TimeTrackingCopyRightModule(session);
    });

    TimeTracCrConfTableInfo = new Soneta.Business.App.TableInfo.Create<TimeTracCrConf, TimeTrackingCrConfig, TimeTrackingCrConfigRecord>("TimeTrac") { IsConfig = true };
    keyInfoTimeTrackingCrConfigWgLinkProceduraCr = new Soneta.Business.App.KeyInfo(TimeTracCrConfTableInfo, delegate (Soneta.Business.Table table) {
        return new TimeTrackingCrConfigTable.WgLinkProceduraCrKey(table);
          }) { Name = "WgLinkProceduraCr", PrimaryKey = true, KeyFields = new System.String[] {"LinkProceduraCr", "ID"} };

    RejPracyTworczejTableInfo = new Soneta.Business.App.TableInfo.Create<RejPracyTworczej, RejestracjaPracyTworczej, RejestracjaPracyTworczejRecord>("RejCr") { SelectorFieldName = "TypCr", InterfaceNames = new System.String[] {"IWniosek", "IWniosekKierownik"} };
    keyInfoRejestracjaPracyTworczejDefinicja = new Soneta.Business.App.KeyInfo(RejPracyTworczejTableInfo, delegate (Soneta.Business.Table table) {
        return new RejestracjaPracyTworczejTable.DefinicjaRelation(table);
          }) { Name = "WyjsciePrywatne_DefWniosku", RelationTo = "DefWniosku", CollectionName = "RejestracjaPracyTworczej", SubTableCreator = delegate(Soneta.Business.SubTable st, Soneta.Business.Row row) { return new Soneta.Business.SubTable<RejestracjaPracyTworczej>(st, row); }, KeyFields = new System.String[] {"Definicja", "ID"} };
    keyInfoRejestracjaPracyTworczejPracownik = new Soneta.Business.App.KeyInfo(RejPracyTworczejTableInfo, delegate (Soneta.Business.Table table) {
        return new RejestracjaPracyTworczejTable.PracownikRelation(table);
          }) { Name = "Relacja pola Pracownik", RelationTo = "Pracownik", KeyFields = new System.String[] {"Pracownik", "ID"} };
    keyInfoRejestracjaPracyTworczejKierownik = new Soneta.Business.App.KeyInfo(RejPracyTworczejTableInfo, delegate (Soneta.Business.Table table) {
        return new RejestracjaPracyTworczejTable.KierownikRelation(table);
          }) { Name = "Relacja pola Kierownik", RelationTo = "Pracownik", KeyFields = new System.String[] {"Kierownik", "ID"} };
    keyInfoRejestracjaPracyTworczejAnulowanieKierownik = new Soneta.Business.App.KeyInfo(RejPracyTworczejTableInfo, delegate (Soneta.Business.Table table) {
        return new RejestracjaPracyTworczejTable.AnulowanieKierownikRelation(table);
          }) { Name = "Relacja pola AnulowanieKierownik", RelationTo = "Pracownik", KeyFields = new System.String[] {"AnulowanieKierownik", "ID"} };
    keyInfoRejestracjaPracyTworczejWFWorkflow = new Soneta.Business.App.KeyInfo(RejPracyTworczejTableInfo, delegate (Soneta.Business.Table table) {
        return new RejestracjaPracyTworczejTable.WFWorkflowRelation(table);
          }) { Name = "Relacja pola WFWorkflow", RelationTo = "WFWorkflow", Unique = true, KeyFields = new System.String[] {"WFWorkflow"} };
    keyInfoRejestracjaPracyTworczejAnulowanieWFWorkflow = new Soneta.Business.App.KeyInfo(RejPracyTworczejTableInfo, delegate (Soneta.Business.Table table) {
        return new RejestracjaPracyTworczejTable.AnulowanieWFWorkflowRelation(table);
          }) { Name = "Relacja pola AnulowanieWFWorkflow", RelationTo = "WFWorkflow", KeyFields = new System.String[] {"AnulowanieWFWorkflow", "ID"} };
    keyInfoRejestracjaPracyTworczejWniosekCrPowiazany = new Soneta.Business.App.KeyInfo(RejPracyTworczejTableInfo, delegate (Soneta.Business.Table table) {
        return new RejestracjaPracyTworczejTable.WniosekCrPowiazanyRelation(table);
          }) { Name = "Relacja pola WniosekCrPowiazany", RelationTo = "RejestracjaPracyTworczej", KeyFields = new System.String[] {"WniosekCrPowiazany", "ID"} };
    keyInfoRejestracjaPracyTworczejWgNumer = new Soneta.Business.App.KeyInfo(RejPracyTworczejTableInfo, delegate (Soneta.Business.Table table) {
        return new RejestracjaPracyTworczejTable.WgNumerKey(table);
          }) { Name = "WgNumer", PrimaryKey = true, KeyFields = new System.String[] {"TypCr", "Numer.Pelny", "ID"} };
    keyInfoRejestracjaPracyTworczejWgPracownikWfWorkflow = new Soneta.Business.App.KeyInfo(RejPracyTworczejTableInfo, delegate (Soneta.Business.Table table) {
        return new RejestracjaPracyTworczejTable.WgPracownikWfWorkflowKey(table);
          }) { Name = "WgPracownikWfWorkflow", KeyFields = new System.String[] {"TypCr", "Pracownik", "WFWorkflow", "ID"} };
    keyInfoRejestracjaPracyTworczejWgPracownikDefinicja = new Soneta.Business.App.KeyInfo(RejPracyTworczejTableInfo, delegate (Soneta.Business.Table table) {
        return new RejestracjaPracyTworczejTable.WgPracownikDefinicjaKey(table);
          }) { Name = "WgPracownikDefinicja", KeyFields = new System.String[] {"TypCr", "Pracownik", "Definicja", "ID"} };
    keyInfoRejestracjaPracyTworczejWgPracownikOkres = new Soneta.Business.App.KeyInfo(RejPracyTworczejTableInfo, delegate (Soneta.Business.Table table) {
        return new RejestracjaPracyTworczejTable.WgPracownikOkresKey(table);
          }) { Name = "WgPracownikOkres", KeyFields = new System.String[] {"Pracownik", "OkresDzien", "ID"} };
    keyInfoRejestracjaPracyTworczejWgOkres = new Soneta.Business.App.KeyInfo(RejPracyTworczejTableInfo, delegate (Soneta.Business.Table table) {
        return new RejestracjaPracyTworczejTable.WgOkresKey(table);
          }) { Name = "WgOkres", KeyFields = new System.String[] {"OkresDzien", "ID"} };
    keyInfoRejestracjaPracyTworczejNumerWgSymboluDokumentu = new Soneta.Business.App.KeyInfo(RejPracyTworczejTableInfo, delegate (Soneta.Business.Table table) {
        return new RejestracjaPracyTworczejTable.NumerWgSymboluDokumentuKey(table);
          }) { Name = "Numer.WgSymboluDokumentu", ExclusiveGetLock = true, Unique = true, KeyFields = new System.String[] {"Numer.Symbol", "Numer.Numer"} };
    keyInfoRejestracjaPracyTworczejNumerWgNumeruDokumentu = new Soneta.Business.App.KeyInfo(RejPracyTworczejTableInfo, delegate (Soneta.Business.Table table) {
        return new RejestracjaPracyTworczejTable.NumerWgNumeruDokumentuKey(table);
          }) { Name = "Numer.WgNumeruDokumentu", Unique = true, KeyFields = new System.String[] {"Numer.Pelny"} };

    PozPracyTworczejTableInfo = new Soneta.Business.App.TableInfo.Create<PozPracyTworczej, PozycjaPracyTworczej, PozycjaPracyTworczejRecord>("PozycjaP");
    keyInfoPozycjaPracyTworczejRejestracjaPracyTworczej = new Soneta.Business.App.KeyInfo(PozPracyTworczejTableInfo, delegate (Soneta.Business.Table table) {
        return new PozycjaPracyTworczejTable.RejestracjaPracyTworczejRelation(table);
          }) { Name = "PozycjaPracyTworczej_RejestracjaPracyTworczej", RelationTo = "RejestracjaPracyTworczej", CollectionName = "PozycjaPracyTworczej", SubTableCreator = delegate(Soneta.Business.SubTable st, Soneta.Business.Row row) { return new Soneta.Business.SubTable<PozycjaPracyTworczej>(st, row); }, KeyFields = new System.String[] {"RejestracjaPracyTworczej", "ID"} };
  }

  // static accessor to current module instance
  public static TimeTrackingCopyRightModule GetInstance(Soneta.Business.ISessionable session) {
    return (TimeTrackingCopyRightModule)session?.Session?.Modules[moduleInfo];
}



  // reference to current module singleton instance
  private TimeTrackingCopyRightModule(Soneta.Business.Session session)
    : base(session) {
  }

  #endregion

  #region Properties references to modules

  private Soneta.Core.CoreModule moduleCore;

  [System.ComponentModel.Browsable(false)]
  public Soneta.Core.CoreModule Core {
    get {
      return moduleCore ??= Soneta.Core.CoreModule.GetInstance(this.Session);
    }
  }

  private Soneta.Kadry.KadryModule moduleKadry;

  [System.ComponentModel.Browsable(false)]
  public Soneta.Kadry.KadryModule Kadry {
    get {
      return moduleKadry ??= Soneta.Kadry.KadryModule.GetInstance(this.Session);
    }
  }

  private Soneta.Kalend.KalendModule moduleKalend;

  [System.ComponentModel.Browsable(false)]
  public Soneta.Kalend.KalendModule Kalend {
    get {
      return moduleKalend ??= Soneta.Kalend.KalendModule.GetInstance(this.Session);
    }
  }

  private Soneta.Place.PlaceModule modulePlace;

  [System.ComponentModel.Browsable(false)]
  public Soneta.Place.PlaceModule Place {
    get {
      return modulePlace ??= Soneta.Place.PlaceModule.GetInstance(this.Session);
    }
  }

  private Soneta.Workflow.WorkflowModule moduleWorkflow;

  [System.ComponentModel.Browsable(false)]
  public Soneta.Workflow.WorkflowModule Workflow {
    get {
      return moduleWorkflow ??= Soneta.Workflow.WorkflowModule.GetInstance(this.Session);
    }
  }

  private dorbenor.timetracking.Core.TimeTrackingCoreModule moduleTimeTrackingCore;

  [System.ComponentModel.Browsable(false)]
  public dorbenor.timetracking.Core.TimeTrackingCoreModule TimeTrackingCore {
    get {
      return moduleTimeTrackingCore ??= dorbenor.timetracking.Core.TimeTrackingCoreModule.GetInstance(this.Session);
    }
  }

  #endregion

  #region Properties references to tables

  public static readonly Soneta.Business.App.TableInfo TimeTracCrConfTableInfo;

  static Soneta.Business.App.KeyInfo keyInfoTimeTrackingCrConfigWgLinkProceduraCr;

  public TimeTracCrConf TimeTracCrConf {
    get {
      return (TimeTracCrConf)this.Session.Tables[TimeTracCrConfTableInfo];
    }
  }

  public static readonly Soneta.Business.App.TableInfo RejPracyTworczejTableInfo;

  static Soneta.Business.App.KeyInfo keyInfoRejestracjaPracyTworczejDefinicja;

  static Soneta.Business.App.KeyInfo keyInfoRejestracjaPracyTworczejPracownik;

  static Soneta.Business.App.KeyInfo keyInfoRejestracjaPracyTworczejKierownik;

  static Soneta.Business.App.KeyInfo keyInfoRejestracjaPracyTworczejAnulowanieKierownik;

  static Soneta.Business.App.KeyInfo keyInfoRejestracjaPracyTworczejWFWorkflow;

  static Soneta.Business.App.KeyInfo keyInfoRejestracjaPracyTworczejAnulowanieWFWorkflow;

  static Soneta.Business.App.KeyInfo keyInfoRejestracjaPracyTworczejWniosekCrPowiazany;

  static Soneta.Business.App.KeyInfo keyInfoRejestracjaPracyTworczejWgNumer;

  static Soneta.Business.App.KeyInfo keyInfoRejestracjaPracyTworczejWgPracownikWfWorkflow;

  static Soneta.Business.App.KeyInfo keyInfoRejestracjaPracyTworczejWgPracownikDefinicja;

  static Soneta.Business.App.KeyInfo keyInfoRejestracjaPracyTworczejWgPracownikOkres;

  static Soneta.Business.App.KeyInfo keyInfoRejestracjaPracyTworczejWgOkres;

  static Soneta.Business.App.KeyInfo keyInfoRejestracjaPracyTworczejNumerWgSymboluDokumentu;

  static Soneta.Business.App.KeyInfo keyInfoRejestracjaPracyTworczejNumerWgNumeruDokumentu;

  public RejPracyTworczej RejPracyTworczej {
    get {
      return (RejPracyTworczej)this.Session.Tables[RejPracyTworczejTableInfo];
    }
  }

  public static readonly Soneta.Business.App.TableInfo PozPracyTworczejTableInfo;

  static Soneta.Business.App.KeyInfo keyInfoPozycjaPracyTworczejRejestracjaPracyTworczej;

  public PozPracyTworczej PozPracyTworczej {
    get {
      return (PozPracyTworczej)this.Session.Tables[PozPracyTworczejTableInfo];
    }
  }
  #endregion
  #region Table TimeTracCrConf
  // =========================================================================================

  public abstract class TimeTrackingCrConfigTable : Soneta.Business.GuidedTable
  {
    protected TimeTrackingCrConfigTable() {}
    #region Properties of keys (indexes)

    public TimeTrackingCrConfigTable.WgLinkProceduraCrKey WgLinkProceduraCr {
      get {
        return (TimeTrackingCrConfigTable.WgLinkProceduraCrKey)this.Session.Keys[keyInfoTimeTrackingCrConfigWgLinkProceduraCr];
      }
    }
    #endregion

    #region Properties of relations

    public TimeTrackingCopyRightModule Module {
      get {
        return (TimeTrackingCopyRightModule)base.Module;
      }
    }

    #endregion

    new public System.Linq.IQueryable<TimeTrackingCrConfig> AsQuery() {
      return base.AsQuery<TimeTrackingCrConfig>();
    }

    new public TimeTrackingCrConfig this[int id] {
      get {
        return (TimeTrackingCrConfig)base[id];
      }
    }

    new public TimeTrackingCrConfig[] this[int[] ids] {
      get {
        return (TimeTrackingCrConfig[])base[ids];
      }
    }

    new public TimeTrackingCrConfig this[System.Guid guid] {
      get {
        return (TimeTrackingCrConfig)base[guid];
      }
    }

    protected override Soneta.Business.Row CreateRow(Soneta.Business.RowCreator creator) {
      return new TimeTrackingCrConfig();
    }

    [Soneta.Langs.TranslateIgnore]
    protected sealed override void PrepareNames(System.Text.StringBuilder names, string divider) {
      names.Append(divider);
      names.Append("Guid"); names.Append(divider);
      names.Append("LinkProceduraCr"); names.Append(divider);
      names.Append("Dzien1Blokady"); names.Append(divider);
      names.Append("Dzien2Blokady"); names.Append(divider);
      names.Append("TypCr"); names.Append(divider);
      names.Append("CechaFiltrujaca"); names.Append(divider);
      names.Append("CopyrightZasóbURI"); 
    }
    #region WgLinkProceduraCrKey
    ///<summary>
///INDEX ZA PODSTAWĘ PRZYJMUJE LinkProceduraCr
///</summary>
public class WgLinkProceduraCrKey : Soneta.Business.Key<TimeTrackingCrConfig> {
    internal WgLinkProceduraCrKey(Soneta.Business.Table table) : base(table) {}
    protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec) {
      return new object[] { ((TimeTrackingCrConfigRecord)rec).LinkProceduraCr.TrimEnd(), row.ID };
    }

    public Soneta.Business.SubTable<TimeTrackingCrConfig> this[string linkproceduracr] {
      get { return new Soneta.Business.SubTable<TimeTrackingCrConfig>(this, linkproceduracr); }
    }
  }
    #endregion
}

  public abstract partial class TimeTrackingCrConfigRow : Soneta.Business.GuidedRow
  {
    private TimeTrackingCrConfigRecord record;

    public const int LinkProceduraCrLength = 100;

    public const int CechaFiltrujacaLength = 100;

    public const int CopyrightZasóbURILength = 255;

    protected override void AssignRecord(Soneta.Business.Record rec) {
      record = (TimeTrackingCrConfigRecord)rec;
    }

    protected TimeTrackingCrConfigRow() : base(true) {}

    protected override Soneta.Business.Row PrimaryRow {
      get {
        return null;
      }
    }

    #region Properties of fields

    [System.ComponentModel.Description("Link do procedury CR")]
    [System.ComponentModel.Category("Ogólne")]
    [Soneta.Types.Caption("Link do procedury CR")]
    [Soneta.Types.MaxLength(LinkProceduraCrLength)]
    public virtual string LinkProceduraCr {
      get {
        if (record == null) base.GetRecord();
        return record.LinkProceduraCr;
      }
      set {
        TimeTrackingCrConfigSchema.LinkProceduraCrBeforeEdit?.Invoke((TimeTrackingCrConfig)this, ref value);
        if (value != null) value = value.TrimEnd();
        if (value != null && value.Length > LinkProceduraCrLength)
          throw new Soneta.Business.ValueToLongException(this, "LinkProceduraCr", LinkProceduraCrLength);
        base.GetEdit(record == null, false);
        record.LinkProceduraCr = value;
        if (base.State != Soneta.Business.RowState.Detached)
          base.ResyncSet(keyInfoTimeTrackingCrConfigWgLinkProceduraCr);
        TimeTrackingCrConfigSchema.LinkProceduraCrAfterEdit?.Invoke((TimeTrackingCrConfig)this);
      }
    }

    [System.ComponentModel.Description("Dzień mięsiaca od którego nie można anulować CR")]
    [System.ComponentModel.Category("Ogólne")]
    [Soneta.Types.Caption("Pierwszy - Dzień mięsiaca od którego nie można przesylac do akceptacji CR")]
    public virtual int Dzien1Blokady {
      get {
        if (record == null) base.GetRecord();
        return record.Dzien1Blokady;
      }
      set {
        TimeTrackingCrConfigSchema.Dzien1BlokadyBeforeEdit?.Invoke((TimeTrackingCrConfig)this, ref value);
        base.GetEdit(record == null, false);
        record.Dzien1Blokady = value;
        TimeTrackingCrConfigSchema.Dzien1BlokadyAfterEdit?.Invoke((TimeTrackingCrConfig)this);
      }
    }

    [System.ComponentModel.Description("Dzień mięsiaca od którego nie można anulować CR")]
    [System.ComponentModel.Category("Ogólne")]
    [Soneta.Types.Caption("Drugi - Dzień mięsiaca od którego nie można anulować i akceptowac CR")]
    public virtual int Dzien2Blokady {
      get {
        if (record == null) base.GetRecord();
        return record.Dzien2Blokady;
      }
      set {
        TimeTrackingCrConfigSchema.Dzien2BlokadyBeforeEdit?.Invoke((TimeTrackingCrConfig)this, ref value);
        base.GetEdit(record == null, false);
        record.Dzien2Blokady = value;
        TimeTrackingCrConfigSchema.Dzien2BlokadyAfterEdit?.Invoke((TimeTrackingCrConfig)this);
      }
    }

    [System.ComponentModel.Description("Typ wniosku CR")]
    [System.ComponentModel.Category("Ogólne")]
    [Soneta.Types.Caption("Typ wniosku CR")]
    public virtual dorbenor.timetracking.Enums.TypWnioskuCr TypCr {
      get {
        if (record == null) base.GetRecord();
        return record.TypCr;
      }
      set {
        TimeTrackingCrConfigSchema.TypCrBeforeEdit?.Invoke((TimeTrackingCrConfig)this, ref value);
        base.GetEdit(record == null, false);
        record.TypCr = value;
        TimeTrackingCrConfigSchema.TypCrAfterEdit?.Invoke((TimeTrackingCrConfig)this);
      }
    }

    [Soneta.Types.Caption("Cecha filtrujaca pracowniów")]
    [Soneta.Types.MaxLength(CechaFiltrujacaLength)]
    public string CechaFiltrujaca {
      get {
        if (record == null) base.GetRecord();
        return record.CechaFiltrujaca;
      }
      set {
        TimeTrackingCrConfigSchema.CechaFiltrujacaBeforeEdit?.Invoke((TimeTrackingCrConfig)this, ref value);
        if (value != null) value = value.TrimEnd();
        if (value != null && value.Length > CechaFiltrujacaLength)
          throw new Soneta.Business.ValueToLongException(this, "CechaFiltrujaca", CechaFiltrujacaLength);
        base.GetEdit(record == null, false);
        record.CechaFiltrujaca = value;
        TimeTrackingCrConfigSchema.CechaFiltrujacaAfterEdit?.Invoke((TimeTrackingCrConfig)this);
      }
    }

    [System.ComponentModel.Description("CopyrightZasóbURI")]
    [System.ComponentModel.Category("Ogólne")]
    [Soneta.Types.Caption("CopyrightZasóbURI")]
    [Soneta.Types.MaxLength(CopyrightZasóbURILength)]
    public virtual string CopyrightZasóbURI {
      get {
        if (record == null) base.GetRecord();
        return record.CopyrightZasóbURI;
      }
      set {
        TimeTrackingCrConfigSchema.CopyrightZasóbURIBeforeEdit?.Invoke((TimeTrackingCrConfig)this, ref value);
        if (value != null) value = value.TrimEnd();
        if (value != null && value.Length > CopyrightZasóbURILength)
          throw new Soneta.Business.ValueToLongException(this, "CopyrightZasóbURI", CopyrightZasóbURILength);
        base.GetEdit(record == null, false);
        record.CopyrightZasóbURI = value;
        TimeTrackingCrConfigSchema.CopyrightZasóbURIAfterEdit?.Invoke((TimeTrackingCrConfig)this);
      }
    }

    [System.ComponentModel.Description("CopyrightProceduraURL")]
    [System.ComponentModel.Category("Ogólne")]
    [Soneta.Types.Caption("CopyrightProceduraURL")]
    public virtual Soneta.Business.MemoText CopyrightProceduraURL {
      get {
        if (record == null) base.GetRecord();
        if (record.CopyrightProceduraURL == null)
          record.CopyrightProceduraURL = base.CreateMemoText("CopyrightProceduraURL");
        return record.CopyrightProceduraURL;
      }
      set {
        TimeTrackingCrConfigSchema.CopyrightProceduraURLBeforeEdit?.Invoke((TimeTrackingCrConfig)this, ref value);
        base.GetEdit(record == null, false);
        record.CopyrightProceduraURL = value;
        TimeTrackingCrConfigSchema.CopyrightProceduraURLAfterEdit?.Invoke((TimeTrackingCrConfig)this);
      }
    }

    #endregion

    [System.ComponentModel.Browsable(false)]
    new public TimeTracCrConf Table {
      get {
        return (TimeTracCrConf)base.Table;
      }
    }

    [System.ComponentModel.Browsable(false)]
    new public TimeTrackingCopyRightModule Module {
      get {
        return Table.Module;
      }
    }

    protected override Soneta.Business.App.TableInfo TableInfo {
      get {
        return TimeTracCrConfTableInfo;
      }
    }

    public sealed override Soneta.Business.AccessRights GetObjectRight() {
      Soneta.Business.AccessRights right = this.CalcObjectRight();
      TimeTrackingCrConfigSchema.OnCalcObjectRight?.Invoke((TimeTrackingCrConfig)this, ref right);
      return right;
    }

    protected sealed override Soneta.Business.AccessRights GetParentsObjectRight() {
      Soneta.Business.AccessRights right = this.CalcParentsObjectRight();
      TimeTrackingCrConfigSchema.OnCalcParentsObjectRight?.Invoke((TimeTrackingCrConfig)this, ref right);
      return right;
    }

    protected override bool CalcReadOnly() {
      bool readOnly = false;
      TimeTrackingCrConfigSchema.OnCalcReadOnly?.Invoke((TimeTrackingCrConfig)this, ref readOnly);
      return readOnly;
    }

    protected override void OnAdded() {
      base.OnAdded();
      TimeTrackingCrConfigSchema.OnAdded?.Invoke((TimeTrackingCrConfig)this);
    }

    protected override void OnLoaded() {
      base.OnLoaded();
      TimeTrackingCrConfigSchema.OnLoaded?.Invoke((TimeTrackingCrConfig)this);
    }

    protected override void OnEditing() {
      base.OnEditing();
      TimeTrackingCrConfigSchema.OnEditing?.Invoke((TimeTrackingCrConfig)this);
    }

    protected override void OnDeleting() {
      base.OnDeleting();
      TimeTrackingCrConfigSchema.OnDeleting?.Invoke((TimeTrackingCrConfig)this);
    }

    protected override void OnDeleted() {
      base.OnDeleted();
      TimeTrackingCrConfigSchema.OnDeleted?.Invoke((TimeTrackingCrConfig)this);
    }
  }
  #endregion
}
