/*
 * Maps RejestracjaPracyTworczej records onto Soneta Business rows and indexes. Each nested Key
 * builds an array of key values from a record in GetData. Its indexers return a SubTable filtered
 * by a leading prefix of that array, or, for the two Numer keys, a single row through Find. The
 * row class holds one RejestracjaPracyTworczejRecord, and every getter loads it lazily. Every
 * setter runs the schema's BeforeEdit hook (which may replace the value by ref), validates where
 * needed, calls GetEdit, writes the record field and then runs the AfterEdit hook. Setters of
 * fields that feed a key call ResyncSet on it once the row has a non-default state, so the key
 * classes here stay in step with the record.
 */
using System.ComponentModel;
using Soneta.Business;
using Soneta.Types;

namespace dorbenor.timetracking.copyright.Model
{
    
    public partial class TimeTrackingCopyRightModule : Module
    {
        public abstract partial class RejestracjaPracyTworczejTable : GuidedTable
        {
            public partial class WgPracownikWfWorkflowKey : Soneta.Business.Key<RejestracjaPracyTworczej>
            {
                /// <summary>
                /// Key data is TypCr, Pracownik, WFWorkflow and then row.ID. The trailing ID keeps
                /// rows that share all three fields distinct. Because WFWorkflow is part of this
                /// key, the WFWorkflow setter resyncs this key as well as its own.
                /// </summary>
                protected override object[] GetData(Row row, Record rec)
                {
                    return new object[] { ((RejestracjaPracyTworczejRecord)rec).TypCr, ((RejestracjaPracyTworczejRecord)rec).Pracownik, ((RejestracjaPracyTworczejRecord)rec).WFWorkflow, row.ID};
                } 
                
                /// <summary>
                /// Indexers take a leading prefix of the GetData order. This one selects every row
                /// with the given TypCr, whatever the employee or workflow.
                /// </summary>
                public SubTable<RejestracjaPracyTworczej> this[dorbenor.timetracking.Enums.TypWnioskuCr typcr]
                {
                    get
                    {
                        return new SubTable<RejestracjaPracyTworczej>(this, typcr);
                    }
                }
                
                /// <summary>
                /// Narrows to rows matching both TypCr and Pracownik. The arguments must follow the
                /// key's field order; Pracownik cannot be given without TypCr.
                /// </summary>
                public SubTable<RejestracjaPracyTworczej> this[dorbenor.timetracking.Enums.TypWnioskuCr typcr, Soneta.Kadry.Pracownik pracownik]
                {
                    get
                    {
                        return new SubTable<RejestracjaPracyTworczej>(this, typcr, pracownik);
                    }
                }
                
                /// <summary>
                /// Matches all three leading fields, so only row.ID still varies. The result is
                /// therefore a SubTable rather than one row, because several rows may share the
                /// same triple.
                /// </summary>
                public SubTable<RejestracjaPracyTworczej> this[dorbenor.timetracking.Enums.TypWnioskuCr typcr, Soneta.Kadry.Pracownik pracownik, Soneta.Workflow.WFWorkflow wfworkflow]
                {
                    get
                    {
                        return new SubTable<RejestracjaPracyTworczej>(this, typcr, pracownik, wfworkflow);
                    }
                }
            }
            
            /// <summary>
            /// Indexes by TypCr, Pracownik and Definicja. All three are written only by the
            /// field-setting constructor, and no setter in the row resyncs this key.
            /// </summary>
            public class WgPracownikDefinicjaKey : Soneta.Business.Key<RejestracjaPracyTworczej>
            {
                internal WgPracownikDefinicjaKey(Table table) : 
                        base(table)
                {
                }
                
                /// <summary>
                /// Same layout as the workflow key, with Definicja third and row.ID last. Definicja
                /// can be null, because the constructor does not check it.
                /// </summary>
                protected override object[] GetData(Row row, Record rec)
                {
                    return new object[] { ((RejestracjaPracyTworczejRecord)rec).TypCr, ((RejestracjaPracyTworczejRecord)rec).Pracownik, ((RejestracjaPracyTworczejRecord)rec).Definicja, row.ID};
                }
                
