namespace dorbenor.timetracking.copyright.Model {
    using System;
    using System.Text;
    using System.Linq;
    using System.Linq.Expressions;
    using Soneta.Business;
    using Soneta.Business.Db;
    using Soneta.Core;
    using Soneta.Langs;
    using Soneta.Types;
    using Soneta.Workflow;
    using dorbenor.timetracking.Enums;
    
    /// <summary>
    /// Moduł Copyright
    /// </summary>
    public partial class TimeTrackingCopyRightModule : Soneta.Business.Module {
    
    /// <summary>
    /// Time tracking copyrights konfiguracja
    /// </summary>
    [Caption("Time tracking copyrights konfiguracja")]
    public abstract partial class TimeTrackingCrConfigRow : Soneta.Business.GuidedRow {
    protected override void OnRepacked() {
        base.OnRepacked();
        TimeTrackingCopyRightModule.TimeTrackingCrConfigSchema.OnRepacked?.Invoke(((TimeTrackingCrConfig)this));
    }
    }
    
    /// <summary>
    /// Time tracking copyrights konfiguracja
    /// </summary>
    public sealed class TimeTrackingCrConfigRecord : Soneta.Business.GuidedRecord {
        
        public override Soneta.Business.Record Clone() {
            TimeTrackingCrConfigRecord record = ((TimeTrackingCrConfigRecord)(this.MemberwiseClone()));
            if ((this.CopyrightProceduraURL != null)) {
                record.CopyrightProceduraURL = this.CopyrightProceduraURL.Clone();
            }
            return record;
        }
        
        public override void Load(Soneta.Business.RecordReader creator) {
            this.Guid = creator.Read_guid();
            this.LinkProceduraCr = creator.Read_string();
            this.Dzien1Blokady = creator.Read_int();
            this.Dzien2Blokady = creator.Read_int();
            this.TypCr = ((TypWnioskuCr)(creator.Read_int()));
            this.CechaFiltrujaca = creator.Read_string();
            this.CopyrightZasóbURI = creator.Read_string();
        }
        
        [MaxLength(TimeTrackingCrConfigRow.LinkProceduraCrLength)]
        public string LinkProceduraCr = "";
        
        public int Dzien1Blokady;
        
        public int Dzien2Blokady;
        
        public TypWnioskuCr TypCr;
        
        [MaxLength(TimeTrackingCrConfigRow.CechaFiltrujacaLength)]
        public string CechaFiltrujaca = "";
        
        [MaxLength(TimeTrackingCrConfigRow.CopyrightZasóbURILength)]
        public string CopyrightZasóbURI = "";
        
        public Soneta.Business.MemoText CopyrightProceduraURL;
    }
    
    /// <summary>
    /// Time tracking copyrights konfiguracja
    /// </summary>
    public static class TimeTrackingCrConfigSchema {
        
        public static void AddLinkProceduraCrBeforeEdit(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, string> value) {
            LinkProceduraCrBeforeEdit = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, string>)(System.Delegate.Combine(LinkProceduraCrBeforeEdit, value)));
        }
        
