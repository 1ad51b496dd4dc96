/*
 * Abstract base for a creative-work registration request that moves through approval states. Each
 * Akcja method opens a transaction with Session.Logout(true), sets the new status and any date,
 * saves the comment where the step uses one, records the change with
 * WniosekBaseExtensions.ZmianaWniosek and commits. The matching Walidacja method adds a
 * KomentarzVerifier only when the definition requires a comment for that step. A new request is
 * built by the full constructor, which sets the manager and the base month before the row is
 * added, and OnAdded then stamps the date and the number. RejestracjaPracyTworczaGeneruj hands
 * workflow generation to the subclass for the configured TypCr.
 */
using dorbenor.timetracking.copyright.Interface;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Helper;
using dorbenor.timetracking.Interface;
using dorbenor.timetracking.Model;
using dorbenor.timetracking.copyright.Weryfikatory;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Core;
using Soneta.Kadry;
using Soneta.Tools;
using Soneta.Types;
using Soneta.Workflow;
using System.Linq;

namespace dorbenor.timetracking.copyright.Model
{

    public abstract class RejestracjaPracyTworczej : 
          TimeTrackingCopyRightModule.RejestracjaPracyTworczejRow
        , IWniosekBase, IKomentarz, IDokumentRozszerzony, IWniosekStatus<StatusWniosku>
        , IWniosekPracownik, IWniosekKierownik
        , IWniosekDoAkceptacji, IWniosekDoAkceptacjiWalidacja, IWniosekDoAkceptacjiPonownie
        , IWniosekAkceptacja, IWniosekAkceptacjaWalidacja, IWniosekOdzucenie, IWniosekOdzucenieWalidacja
        , IWniosekDoPoprawy, IWniosekDoPoprawyWalidacja, IWniosekAnulowanieAkceptacja, IWniosekAnulowanieAkceptacjaWalidacja, IWniosekAnulowanieBase, IWniosekAutomatyczneZamykanie
    {
        #region Implementacje interfejsów
        /// <summary>
        /// Exposes Definicja through the IDokument interface without adding a public member.
        /// </summary>
        IDefinicjaDokumentu IDokument.Definicja => Definicja;
        public string IDokumentNumerPelny => Numer.NumerPelny;
        public override string ToString()
        {
            return Strings.Def_CopyRight;
        }
        /// <summary>
        /// Wraps a source path in an IncludeContainer element for use by derived classes.
        /// </summary>
        protected static UIElement CreateIncludeElement(string source)
        {
            return new IncludeContainer { Source = source };
        }
        #endregion


        #region Konstruktory
        
        protected RejestracjaPracyTworczej(RowCreator creator) : base(creator)
        {
        }

        /// <summary>
        /// A call that passes only a creator binds to the previous constructor, because C# prefers
        /// the overload without optional parameters, so this one runs only when wniosekReczny is
        /// passed.
        /// </summary>
        protected RejestracjaPracyTworczej(RowCreator creator, bool wniosekReczny = false) : base(creator)
        {
            this.WniosekReczny = wniosekReczny;
        }

        /// <summary>
        /// SetOkres throws once the row is attached, so this constructor must finish before the row
        /// is added to its table.
        /// </summary>
        protected RejestracjaPracyTworczej(TypWnioskuCr typCr, DefWniosku definicja, Pracownik pracownik, YearMonth okres, bool wniosekReczny = false)
            : base(typCr, definicja, pracownik, okres)
        {
            this.WniosekReczny = wniosekReczny;
            var strCr = pracownik.Session.TimeTrackingCoreConfig().StrukturaCr;

            // The manager is looked up for the employee within the structure set as StrukturaCr in
            // the core time-tracking config.
            Kierownik = KierownikHelper.GetKierownik(pracownik, strCr);
            SetOkres(okres);
            
        }

        protected override void OnAdded()
        {
            // Both steps run before base.OnAdded: the document date becomes today and the number
            // is recalculated.
            Data = (Date)Date.Now;
            WniosekBaseExtensions.RecalcNumber(this);

            base.OnAdded();
        }

        #endregion

        #region Generowanie instancji dokumentu przez workflow.
        

        public static IRow RejestracjaPracyTworczaGeneruj(WFWorkflow workflow, Pracownik pracownik, Context context)
        {
            // Dispatches on the configured TypCr; any other value returns null.
            switch(TimeTrackingCrConfig.GetTimeTrackingConfig(workflow.Session).TypCr)
            {
                case TypWnioskuCr.Podstawowy:
                    return RejestracjaPracyTworczejPodstawowa.RejestracjaPracyTworczaGeneruj(workflow, pracownik, context);
                case TypWnioskuCr.Rozszerzony:
                    return RejestracjaPracyTworczejRozszerzona.RejestracjaPracyTworczaGeneruj(workflow, pracownik, context);
                case TypWnioskuCr.Pliki:
                    return RejestracjaPracyTworczejPliki.RejestracjaPracyTworczaGeneruj(workflow, pracownik, context);
            }
            return null;
        }
        #endregion

        #region Pola dynamiczne

        /// <summary>
        /// For each day of the Okres month, sums the property Dzien plus the day number over all
        /// items, so two items with Dzien1 of 4 and 3 and zeros on other days give 7. Any other
        /// request type returns 0, and a missing day property throws from GetPropertyValue.
        /// </summary>
        public int SumaGodzinCrRozszerzony
        {
            get
            {
                int sumaGodzin = 0;
                if (this.TypCr != TypWnioskuCr.Rozszerzony)
                {
                    return 0;
                }

                foreach (Date item in Okres.ToFromTo())
                {
                    sumaGodzin += PozycjaPracyTworczej.Sum(x => x.GetPropertyValue($"Dzien{item.Day}"));
                }

                return sumaGodzin;
            }
        }

        public Pracownik Akceptujący => WniosekBaseExtensions.Akceptujący(this);
        /// <summary>
        /// Set only in constructors; the constructor that takes only a RowCreator leaves it false.
        /// </summary>
        public bool WniosekReczny { get; }

        /// <summary>
        /// Read-only in every status except DoAkceptacji, including after resubmission as
        /// PonowneDoAkceptacji.
        /// </summary>
        public bool WniosekIsReadOnly => StatusWniosku != StatusWniosku.DoAkceptacji;

        #endregion

        #region Edycja
        /// <summary>
        /// Ustawienie okresu bazowego rejestracji.
        /// </summary>
        /// <param name="okres">Okres bazowy rejestracji.</param>
        internal void SetOkres(YearMonth okres)
        {
            if (this.State != RowState.Detached)
            {
                throw new RowException(this, CoreTools.Translate("Metoda nie może być wołana dla rekordów dodanych do tabeli."));
            }
            // Only the first day of the month is stored.
            this.baseOkresDzien = okres.FirstDay;
        }

        #endregion

        #region Funkcje pomocnicze
        /// <summary>
        /// Formats the Okres range as dd-MM-yyyy...dd-MM-yyyy.
        /// </summary>
        public string OkresFt => $"{Okres.ToFromTo().From:dd-MM-yyyy}...{Okres.ToFromTo().To:dd-MM-yyyy}";

        /// <summary>
        /// Historia pracownika na dzień wniosku.
        /// </summary>
        public PracHistoria PracHistoriaExt =>
            Pracownik[Data];

        /// <summary>
        /// Gives the month without zero padding, a dot, then the year, so month 3 gives "3."
        /// followed by the year.
        /// </summary>
        public string OkresCr => $"{Okres.Month}.{Okres.Year}";
        
        /// <summary>
        /// Same format for the month after Okres.
        /// </summary>
        public string NextOkresCr => $"{(Okres.AddMonths(1)).Month}.{(Okres.AddMonths(1)).Year}";
        
        #endregion
        #region Akcje wniosku

        public void AkcjaDoAkceptacji()
        {
            // The status is set first, then the comment is saved and the change recorded, and
            // Commit comes last.
            using (ITransaction trans = this.Session.Logout(true))
            {
                // A request sent back for correction returns as PonowneDoAkceptacji; from any
                // other status it becomes DoAkceptacji.
                this.StatusWniosku = StatusWniosku == StatusWniosku.DoPoprawy ? StatusWniosku.PonowneDoAkceptacji : StatusWniosku.DoAkceptacji;
                this.DataZlozeniaCr = Date.Today;
                WniosekBaseExtensions.KomentarzSave(this);
                WniosekBaseExtensions.ZmianaWniosek(this);
                trans.Commit();
            }
        }
        public void WalidacjaDoAkceptacji()
        {
            //Walidacja tylko jeżeli jest wymagany komentarz.
            if (!Definicja.KomentarzDoAkceptacji) return;

            // The verifier is registered on the session, and VerifyAllErrors then runs every
            // registered verifier.
            this.Session.Verifiers.Add(new KomentarzVerifier(this));
            this.Session.Verifiers.VerifyAllErrors();

        }
        public void AkcjaZaakceptuj()
        {
            using (ITransaction trans = this.Session.Logout(true))
            {
                // Acceptance also stamps DataAkceptacji with today's date.
                this.StatusWniosku = StatusWniosku.Zaakceptowany;
                this.DataAkceptacji = Date.Today;

                WniosekBaseExtensions.KomentarzSave(this);
                WniosekBaseExtensions.ZmianaWniosek(this);
                trans.Commit();
            }
        }

        public void WalidacjaZaakceptuj()
        {
            //Walidacja tylko jeżeli jest wymagany komentarz.
            if (!Definicja.KomentarzAkceptacja) return;

            this.Session.Verifiers.Add(new KomentarzVerifier(this));
            this.Session.Verifiers.VerifyAllErrors();

        }
        public void AkcjaOdrzuc()
        {
            using (ITransaction trans = this.Session.Logout(true))
            {
                // Rejection changes no date fields.
                this.StatusWniosku = StatusWniosku.Odrzucony;

                WniosekBaseExtensions.KomentarzSave(this);
                WniosekBaseExtensions.ZmianaWniosek(this);
                trans.Commit();

            }
        }
        public void WalidacjaOdrzuc()
        {
            //Walidacja tylko jeżeli jest wymagany komentarz.
            if (!Definicja.KomentarzOdrzuc) return;

            this.Session.Verifiers.Add(new KomentarzVerifier(this));
            this.Session.Verifiers.VerifyAllErrors();

        }
        public void AkcjaDoPoprawy()
        {
            using (ITransaction trans = this.Session.Logout(true))
            {
                this.StatusWniosku = StatusWniosku.DoPoprawy;
                WniosekBaseExtensions.KomentarzSave(this);
                WniosekBaseExtensions.ZmianaWniosek(this);
                trans.Commit();
            }
        }
        public void WalidacjaDoPoprawy()
        {
            //Walidacja tylko jeżeli jest wymagany komentarz.
            if (!Definicja.KomentarzDoPoprawy) return;

            this.Session.Verifiers.Add(new KomentarzVerifier(this));
            this.Session.Verifiers.VerifyAllErrors();

        }

        public void AkcjaDoAkceptacjiPonownie()
        {
            
        }


        /// <summary>
        /// Cancelling an accepted request starts a new "CR" workflow for the same employee, then
        /// records the reason.
        /// </summary>
        public void AkcjaAnulujAkceptacja()
        {
            using (var t = this.Session.Logout(true))
            {
                this.StatusWniosku = StatusWniosku.AnulowanieZAkceptowanego;
                this.DataAnulowania = Date.Today;

                // The context carries the period, the employee, a true flag and this request into
                // the workflow started below.
                var ctx = Context.Empty.Clone(this.Session);
                ctx.Set(this.Okres);
                // Session[...] fetches the employee row in this session before it is put into the
                // context.
                var pracownik = (Pracownik)this.Session[this.Pracownik];
                ctx.Set(pracownik);
                ctx.Set(true);
                ctx.Set(this);


                WorkflowHelper.StartWorkFlow(ctx, Session, "CR", pracownik);

                // The cancellation reason records the time (24-hour), the approver's name and the
                // current comment, HTML-encoded, as an HTML paragraph.
                var powod = $"<P>{System.DateTime.Now:yyyy-MM-dd HH:mm} - {this.Akceptujący?.ImięNazwisko}: {System.Net.WebUtility.HtmlEncode((string)this.Komentarz)} </P>";
                // The reason replaces any earlier value rather than being appended to it.
                this.PowodAnulowaniaKierownika = powod;
                WniosekBaseExtensions.KomentarzSave(this);
                WniosekBaseExtensions.ZmianaWniosek(this);
                t.Commit();
            }
        }
        
        public void WalidacjaAnulowanieAkceptacja()
        {
            // These two verifiers run whatever the definition says; the comment check is added
            // after them only when KomentarzAkceptacjaAnulowanie is set.
            this.Session.Verifiers.Add(new BlokadaAnulowaniaCr(this));
            this.Session.Verifiers.Add(new AnulowanieWfWorkflowVerifier(this));
            this.Session.Verifiers.VerifyAllErrors();

            if (!Definicja.KomentarzAkceptacjaAnulowanie) return;

            this.Session.Verifiers.Add(new KomentarzVerifier(this));
            this.Session.Verifiers.VerifyAllErrors();
        }

        public void AkcjaTerminuj()
        {
            using (var t = this.Session.Logout(true))
            {
                // Ending the request saves no comment, unlike the reviewer actions.
                this.StatusWniosku = StatusWniosku.Zakonczony;

                WniosekBaseExtensions.ZmianaWniosek(this);                
                t.Commit();
            }
        }

        public void AkcjaAutomatycznieZamknij()
        {
            using (var t = this.Session.Logout(true))
            {
                // Automatic closing likewise saves no comment.
                this.StatusWniosku = StatusWniosku.ZamknietyAutomatycznie;

                WniosekBaseExtensions.ZmianaWniosek(this);
                t.Commit();
            }
        }
        #endregion
    }
}