                /// <summary>
                /// Prefix of one field: all rows of the given TypCr.
                /// </summary>
                public SubTable<RejestracjaPracyTworczej> this[dorbenor.timetracking.Enums.TypWnioskuCr typcr]
                {
                    get
                    {
                        return new SubTable<RejestracjaPracyTworczej>(this, typcr);
                    }
                }
                
                public SubTable<RejestracjaPracyTworczej> this[dorbenor.timetracking.Enums.TypWnioskuCr typcr, Soneta.Kadry.Pracownik pracownik]
                {
                    get
                    {
                        return new SubTable<RejestracjaPracyTworczej>(this, typcr, pracownik);
                    }
                }
                
                /// <summary>
                /// Full three-field prefix. Rows sharing it are still told apart by row.ID, so a
                /// SubTable is returned.
                /// </summary>
                public SubTable<RejestracjaPracyTworczej> this[dorbenor.timetracking.Enums.TypWnioskuCr typcr, Soneta.Kadry.Pracownik pracownik, dorbenor.timetracking.Core.DefWniosku definicja]
                {
                    get
                    {
                        return new SubTable<RejestracjaPracyTworczej>(this, typcr, pracownik, definicja);
                    }
                }
            }
            
            /// <summary>
            /// Orders rows by employee and then by the stored OkresDzien date. baseOkresDzien
            /// resyncs this key whenever that date changes on a row with a non-default state.
            /// </summary>
            public class WgPracownikOkresKey : Soneta.Business.Key<RejestracjaPracyTworczej>
            {
                internal WgPracownikOkresKey(Table table) : 
                        base(table)
                {
                }
                
                protected override object[] GetData(Row row, Record rec)
                {
                    // Pracownik first, then OkresDzien, then row.ID, so one employee's rows are
                    // grouped and sorted by date.
                    return new object[] { ((RejestracjaPracyTworczejRecord)rec).Pracownik, ((RejestracjaPracyTworczejRecord)rec).OkresDzien, row.ID};
                }
                
                public SubTable<RejestracjaPracyTworczej> this[Soneta.Kadry.Pracownik pracownik]
                {
                    get
                    {
                        return new SubTable<RejestracjaPracyTworczej>(this, pracownik);
                    }
                }
                
                /// <summary>
                /// The date must equal the stored OkresDzien exactly. The indexer does no range
                /// matching.
                /// </summary>
                public SubTable<RejestracjaPracyTworczej> this[Soneta.Kadry.Pracownik pracownik, Soneta.Types.Date okresdzien]
                {
                    get
                    {
                        return new SubTable<RejestracjaPracyTworczej>(this, pracownik, okresdzien);
                    }
                }
            }
            
            public class WgOkresKey : Soneta.Business.Key<RejestracjaPracyTworczej>
            {
                internal WgOkresKey(Table table) : 
                        base(table)
                {
                }
                
                protected override object[] GetData(Row row, Record rec)
                {
                    // OkresDzien and row.ID only, for lookups by date across all employees. Like
                    // WgPracownikOkresKey, it is resynced by baseOkresDzien.
                    return new object[] { ((RejestracjaPracyTworczejRecord)rec).OkresDzien, row.ID};
                }
                
                public SubTable<RejestracjaPracyTworczej> this[Soneta.Types.Date okresdzien]
                {
                    get
                    {
                        return new SubTable<RejestracjaPracyTworczej>(this, okresdzien);
                    }
                }
            }
            
            public class NumerWgSymboluDokumentuKey : Soneta.Business.Key<RejestracjaPracyTworczej>
            {
                internal NumerWgSymboluDokumentuKey(Table table) : 
                        base(table)
                {
                }
                