        public static void AddLinkProceduraCrAfterEdit(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            LinkProceduraCrAfterEdit = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(LinkProceduraCrAfterEdit, value)));
        }
        
        public static void AddDzien1BlokadyBeforeEdit(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, int> value) {
            Dzien1BlokadyBeforeEdit = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, int>)(System.Delegate.Combine(Dzien1BlokadyBeforeEdit, value)));
        }
        
        public static void AddDzien1BlokadyAfterEdit(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            Dzien1BlokadyAfterEdit = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(Dzien1BlokadyAfterEdit, value)));
        }
        
        public static void AddDzien2BlokadyBeforeEdit(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, int> value) {
            Dzien2BlokadyBeforeEdit = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, int>)(System.Delegate.Combine(Dzien2BlokadyBeforeEdit, value)));
        }
        
        public static void AddDzien2BlokadyAfterEdit(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            Dzien2BlokadyAfterEdit = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(Dzien2BlokadyAfterEdit, value)));
        }
        
        public static void AddTypCrBeforeEdit(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, TypWnioskuCr> value) {
            TypCrBeforeEdit = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, TypWnioskuCr>)(System.Delegate.Combine(TypCrBeforeEdit, value)));
        }
        
        public static void AddTypCrAfterEdit(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            TypCrAfterEdit = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(TypCrAfterEdit, value)));
        }
        
        public static void AddCechaFiltrujacaBeforeEdit(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, string> value) {
            CechaFiltrujacaBeforeEdit = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, string>)(System.Delegate.Combine(CechaFiltrujacaBeforeEdit, value)));
        }
        
        public static void AddCechaFiltrujacaAfterEdit(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            CechaFiltrujacaAfterEdit = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(CechaFiltrujacaAfterEdit, value)));
        }
        
        public static void AddCopyrightZasóbURIBeforeEdit(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, string> value) {
            CopyrightZasóbURIBeforeEdit = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, string>)(System.Delegate.Combine(CopyrightZasóbURIBeforeEdit, value)));
        }
        
        public static void AddCopyrightZasóbURIAfterEdit(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            CopyrightZasóbURIAfterEdit = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(CopyrightZasóbURIAfterEdit, value)));
        }
        
        public static void AddCopyrightProceduraURLBeforeEdit(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, Soneta.Business.MemoText> value) {
            CopyrightProceduraURLBeforeEdit = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, Soneta.Business.MemoText>)(System.Delegate.Combine(CopyrightProceduraURLBeforeEdit, value)));
        }
        
        public static void AddCopyrightProceduraURLAfterEdit(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            CopyrightProceduraURLAfterEdit = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(CopyrightProceduraURLAfterEdit, value)));
        }
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, string> LinkProceduraCrBeforeEdit;
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> LinkProceduraCrAfterEdit;
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, int> Dzien1BlokadyBeforeEdit;
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> Dzien1BlokadyAfterEdit;
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, int> Dzien2BlokadyBeforeEdit;
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> Dzien2BlokadyAfterEdit;
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, TypWnioskuCr> TypCrBeforeEdit;
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> TypCrAfterEdit;
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, string> CechaFiltrujacaBeforeEdit;
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> CechaFiltrujacaAfterEdit;
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, string> CopyrightZasóbURIBeforeEdit;
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> CopyrightZasóbURIAfterEdit;
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow, Soneta.Business.MemoText> CopyrightProceduraURLBeforeEdit;
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> CopyrightProceduraURLAfterEdit;
        
        public static void AddOnLoaded(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            OnLoaded = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(OnLoaded, value)));
        }
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> OnLoaded;
        
        public static void AddOnAdded(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            OnAdded = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(OnAdded, value)));
        }
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> OnAdded;
        
        public static void AddOnEditing(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            OnEditing = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(OnEditing, value)));
        }
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> OnEditing;
        
        public static void AddOnDeleting(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            OnDeleting = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(OnDeleting, value)));
        }
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> OnDeleting;
        
        public static void AddOnDeleted(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            OnDeleted = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(OnDeleted, value)));
        }
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> OnDeleted;
        
        public static void AddOnRepacked(Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            OnRepacked = ((Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(OnRepacked, value)));
        }
        
        internal static Soneta.Business.RowDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> OnRepacked;
        
        public static void AddOnCalcObjectRight(Soneta.Business.RowAccessRightsDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            OnCalcObjectRight = ((Soneta.Business.RowAccessRightsDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(OnCalcObjectRight, value)));
        }
        
        internal static Soneta.Business.RowAccessRightsDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> OnCalcObjectRight;
        
        public static void AddOnCalcParentsObjectRight(Soneta.Business.RowAccessRightsDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            OnCalcParentsObjectRight = ((Soneta.Business.RowAccessRightsDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(OnCalcParentsObjectRight, value)));
        }
        
        internal static Soneta.Business.RowAccessRightsDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> OnCalcParentsObjectRight;
        
        public static void AddOnCalcReadOnly(Soneta.Business.RowReadOnlyDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> value) {
            OnCalcReadOnly = ((Soneta.Business.RowReadOnlyDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow>)(System.Delegate.Combine(OnCalcReadOnly, value)));
        }
        
        internal static Soneta.Business.RowReadOnlyDelegate<TimeTrackingCopyRightModule.TimeTrackingCrConfigRow> OnCalcReadOnly;
    }
    
    /// <summary>
    /// Rejestracja pracy twórczej / Copyrights
    /// </summary>
    public abstract partial class RejestracjaPracyTworczejTable : Soneta.Business.GuidedTable {
    
    protected RejestracjaPracyTworczejTable() {}
        
        public DefinicjaRelation WgDefinicja {
            get {
                return ((DefinicjaRelation)(this.Session.Keys[TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejDefinicja]));
            }
        }
        
        public PracownikRelation WgPracownik {
            get {
                return ((PracownikRelation)(this.Session.Keys[TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejPracownik]));
            }
        }
        
        public KierownikRelation WgKierownik {
            get {
                return ((KierownikRelation)(this.Session.Keys[TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejKierownik]));
            }
        }
        
        public AnulowanieKierownikRelation WgAnulowanieKierownik {
            get {
                return ((AnulowanieKierownikRelation)(this.Session.Keys[TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejAnulowanieKierownik]));
            }
        }
        
        public WFWorkflowRelation WgWFWorkflow {
            get {
                return ((WFWorkflowRelation)(this.Session.Keys[TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejWFWorkflow]));
            }
        }
        
        public AnulowanieWFWorkflowRelation WgAnulowanieWFWorkflow {
            get {
                return ((AnulowanieWFWorkflowRelation)(this.Session.Keys[TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejAnulowanieWFWorkflow]));
            }
        }
        
        public WniosekCrPowiazanyRelation WgWniosekCrPowiazany {
            get {
                return ((WniosekCrPowiazanyRelation)(this.Session.Keys[TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejWniosekCrPowiazany]));
            }
        }
        
        public WgNumerKey WgNumer {
            get {
                return ((WgNumerKey)(this.Session.Keys[TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejWgNumer]));
            }
        }
        
        public WgPracownikWfWorkflowKey WgPracownikWfWorkflow {
            get {
                return ((WgPracownikWfWorkflowKey)(this.Session.Keys[TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejWgPracownikWfWorkflow]));
            }
        }
        
        public WgPracownikDefinicjaKey WgPracownikDefinicja {
            get {
                return ((WgPracownikDefinicjaKey)(this.Session.Keys[TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejWgPracownikDefinicja]));
            }
        }
        
        public WgPracownikOkresKey WgPracownikOkres {
            get {
                return ((WgPracownikOkresKey)(this.Session.Keys[TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejWgPracownikOkres]));
            }
        }
        
        public WgOkresKey WgOkres {
            get {
                return ((WgOkresKey)(this.Session.Keys[TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejWgOkres]));
            }
        }
        
        public NumerWgSymboluDokumentuKey NumerWgSymboluDokumentu {
            get {
                return ((NumerWgSymboluDokumentuKey)(this.Session.Keys[TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejNumerWgSymboluDokumentu]));
            }
        }
        
        public NumerWgNumeruDokumentuKey NumerWgNumeruDokumentu {
            get {
                return ((NumerWgNumeruDokumentuKey)(this.Session.Keys[TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejNumerWgNumeruDokumentu]));
            }
        }
        
        public new TimeTrackingCopyRightModule Module {
            get {
                return ((TimeTrackingCopyRightModule)(base.Module));
            }
        }
        
        public System.Linq.IQueryable<RejestracjaPracyTworczej> AsQuery() {
            return this.AsQuery<RejestracjaPracyTworczej>();
        }
        
        public new RejestracjaPracyTworczej this[int id] {
            get {
                return ((RejestracjaPracyTworczej)(base[id]));
            }
        }
        
        public new RejestracjaPracyTworczej[] this[int[] ids] {
            get {
                return ((RejestracjaPracyTworczej[])(base[ids]));
            }
        }
        
        public new RejestracjaPracyTworczej this[System.Guid guid] {
            get {
                return ((RejestracjaPracyTworczej)(base[guid]));
            }
        }
        
        protected override Soneta.Business.Row CreateRow(Soneta.Business.RowCreator creator) {
            return base.CreateRow(((int)(((TimeTrackingCopyRightModule.RejestracjaPracyTworczejRecord)(creator.Record)).TypCr)), creator);
        }
        
        [Soneta.Langs.TranslateIgnoreAttribute()]
        protected sealed override void PrepareNames(System.Text.StringBuilder names, string divider) {
            names.Append(divider);
            names.Append("Guid");
            names.Append(divider);
            names.Append("TypCr");
            Soneta.Core.CoreModule.NumerDokumentuRecord.PrepareNames(names, (divider + "Numer"));
            names.Append(divider);
            names.Append("Symbol");
            names.Append(divider);
            names.Append("Data");
            names.Append(divider);
            names.Append("DataAkceptacji");
            names.Append(divider);
            names.Append("DataZlozeniaCr");
            names.Append(divider);
            names.Append("DataAnulowania");
            names.Append(divider);
            names.Append("Definicja");
            names.Append(divider);
            names.Append("Pracownik");
            names.Append(divider);
            names.Append("Kierownik");
            names.Append(divider);
            names.Append("AnulowanieKierownik");
            names.Append(divider);
            names.Append("WFWorkflow");
            names.Append(divider);
            names.Append("OkresYear");
            names.Append(divider);
            names.Append("OkresMonth");
            names.Append(divider);
            names.Append("OkresDzien");
            names.Append(divider);
            names.Append("AnulowanieWFWorkflow");
            names.Append(divider);
            names.Append("StatusWniosku");
            names.Append(divider);
            names.Append("OkresRoliczeniowyFrom");
            names.Append(divider);
            names.Append("OkresRoliczeniowyTo");
            names.Append(divider);
            names.Append("BylaDodatkowaAkceptacja");
            names.Append(divider);
            names.Append("BylaDodatkowaAkceptacjaAnulowanie");
            names.Append(divider);
            names.Append("OswiadczenieProceduryCr");
            names.Append(divider);
            names.Append("PotwierdzenieProceduryCr");
            names.Append(divider);
            names.Append("KatalogCr");
            names.Append(divider);
            names.Append("Procent");
            names.Append(divider);
            names.Append("Koszty50OtherValue");
            names.Append(divider);
            names.Append("Koszty50OtherSymbol");
            names.Append(divider);
            names.Append("IloscGodzinCr");
            names.Append(divider);
            names.Append("WniosekCrPowiazany");
        }
        
        public class DefinicjaRelation : Soneta.Business.Key<RejestracjaPracyTworczej> {
            
            internal DefinicjaRelation(Soneta.Business.Table table) : 
                    base(table) {
            }
            
            protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec) {
                return new object[] {
                        ((TimeTrackingCopyRightModule.RejestracjaPracyTworczejRecord)(rec)).Definicja,
                        row.ID};
            }
            
            public Soneta.Business.SubTable<RejestracjaPracyTworczej> this[dorbenor.timetracking.Core.DefWniosku definicja] {
                get {
                    return new Soneta.Business.SubTable<RejestracjaPracyTworczej>(this, new object[] {
                                definicja});
                }
            }
        }
        
        public class PracownikRelation : Soneta.Business.Key<RejestracjaPracyTworczej> {
            
            internal PracownikRelation(Soneta.Business.Table table) : 
                    base(table) {
            }
            
            protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec) {
                return new object[] {
                        ((TimeTrackingCopyRightModule.RejestracjaPracyTworczejRecord)(rec)).Pracownik,
                        row.ID};
            }
            
            public Soneta.Business.SubTable<RejestracjaPracyTworczej> this[Soneta.Kadry.Pracownik pracownik] {
                get {
                    return new Soneta.Business.SubTable<RejestracjaPracyTworczej>(this, new object[] {
                                pracownik});
                }
            }
        }
        
        public class KierownikRelation : Soneta.Business.Key<RejestracjaPracyTworczej> {
            
            internal KierownikRelation(Soneta.Business.Table table) : 
                    base(table) {
            }
            
            protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec) {
                return new object[] {
                        ((TimeTrackingCopyRightModule.RejestracjaPracyTworczejRecord)(rec)).Kierownik,
                        row.ID};
            }
            
            public Soneta.Business.SubTable<RejestracjaPracyTworczej> this[Soneta.Kadry.Pracownik kierownik] {
                get {
                    return new Soneta.Business.SubTable<RejestracjaPracyTworczej>(this, new object[] {
                                kierownik});
                }
            }
        }
        
        public class AnulowanieKierownikRelation : Soneta.Business.Key<RejestracjaPracyTworczej> {
            
            internal AnulowanieKierownikRelation(Soneta.Business.Table table) : 
                    base(table) {
            }
            
            protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec) {
                return new object[] {
                        ((TimeTrackingCopyRightModule.RejestracjaPracyTworczejRecord)(rec)).AnulowanieKierownik,
                        row.ID};
            }
            
            public Soneta.Business.SubTable<RejestracjaPracyTworczej> this[Soneta.Kadry.Pracownik anulowaniekierownik] {
                get {
                    return new Soneta.Business.SubTable<RejestracjaPracyTworczej>(this, new object[] {
                                anulowaniekierownik});
                }
            }
        }
        
        public class WFWorkflowRelation : Soneta.Business.Key<RejestracjaPracyTworczej> {
            
            internal WFWorkflowRelation(Soneta.Business.Table table) : 
                    base(table) {
            }
            
            protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec) {
                return new object[] {
                        ((TimeTrackingCopyRightModule.RejestracjaPracyTworczejRecord)(rec)).WFWorkflow};
            }
            
            public RejestracjaPracyTworczej this[Soneta.Workflow.WFWorkflow wfworkflow] {
                get {
                    return this.Find(new object[] {
                                wfworkflow});
                }
            }
        }
        
        public class AnulowanieWFWorkflowRelation : Soneta.Business.Key<RejestracjaPracyTworczej> {
            
            internal AnulowanieWFWorkflowRelation(Soneta.Business.Table table) : 
                    base(table) {
            }
            
            protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec) {
                return new object[] {
                        ((TimeTrackingCopyRightModule.RejestracjaPracyTworczejRecord)(rec)).AnulowanieWFWorkflow,
                        row.ID};
            }
            
            public Soneta.Business.SubTable<RejestracjaPracyTworczej> this[Soneta.Workflow.WFWorkflow anulowaniewfworkflow] {
                get {
                    return new Soneta.Business.SubTable<RejestracjaPracyTworczej>(this, new object[] {
                                anulowaniewfworkflow});
                }
            }
        }
        
        public class WniosekCrPowiazanyRelation : Soneta.Business.Key<RejestracjaPracyTworczej> {
            
            internal WniosekCrPowiazanyRelation(Soneta.Business.Table table) : 
                    base(table) {
            }
            
            protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec) {
                return new object[] {
                        ((TimeTrackingCopyRightModule.RejestracjaPracyTworczejRecord)(rec)).WniosekCrPowiazany,
                        row.ID};
            }
            
            public Soneta.Business.SubTable<RejestracjaPracyTworczej> this[RejestracjaPracyTworczej wniosekcrpowiazany] {
                get {
                    return new Soneta.Business.SubTable<RejestracjaPracyTworczej>(this, new object[] {
                                wniosekcrpowiazany});
                }
            }
        }
        
        public class WgNumerKey : Soneta.Business.Key<RejestracjaPracyTworczej> {
            
            internal WgNumerKey(Soneta.Business.Table table) : 
                    base(table) {
            }
            
            protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec) {
                return new object[] {
                        ((TimeTrackingCopyRightModule.RejestracjaPracyTworczejRecord)(rec)).TypCr,
                        ((TimeTrackingCopyRightModule.RejestracjaPracyTworczejRecord)(rec)).Numer.Pelny.TrimEnd(),
                        row.ID};
            }
            
            public Soneta.Business.SubTable<RejestracjaPracyTworczej> this[dorbenor.timetracking.Enums.TypWnioskuCr typcr] {
                get {
                    return new Soneta.Business.SubTable<RejestracjaPracyTworczej>(this, new object[] {
                                typcr});
                }
            }
            
            public Soneta.Business.SubTable<RejestracjaPracyTworczej> this[dorbenor.timetracking.Enums.TypWnioskuCr typcr, string numer_pelny] {
                get {
                    return new Soneta.Business.SubTable<RejestracjaPracyTworczej>(this, new object[] {
                                typcr,
                                numer_pelny});
                }
            }
        }
        
        public partial class WgPracownikWfWorkflowKey : Soneta.Business.Key<RejestracjaPracyTworczej> {
            
            internal WgPracownikWfWorkflowKey(Soneta.Business.Table table) : 
                    base(table) {
            }
        }
    }
    }
}
