using System;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Types;
using Soneta.Workflow;
using dorbenor.timetracking.copyright.Interface;
using dorbenor.timetracking.copyright.Weryfikatory;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;

namespace dorbenor.timetracking.copyright.Model
{
    /// <summary>
    /// Klasa do obsługi Rejestracja Pracy Twórczej Podstawowa
    /// </summary>
    public class RejestracjaPracyTworczejPodstawowa : RejestracjaPracyTworczej, IWniosekBase, IWniosekStruktura, IWniosekAkceptacjaWalidacja, IWniosekDoAkceptacjiWalidacja
    {

        public RejestracjaPracyTworczejPodstawowa(RowCreator creator) : base(creator)
        {
        }

        public RejestracjaPracyTworczejPodstawowa(RowCreator creator, bool wniosekReczny = false)
          : base(creator, wniosekReczny)
        {
        }

        public RejestracjaPracyTworczejPodstawowa(
          DefWniosku definicja,
          Pracownik pracownik,
          YearMonth okres, bool wniosekReczny = false)
          : base(TypWnioskuCr.Podstawowy, definicja, pracownik, okres, wniosekReczny)
        {
        }

        /// <summary>
        /// Sets both confirmation flags to false whenever a row is added, so each new request must
        /// be confirmed again.
        /// </summary>
        protected override void OnAdded()
        {
            this.OswiadczenieProceduryCr= false;
            this.PotwierdzenieProceduryCr= false;
            base.OnAdded();
        }

        /// <summary>
        /// Fails when no request definition is bound to the workflow definition, and falls back to
        /// the current month when the context period is YearMonth.Empty.
        /// </summary>
        public static IRow RejestracjaPracyTworczaGeneruj(
          WFWorkflow workflow,
          Pracownik pracownik,
          Context context)
        {
            TimeTrackingCopyRightModule module = TimeTrackingCopyRightModule.GetInstance(workflow.Session);
            DefWniosku definicja = StaticsTimeTrackingCoreModule.GetTimeTrackingCore(workflow.Session).DefWnioski.WgDefWfWorkflow[workflow.WorkflowDefinition];
            if (definicja == null)
            {
                throw new Exception("Brak definicji wniosku: (CR) - RejestracjaPracyTworczejPodstawowa");
            }
            YearMonth okres = (YearMonth)context[typeof(YearMonth)];
            if (okres == YearMonth.Empty)
                okres = YearMonth.Today;

            RejestracjaPracyTworczejPodstawowa rejestracjaPracyTworczejPodstawowa = new RejestracjaPracyTworczejPodstawowa(definicja, pracownik, okres);
            module.RejPracyTworczej.AddRow(rejestracjaPracyTworczejPodstawowa);
            rejestracjaPracyTworczejPodstawowa.WFWorkflow = workflow;

            bool FlagaCrPowiazany = false;

            context.Get<bool>(out FlagaCrPowiazany);

            // A true context flag marks the request as linked: status Utworzony, plus a reference
            // to the context's Podstawowa request if one is present. Otherwise the status is
            // Opracowanie.
            if (FlagaCrPowiazany)
            {
                rejestracjaPracyTworczejPodstawowa.StatusWniosku = StatusWniosku.Utworzony;

                RejestracjaPracyTworczejPodstawowa WniosekCr;
                context.Get<RejestracjaPracyTworczejPodstawowa>(out WniosekCr);
                if (WniosekCr != null)
                {
                    rejestracjaPracyTworczejPodstawowa.WniosekCrPowiazany = WniosekCr;
                }
            }
            else
            {
                rejestracjaPracyTworczejPodstawowa.StatusWniosku = StatusWniosku.Opracowanie;
            }

            return rejestracjaPracyTworczejPodstawowa;
        }

        public object GetListKierownik()
        {
            bool strukturacr = this.Session.TimeTrackingCoreConfig().StrukturaCr;

            return this.GetListKierownikEx(strukturacr);
        }

        public object GetListAnulowanieKierownik()
        {

            bool strukturacr = this.Session.TimeTrackingCoreConfig().StrukturaCr;

            return this.GetListAnulowanieKierownikEx(strukturacr);
        }

        public string AkceptującyName
        {
            get
            {
                return (this as IWniosekBase).AkceptującyName();
            }
        }

        public UIElement GetOgolneForm()
        {
            return RejestracjaPracyTworczej.CreateIncludeElement("RejestracjaPracyTworczejPodstawowa.form.xml");
        }

        public string AdresUrl
        {
            get
            {
                return (this as IWniosekBase).AdresUrl();
            }
        }

        /// <summary>
        /// Starts from the worked time that KalkulatorPracy computes for the period. It adds the
        /// NDO, OWP and PNDW zones and subtracts the WP and ONG zones recorded for this employee
        /// within the period's dates, both ends included. For example, 160h worked plus an 8h NDO
        /// zone minus a 4h WP zone gives 164h.
        /// </summary>
        public Time IloscGodzinPracy
        {
            get
            {
                var kalkulator = new KalkulatorPracy(Pracownik);
                // The period must be loaded into the calculator before Praca is asked for that
                // period.
                kalkulator.LoadOkres(Okres);
                Time czas = Time.Zero;
                var kodyDef = new object[] { "NDO", "ONG", "OWP", "PNDW", "WP" };
                RowCondition rowCondition = new FieldCondition.Equal("Dzien.Pracownik.ID", Pracownik.ID);
                rowCondition &= new FieldCondition.In("Definicja.Kod", kodyDef);
                rowCondition &= new FieldCondition.LessEqual("Dzien.Data", Okres.ToFromTo().To);
                rowCondition &= new FieldCondition.GreaterEqual("Dzien.Data", Okres.ToFromTo().From);
                foreach (StrefaPracy strefaPracy in KalendModule.GetInstance(Pracownik.Session).StrefyPracy.WgDefinicja[rowCondition])
                {
                    string kod = strefaPracy.Definicja.Kod;
                    if (kod == "WP" || kod == "ONG")
                        czas -= strefaPracy.Czas;
                    else
                        czas += strefaPracy.Czas;
                }
                czas += kalkulator.Praca(Okres).Czas;

                return czas;

            }
        }

        #region IWniosekDoAkceptacji
        /// <summary>
        /// The six verifiers are registered and their errors checked before the base validation
        /// runs, so the request is checked for hours, link, statement, confirmation and the
        /// remaining conditions first.
        /// </summary>
        public void WalidacjaDoAkceptacji()
        {
            this.Session.Verifiers.Add(new IloscGodzinCrVerifier(this));
            this.Session.Verifiers.Add(new LinkCrVerifier(this));
            this.Session.Verifiers.Add(new OswiadczenieCrVerifier(this));
            this.Session.Verifiers.Add(new PotwierdzenieCrVerifier(this));
            this.Session.Verifiers.Add(new NiezamknieteWsoVerifier(this));
            this.Session.Verifiers.Add(new BlokadaDoAkceptacjiCr(this));
            this.Session.Verifiers.VerifyAllErrors();
            base.WalidacjaDoAkceptacji();
        }

        #endregion

        #region IWniosekAkceptacja
        /// <summary>
        /// The acceptance lock verifier runs before the base acceptance validation.
        /// </summary>
        public void WalidacjaZaakceptuj()
        {
            this.Session.Verifiers.Add(new BlokadaZaakceptujCr(this));
            this.Session.Verifiers.VerifyAllErrors();
            base.WalidacjaZaakceptuj();
        }

        #endregion

    }
}