                /// <summary>
                /// Key data is the document symbol with trailing spaces removed, plus the number,
                /// and no row.ID. That is why the two-argument indexer treats the pair as naming a
                /// single row. For example, a stored symbol "ABC  " with number 7 is reached as
                /// this["ABC", 7].
                /// </summary>
                protected override object[] GetData(Row row, Record rec)
                {
                    return new object[] {((RejestracjaPracyTworczejRecord)rec).Numer.Symbol.TrimEnd(), ((RejestracjaPracyTworczejRecord)rec).Numer.Numer};
                }
                
                /// <summary>
                /// Symbol alone: every row whose trimmed symbol equals the argument, across all
                /// numbers.
                /// </summary>
                public SubTable<RejestracjaPracyTworczej> this[string symbol]
                {
                    get
                    {
                        return new SubTable<RejestracjaPracyTworczej>(this, symbol);
                    }
                }
                
                /// <summary>
                /// Find matches against the trimmed key data, and the argument is not trimmed here.
                /// A symbol passed with trailing spaces, such as "ABC ", will not match a row
                /// stored under "ABC".
                /// </summary>
                public RejestracjaPracyTworczej this[string symbol, int numer]
                {
                    
                    get
                    {
                        return Find(symbol, numer);
                    }
                }
            }

            public class NumerWgNumeruDokumentuKey : Soneta.Business.Key<RejestracjaPracyTworczej>
            {
                internal NumerWgNumeruDokumentuKey(Table table) :
                        base(table)
                {
                }

                protected override object[] GetData(Row row, Record rec)
                {
                    // Only the full number text, right-trimmed, forms the key. Lookups therefore
                    // pass a single string to Find.
                    return new object[] { ((RejestracjaPracyTworczejRecord)rec).Numer.Pelny.TrimEnd() };
                }

                /// <summary>
                /// Returns the row whose trimmed Numer.Pelny equals pelny. As with the symbol key,
                /// the caller must supply the text without trailing spaces.
                /// </summary>
                public RejestracjaPracyTworczej this[string pelny]
                {

                    get
                    {
                        return Find(pelny);
                    }
                }
            }
            
        }
        
        [Caption("Rejestracja pracy twórczej")]
        public abstract partial class RejestracjaPracyTworczejRow : GuidedRow, IRowInvoker
        {
            /// <summary>
            /// Backing record for every property. It stays null until AssignRecord or GetRecord
            /// supplies it, so each getter calls GetRecord first when it is null.
            /// </summary>
            RejestracjaPracyTworczejRecord record;
            
            /// <summary>
            /// Upper limit for Symbol after trimming. Both the MaxLength attribute and the setter's
            /// own check use it.
            /// </summary>
            public const int SymbolLength = 10;

            public const int KatalogCrLength = 600;

            /// <summary>
            /// Stores the record and hands its nested Numer record to the Numer sub-row. When the
            /// record is null it passes null, so the sub-row follows the row's record, including
            /// when it is cleared.
            /// </summary>
            protected override void AssignRecord(Record rec)
            {
                this.record = (RejestracjaPracyTworczejRecord)rec;
                ((Soneta.Core.CoreModule.NumerDokumentuRow)(this.Numer)).AssignRecord(this.record == null ? null : ((Soneta.Core.CoreModule.NumerDokumentuRecord)(this.record.Numer)));
            }
            
            /// <summary>
            /// Attaches the Numer sub-row to this row under the name "Numer". Both constructors
            /// call it, before any record work.
            /// </summary>
            private void initializer()
            {
                ((SubRow)(this.Numer)).AssignParent(this, "Numer");
            }
            
            [Description("Informacje o numerze wniosku")]
            [Category("Ogólne")]
            public Soneta.Core.NumerDokumentu Numer {get; } = new Soneta.Core.NumerDokumentu();
            
            /// <summary>
            /// Passes false to the base constructor and sets no fields. The constructor below
            /// passes true and fills the required fields.
            /// </summary>
            protected RejestracjaPracyTworczejRow(RowCreator creator) : 
                    base(false)
            {
                this.initializer();
            }
            
