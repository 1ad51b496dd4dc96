/*
 * Implements the "Pliki" kind of creative-work registration request. A static workflow factory
 * builds it, adds it to the module's table and sets its status from a linked-request flag in the
 * workflow context. Creating or loading a request ensures a per-employee, per-month folder exists,
 * with its path built from a configured URI template. Accepting it writes the employee's
 * ProcentCopyright value as Koszty50Procent into the tax history from the day after the period.
 * Terminating or automatically closing it writes zero instead. Each action commits the tax change
 * before calling the base action and committing again in the same transaction.
 */
using System;
using System.Linq;
using System.Text;
using Soneta.Core;
using Soneta.Business.UI;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Types;
using Soneta.Workflow;
using dorbenor.timetracking.copyright.Interface;
using dorbenor.timetracking.copyright.Weryfikatory;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Interface;
using dorbenor.timetracking.Model;
using System.IO;
using dorbenor.timetracking.Enums;

namespace dorbenor.timetracking.copyright.Model
{
    /// <summary>
    /// Obsługa Wniosku typu RejestracjaPracytwórczejPliki
    /// </summary>

    public class RejestracjaPracyTworczejPliki : RejestracjaPracyTworczej, IWniosekBase, IWniosekStruktura, IWniosekAkceptacja, IWniosekDoAkceptacji, IWniosekWalidacjaPage, IWniosekAutomatyczneZamykanie
    {
        public RejestracjaPracyTworczejPliki(RowCreator creator)
            : base(creator)
        {
        }

        public RejestracjaPracyTworczejPliki(DefWniosku definicja, Pracownik pracownik, YearMonth okres, bool wniosekReczny = false)
          : base(TypWnioskuCr.Pliki, definicja, pracownik, okres, wniosekReczny)
        {
            // Builds the folder path from the period's first day. The template result must parse
            // as an absolute URI, because only its LocalPath is used. Unlike in OnLoaded, a
            // failure here is not caught, so an unusable template stops the request from being
            // created.
            Directory.CreateDirectory(new Uri(GetLink(okres.ToFromTo().From, pracownik)).LocalPath);
            // Copies the employee's ProcentCopyright feature, read as of Data, into the request
            // once at creation.
            this.Procent = ProcentCopyright;
        }

        protected override void OnLoaded()
        {
            // A loaded row without an employee skips the folder step, because GetLink reads the
            // employee's features and session.
            if (Pracownik != null)
            {
                try
                {
                    // Re-creates the folder each time the row is loaded. Any exception, such as an
                    // unparsable URI or a denied path, is swallowed so that loading never fails on
                    // it.
                    Directory.CreateDirectory(new Uri(GetLink(Okres.ToFromTo().From, Pracownik)).LocalPath);
                }
                catch { }
            }
            base.OnLoaded();
        }

        /// <summary>
        /// Workflow entry point. It finds the request definition by the workflow's definition and
        /// throws if there is none. It takes the period from the context, using the current month
        /// when the context holds YearMonth.Empty, then creates and registers the request.
        /// </summary>
        public static IRow RejestracjaPracyTworczaGeneruj(WFWorkflow workflow, Pracownik pracownik, Context context)
        {
            TimeTrackingCopyRightModule module = TimeTrackingCopyRightModule.GetInstance(workflow.Session);

            var definicja = StaticsTimeTrackingCoreModule.GetTimeTrackingCore(workflow.Session).DefWnioski.WgDefWfWorkflow[workflow.WorkflowDefinition];
            if (definicja == null)
            {
                throw new Exception("Brak definicji wniosku: (CR) - RejestracjaPracyTworczejPliki");
            }

            YearMonth okres = (YearMonth)context[typeof(YearMonth)];
            if (okres == YearMonth.Empty)
                okres = YearMonth.Today;

            // The constructor creates the folder, so a bad template or an inaccessible path throws
            // here, before the row is added.
            var rpt = new RejestracjaPracyTworczejPliki(definicja, pracownik, okres, false);
            module.RejPracyTworczej.AddRow(rpt);
            rpt.WFWorkflow = workflow;

            bool FlagaCrPowiazany = false;

            context.Get<bool>(out FlagaCrPowiazany);

            // A true flag in the context marks this request as linked to another one. It starts as
            // Utworzony and takes the context's Podstawowa request when one is present; otherwise
            // it starts in Opracowanie.
            if (FlagaCrPowiazany)
            {
                rpt.StatusWniosku = StatusWniosku.Utworzony;

                RejestracjaPracyTworczejPodstawowa WniosekCr;
                context.Get<RejestracjaPracyTworczejPodstawowa>(out WniosekCr);
                if (WniosekCr != null)
                {
                    rpt.WniosekCrPowiazany = WniosekCr;
                }
            }
            else
            {
                rpt.StatusWniosku = StatusWniosku.Opracowanie;
            }

            return rpt;
        }