            /// <summary>
            /// Checks every required argument before touching the record. A default TypCr, a null
            /// pracownik or YearMonth.Empty for okres throws RequiredException naming that field.
            /// definicja is not checked and may be null.
            /// </summary>
            protected RejestracjaPracyTworczejRow([Required] dorbenor.timetracking.Enums.TypWnioskuCr typcr, dorbenor.timetracking.Core.DefWniosku definicja, [Required] Soneta.Kadry.Pracownik pracownik, [Required] YearMonth okres) : 
                    base(true)
            {
                if ((typcr == default(dorbenor.timetracking.Enums.TypWnioskuCr)))
                {
                    throw new RequiredException(this, "TypCr");
                }
                if ((pracownik == null))
                {
                    throw new RequiredException(this, "Pracownik");
                }
                if ((okres == Soneta.Types.YearMonth.Empty))
                {
                    throw new RequiredException(this, "Okres");
                }
                // Sub-row wiring and GetRecord run only after all checks pass. A rejected call
                // therefore throws before any record is fetched.
                this.initializer();
                this.GetRecord();
                // These values go straight into the record, bypassing setters. No BeforeEdit or
                // AfterEdit hooks and no ResyncSet run for them. TypCr, Definicja, Pracownik and
                // Okres have no setters in this class, so this constructor is where they get their
                // values.
                this.record.TypCr = typcr;
                this.record.Definicja = definicja;
                this.record.Pracownik = pracownik;
                this.record.Okres = okres;
            }
            
            /// <summary>
            /// Returns null: this row reports no primary row of its own.
            /// </summary>
            protected override Row PrimaryRow
            {
                get
                {
                    return null;
                }
            }
            
            [Category("Ogólne")]
            [Caption("Typ wniosku CR")]
            [Required()]
            public dorbenor.timetracking.Enums.TypWnioskuCr TypCr
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return this.record.TypCr;
                }
            }
            
            [MaxLength(SymbolLength)]
            public string Symbol
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return this.record.Symbol;
                }
                
                // The BeforeEdit hook runs first and may replace value by ref. The result is then
                // right-trimmed and checked against SymbolLength. For example, "AB   " is stored
                // as "AB", while text still longer than 10 characters after trimming throws
                // ValueToLongException before GetEdit is called. Null skips both steps and is
                // stored as null.
                set
                {
                    RejestracjaPracyTworczejSchema.SymbolBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    value = (null != value ? value.TrimEnd() : value);
                    if ((value != null && value.Length > SymbolLength))
                    {
                        throw new ValueToLongException(this, "Symbol", SymbolLength);
                    }
                    // GetEdit comes only after validation. Its first argument is true when no
                    // record has been loaded yet.
                    this.GetEdit(this.record == null, false);
                    this.record.Symbol = value;
                    RejestracjaPracyTworczejSchema.SymbolAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            [Description("Określa date dodania wniosku")]
            [Category("Ogólne")]
            [Caption("Data dodania")]
            [Required()]
            public Soneta.Types.Date Data
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return this.record.Data;
                }
                
                // The MinValue test runs after the hook, so a hook may turn an empty date into a
                // valid one. Date.MinValue counts as empty and throws RequiredException before
                // GetEdit.
                set
                {
                    RejestracjaPracyTworczejSchema.DataBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    if ((value == Soneta.Types.Date.MinValue))
                    {
                        throw new RequiredException(this, "Data");
                    }
                    this.GetEdit(this.record == null, false);
                    this.record.Data = value;
                    RejestracjaPracyTworczejSchema.DataAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            [Description("Określa date akceptacji wniosku")]
            [Category("Ogólne")]
            [Caption("Data akceptacji")]
            public Soneta.Types.Date DataAkceptacji
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return this.record.DataAkceptacji;
                }
                
                // No validation here: any date, including Date.MinValue, is stored, and no key is
                // resynced. DataZlozeniaCr and DataAnulowania follow the same pattern.
                set
                {
                    RejestracjaPracyTworczejSchema.DataAkceptacjiBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    this.record.DataAkceptacji = value;
                    RejestracjaPracyTworczejSchema.DataAkceptacjiAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            [Description("Określa date złożenia cr")]
            [Category("Ogólne")]
            [Caption("Data złożenia CR")]
            public Soneta.Types.Date DataZlozeniaCr
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return this.record.DataZlozeniaCr;
                }
                
                set
                {
                    RejestracjaPracyTworczejSchema.DataZlozeniaCrBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    this.record.DataZlozeniaCr = value;
                    RejestracjaPracyTworczejSchema.DataZlozeniaCrAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            [Description("Określa date anulowania wniosku")]
            [Category("Ogólne")]
            [Caption("Data anulowania wniosku")]
            public Soneta.Types.Date DataAnulowania
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return this.record.DataAnulowania;
                }
                
                set
                {
                    RejestracjaPracyTworczejSchema.DataAnulowaniaBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    this.record.DataAnulowania = value;
                    RejestracjaPracyTworczejSchema.DataAnulowaniaAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            [Description("Definicja wniosku")]
            [Category("Ogólne")]
            [Caption("Definicja wniosku")]
            public virtual dorbenor.timetracking.Core.DefWniosku Definicja
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    // GetRowReference receives the record field by ref, and its result is cast to
                    // DefWniosku. There is no setter, so the value comes from the field-setting
                    // constructor and may be null.
                    return ((dorbenor.timetracking.Core.DefWniosku)(this.GetRowReference(ref this.record.Definicja)));
                }
            }
            
            [Description("Określa pracownika który składa wniosek")]
            [Category("Ogólne")]
            [Caption("Pracownik")]
            [Required()]
            public virtual Soneta.Kadry.Pracownik Pracownik
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    // Read-only reference set at construction. It appears in three keys:
                    // WgPracownikWfWorkflow, WgPracownikDefinicja and WgPracownikOkres.
                    return ((Soneta.Kadry.Pracownik)(this.GetRowReference(ref this.record.Pracownik)));
                }
            }
            
            [Description("Określa kierownika który akceptuje wniosek")]
            [Category("Ogólne")]
            [Caption("Kierownik")]
            [Required()]
            public virtual Soneta.Kadry.Pracownik Kierownik
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return ((Soneta.Kadry.Pracownik)(this.GetRowReference(ref this.record.Kierownik)));
                }
                // Unlike Data, the null check comes after GetEdit. A null value therefore throws
                // RequiredException only once GetEdit has already been called.
                set
                {
                    RejestracjaPracyTworczejSchema.KierownikBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    if ((value == null))
                    {
                        throw new RequiredException(this, "Kierownik");
                    }
                    this.record.Kierownik = value;
                    // A row still in the default RowState skips the resync. Otherwise the key
                    // defined on Kierownik is refreshed after the record changes and before the
                    // AfterEdit hook runs.
                    if ((this.State != default(RowState)))
                    {
                        this.ResyncSet(TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejKierownik);
                    }
                    RejestracjaPracyTworczejSchema.KierownikAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            [Description("Określa kierownika który akceptuje anulowanie wniosku")]
            [Category("Ogólne")]
            [Caption("Kierownik")]
            public virtual Soneta.Kadry.Pracownik AnulowanieKierownik
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return ((Soneta.Kadry.Pracownik)(this.GetRowReference(ref this.record.AnulowanieKierownik)));
                }
                // Optional counterpart of Kierownik: null is stored without error. Its own key is
                // still resynced for rows with a non-default state.
                set
                {
                    RejestracjaPracyTworczejSchema.AnulowanieKierownikBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    this.record.AnulowanieKierownik = value;
                    if ((this.State != default(RowState)))
                    {
                        this.ResyncSet(TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejAnulowanieKierownik);
                    }
                    RejestracjaPracyTworczejSchema.AnulowanieKierownikAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            [Description("Określa proces workflow który obsługuje wniosek")]
            [Category("Ogólne")]
            [Caption("WFWorkflow")]
            [Required()]
            public virtual Soneta.Workflow.WFWorkflow WFWorkflow
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return ((Soneta.Workflow.WFWorkflow)(this.GetRowReference(ref this.record.WFWorkflow)));
                }
                // Required like Kierownik, with the null check after GetEdit.
                set
                {
                    RejestracjaPracyTworczejSchema.WFWorkflowBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    if ((value == null))
                    {
                        throw new RequiredException(this, "WFWorkflow");
                    }
                    this.record.WFWorkflow = value;
                    if ((this.State != default(RowState)))
                    {
                        // Two keys read this field, so both are refreshed: the one defined on
                        // WFWorkflow, and WgPracownikWfWorkflowKey, whose GetData puts WFWorkflow
                        // third. Skipping the second would leave that key's entry holding the old
                        // workflow.
                        this.ResyncSet(TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejWFWorkflow);
                        this.ResyncSet(TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejWgPracownikWfWorkflow);
                    }
                    RejestracjaPracyTworczejSchema.WFWorkflowAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            [Description("Rok i miesiąc na który wygenerowany został proces")]
            [Category("Ogólne")]
            [Required()]
            public Soneta.Types.YearMonth Okres
            {
                // YearMonth set only by the field-setting constructor, which rejects
                // YearMonth.Empty. OkresDzien is a separate record field with its own setter.
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return this.record.Okres;
                }
            }
            
            [Category("Ogólne")]
            [Caption("MRok i miesiąc na który wygenerowany został proces")]
            [Required()]
            [System.ComponentModel.Browsable(false)]
            public Soneta.Types.Date OkresDzien
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return this.record.OkresDzien;
                }
            }
            
            /// <summary>
            /// Protected, write-only setter for OkresDzien. Date.MinValue is rejected before
            /// GetEdit. Both WgPracownikOkresKey and WgOkresKey include OkresDzien in GetData, so
            /// both are resynced once the row has a non-default state.
            /// </summary>
            protected Soneta.Types.Date baseOkresDzien
            {
                set
                {
                    RejestracjaPracyTworczejSchema.OkresDzienBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    if ((value == Soneta.Types.Date.MinValue))
                    {
                        throw new RequiredException(this, "OkresDzien");
                    }
                    this.GetEdit(this.record == null, false);
                    this.record.OkresDzien = value;
                    if ((this.State != default(RowState)))
                    {
                        this.ResyncSet(TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejWgPracownikOkres);
                        this.ResyncSet(TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejWgOkres);
                    }
                    RejestracjaPracyTworczejSchema.OkresDzienAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            [Description("Określa proces workflow który obsługuje wniosek")]
            [Category("Ogólne")]
            [Caption("WFWorkflow")]
            public virtual Soneta.Workflow.WFWorkflow AnulowanieWFWorkflow
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return ((Soneta.Workflow.WFWorkflow)(this.GetRowReference(ref this.record.AnulowanieWFWorkflow)));
                }
                // Optional counterpart of WFWorkflow: null is accepted. Only its own key is
                // resynced, not WgPracownikWfWorkflowKey, which reads the main WFWorkflow only.
                set
                {
                    RejestracjaPracyTworczejSchema.AnulowanieWFWorkflowBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    this.record.AnulowanieWFWorkflow = value;
                    if ((this.State != default(RowState)))
                    {
                        this.ResyncSet(TimeTrackingCopyRightModule.keyInfoRejestracjaPracyTworczejAnulowanieWFWorkflow);
                    }
                    RejestracjaPracyTworczejSchema.AnulowanieWFWorkflowAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            [Description("Określa aktualny status wniosku")]
            [Category("Ogólne")]
            [Caption("Status")]
            public dorbenor.timetracking.Enums.StatusWniosku StatusWniosku
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return this.record.StatusWniosku;
                }
                // The value goes through the schema hooks only. There is no validation and no
                // resync, since no key here includes StatusWniosku.
                set
                {
                    RejestracjaPracyTworczejSchema.StatusWnioskuBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    this.record.StatusWniosku = value;
                    RejestracjaPracyTworczejSchema.StatusWnioskuAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            public Soneta.Types.FromTo OkresRoliczeniowy
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return this.record.OkresRoliczeniowy;
                }
                // The FromTo is stored as the hook leaves it. No check relates the period to Okres
                // or OkresDzien.
                set
                {
                    RejestracjaPracyTworczejSchema.OkresRoliczeniowyBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    this.record.OkresRoliczeniowy = value;
                    RejestracjaPracyTworczejSchema.OkresRoliczeniowyAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            [Caption("Komentarz")]
            public Soneta.Business.MemoText Komentarz
            {
                // When the stored MemoText is null, it is created on read and put into the record.
                // This happens without GetEdit or the edit hooks, so a null stored value is
                // replaced the first time it is read.
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    if ((this.record.Komentarz == null))
                    {
                        this.record.Komentarz = this.CreateMemoText("Komentarz");
                    }
                    return this.record.Komentarz;
                }
                // Assigning null is allowed. The next read then creates a new MemoText named
                // "Komentarz" in its place.
                set
                {
                    RejestracjaPracyTworczejSchema.KomentarzBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    this.record.Komentarz = value;
                    RejestracjaPracyTworczejSchema.KomentarzAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            [Caption("Komentarz")]
            public Soneta.Business.MemoText HistoriaKomentarzy
            {
                // Same lazy MemoText creation as Komentarz, under the name "HistoriaKomentarzy".
                // It shares Komentarz's caption but has its own record field.
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    if ((this.record.HistoriaKomentarzy == null))
                    {
                        this.record.HistoriaKomentarzy = this.CreateMemoText("HistoriaKomentarzy");
                    }
                    return this.record.HistoriaKomentarzy;
                }
                set
                {
                    RejestracjaPracyTworczejSchema.HistoriaKomentarzyBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    this.record.HistoriaKomentarzy = value;
                    RejestracjaPracyTworczejSchema.HistoriaKomentarzyAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            [Caption("Czy była dodatkowa akceptacja")]
            public System.Boolean BylaDodatkowaAkceptacja
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return this.record.BylaDodatkowaAkceptacja;
                }
                // Flag written through the hooks with no checks. No key includes it, so nothing is
                // resynced.
                set
                {
                    RejestracjaPracyTworczejSchema.BylaDodatkowaAkceptacjaBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    this.record.BylaDodatkowaAkceptacja = value;
                    RejestracjaPracyTworczejSchema.BylaDodatkowaAkceptacjaAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            [Caption("Czy była dodatkowa akceptacja anulowania")]
            public System.Boolean BylaDodatkowaAkceptacjaAnulowanie
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return this.record.BylaDodatkowaAkceptacjaAnulowanie;
                }
                // Counterpart of BylaDodatkowaAkceptacja for the cancellation path. It is handled
                // the same way: hooks, GetEdit, write, and no resync.
                set
                {
                    RejestracjaPracyTworczejSchema.BylaDodatkowaAkceptacjaAnulowanieBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    this.record.BylaDodatkowaAkceptacjaAnulowanie = value;
                    RejestracjaPracyTworczejSchema.BylaDodatkowaAkceptacjaAnulowanieAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
            
            [Description("Potwierdzenie zapoznania się z procedurą CR")]
            [Category("Ogólne")]
            [Caption("Potwierdzenie zapoznania się z procedurą")]
            public System.Boolean OswiadczenieProceduryCr
            {
                get
                {
                    if ((this.record == null))
                    {
                        this.GetRecord();
                    }
                    return this.record.OswiadczenieProceduryCr;
                }
                // Boolean written through the schema hooks with no validation. Any checks on it
                // live in the BeforeEdit hook, if one is set.
                set
                {
                    RejestracjaPracyTworczejSchema.OswiadczenieProceduryCrBeforeEdit?.Invoke(((RejestracjaPracyTworczej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    this.record.OswiadczenieProceduryCr = value;
                    RejestracjaPracyTworczejSchema.OswiadczenieProceduryCrAfterEdit?.Invoke(((RejestracjaPracyTworczej)(this)));
                }
            }
        }
    }
}