        public static string GetLink(Date data, Pracownik pracownik)
        {
            TimeTrackingCrConfig config = TimeTrackingCrConfig.GetTimeTrackingConfig(pracownik.Session);
            string pwcguid = @"%pwcuserguid%";
            string year = @"%year%";
            string month = @"%month%";

            return config.CopyrightZasóbURI.Replace(pwcguid, pracownik.Features.GetString(@"DorbeNor GUID"))
                .Replace(year, data.Year.ToString())
                .Replace(month, data.Month.ToString(@"00"));
        }

        public PracHistoria PracHist
        {
            get
            {
                // The history record in force on the first day of the request's period.
                return Pracownik[Okres.ToFromTo().From];
            }
        }

        public string LinkProceduraCr
        {
            get
            {
                TimeTrackingCrConfig config = TimeTrackingCrConfig.GetTimeTrackingConfig(this.Session);

                // The configured URL is concatenated into the href as it is, with no escaping.
                return @"<a style=""font:9pt 'Segoe UI', Arial; color:red"" target=""_blank"" href=""" + config.CopyrightProceduraURL + @""">Procedura Copyright</a>";
            }
        }

        public string Repozytorium
        {
            get
            {
                return GetLink(Okres.ToFromTo().From, Pracownik);
            }
        }

        public Percent ProcentCopyright
        {
            get
            {
                // Read as of Data, whereas the tax-update methods read the same feature as of the
                // period's last day.
                return (Percent)Pracownik.Features["ProcentCopyright", Data];
            }
        }

        public string Firma
        {
            get
            {
                return CoreModuleExtender.CoreModule(Session).Config.Firma.Pieczątka.NazwaSkrócona;
            }
        }
        public string CentrumKosztow
        {
            get
            {
                return (string)Pracownik.Features["CentrumKosztowe1", Data];
            }
        }

        public Date DzienAktualizacji
        {
            get
            {
                // The day after the period ends. For a month period ending on the 31st, this is
                // the 1st of the following month, the day from which the tax change applies.
                return Okres.ToFromTo().To.AddDays(1);
            }
        }

        /// <summary>
        /// Applies the tax change from DzienAktualizacji onward. When a change is needed, it reuses
        /// a history record that starts exactly on that day or opens a new one there, with an
        /// UpdateReason that states the direction. When no change is needed, it writes into the
        /// record already in force on that day. It then sets the same value on every later history
        /// record, so that later records keep the new value.
        /// </summary>
        public void UpdateDanePodatkowe(bool dodanieProcentu)
        {
            PracHistoria pracHistoria = null;
            if (CzyRobicAktualizacje(dodanieProcentu))
            {
                var ph = Pracownik[DzienAktualizacji];

                // A record that only covers DzienAktualizacji but starts earlier is not reused,
                // because editing it would also change the months before.
                if (ph != null)
                    if (ph.Aktualnosc.From == DzienAktualizacji)
                        pracHistoria = ph;

                if (pracHistoria == null)
                {
                    // Historia.Update returns a new record starting on that day, which must be
                    // added to the PracHistorie table to be saved.
                    pracHistoria = Pracownik.Historia.Update(DzienAktualizacji);
                    KadryModule.GetInstance(Session).PracHistorie.AddRow(pracHistoria);
                    if (dodanieProcentu)
                    {
                        pracHistoria.UpdateReason = $"Zmiana procentu wynagrodzenia z 0% kosztami uzyskania na {(Percent)Pracownik.Features["ProcentCopyright", Okres.ToFromTo().To]}";
                    }
                    else
                    {
                        pracHistoria.UpdateReason = $"Zmiana procentu wynagrodzenia z {(Percent)Pracownik.Features["ProcentCopyright", Okres.ToFromTo().To]} kosztami uzyskania na 0%";
                    }
                }
            }
            else
            {
                pracHistoria = Pracownik[DzienAktualizacji];
            }
            AktualizujDanePodatkowe(pracHistoria, dodanieProcentu);

            // Later records are updated too; without this, an already existing later record would
            // keep the old percentage.
            foreach (var item in Pracownik.Historia.Where(x => x.Aktualnosc.From > pracHistoria.Aktualnosc.From))
            {
                AktualizujDanePodatkowe(item, dodanieProcentu);
            }

        }

        /// <summary>
        /// Compares Koszty50Procent in the record in force on DzienAktualizacji with the target
        /// value. When adding, the target is ProcentCopyright as of the period's last day; when
        /// removing, it is zero. For example, a record holding 0% with a feature value of 50% and
        /// dodanieProcentu set to true returns true.
        /// </summary>
        public bool CzyRobicAktualizacje(bool dodanieProcentu)
        {
            bool robicAktualizacje = false;
            var pracHistoria = Pracownik[DzienAktualizacji];
            Percent procent = pracHistoria.Podatki.Koszty50Procent;

            if (dodanieProcentu)
            {
                Percent value = (Percent)Pracownik.Features[@"ProcentCopyright", Okres.ToFromTo().To];
                if (procent != value)
                {
                    robicAktualizacje = true;
                }
            }
            else
            {
                if (procent != Percent.Zero)
                {
                    robicAktualizacje = true;
                }
            }
            return robicAktualizacje;
        }

        public void AktualizujDanePodatkowe(PracHistoria pracHistoria, bool dodanieProcentu)
        {
            if (dodanieProcentu)
            {
                pracHistoria.Podatki.Koszty50Procent = (Percent)Pracownik.Features["ProcentCopyright", Okres.ToFromTo().To];
            }
            else
            {
                pracHistoria.Podatki.Koszty50Procent = Percent.Zero;
            }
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
            return CreateIncludeElement("RejestracjaPracyTworczejPliki.form.xml");
        }

        #region IWniosekDoAkceptacji
        public void AkcjaDoAkceptacji()
        {
            base.AkcjaDoAkceptacji();
        }
        #endregion

        #region IWniosekWalidacjaPage

        /// <summary>
        /// Registers three verifiers on the session and then runs VerifyAllErrors, which reports
        /// any errors they find.
        /// </summary>
        public void WalidacjaZaakceptujPage()
        {
            this.Session.Verifiers.Add(new OswiadczenieCrVerifier(this));
            this.Session.Verifiers.Add(new OpisCopyrightVerifier(this));
            this.Session.Verifiers.Add(new NiezamknieteCrVerifier(this));
            this.Session.Verifiers.VerifyAllErrors();
        }

        #endregion

        public void AkcjaZaakceptuj()
        {
            // Logout(true) opens an editing transaction. The tax history is written and committed
            // first, then the base acceptance runs and is committed in the same transaction.
            using (var t = this.Session.Logout(true))
            {
                UpdateDanePodatkowe(true);
                t.Commit();

                base.AkcjaZaakceptuj();
                t.Commit();
            }
        }

        public void AkcjaTerminuj()
        {
            // Same order as acceptance, but the tax percentage is reset to zero from the day after
            // the period.
            using (ITransaction transaction = this.Session.Logout(true))
            {
                this.UpdateDanePodatkowe(false);
                transaction.Commit();

                base.AkcjaTerminuj();
                transaction.Commit();
            }
        }

        public void AkcjaAutomatycznieZamknij()
        {
            // Automatic closing also resets the percentage to zero before running the base close.
            using (var t = this.Session.Logout(true))
            {
                UpdateDanePodatkowe(false);
                t.Commit();

                base.AkcjaAutomatycznieZamknij();
                t.Commit();
            }
        }
    }
}
