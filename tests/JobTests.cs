/*
 * Drives every job of the creative-work (CR) registration add-on the way the host runs it. Each
 * test starts from a fresh Dane fixture built for one TypWnioskuCr, which holds the session, the
 * configuration and four employees: a manager, one who qualifies, one who does not and one
 * dismissed. Tests act through the fixture's Generuj, Decyzja, Zadanie, Krok and Context helpers,
 * or through Host.RunWorker by job name, then read statuses, fields and module tables back.
 * Parallel runs are switched off for the whole assembly, so RuleTests, which hooks the
 * process-wide Trace.Listeners, never overlaps these tests.
 */
using System.Reflection;
using CopyRight.Example;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Types;
using Soneta.Workflow;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.copyright.Workers;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CopyRight.Tests
{
    /// <summary>One test for each job, run the way the host runs it.</summary>
    public class JobTests
    {
        /// <summary>
        /// Reporting month shared with RuleTests; the assertions below expect December 2026.
        /// </summary>
        internal static readonly YearMonth Grudzien = Dane.Miesiac;

        /// <summary>
        /// Runs the action and returns null when it completes, otherwise the error message. Work
        /// started through reflection arrives wrapped in TargetInvocationException, so the inner
        /// message is taken in that case.
        /// </summary>
        internal static string Blad(Action action)
        {
            try { action(); return null; }
            catch (TargetInvocationException e) { return e.InnerException.Message; }
            catch (Exception e) { return e.Message; }
        }

        /// <summary>
        /// Resolves a sample file in the data folder beside the test binaries, so the data files
        /// must be copied to the output directory.
        /// </summary>
        internal static string Plik(string nazwa) => Path.Combine(AppContext.BaseDirectory, "data", nazwa);

        [Fact]
        public void Generuj_proces_CR_tworzy_wniosek_tylko_dla_kwalifikujacego_sie()
        {
            var d = new Dane(TypWnioskuCr.Podstawowy);
            // Generuj returns the new request. For a non-qualifying employee it returns null
            // rather than throwing, as the last assertion shows.
            var w = d.Generuj(d.Kwalifikuje, Grudzien);
            Assert.IsType<RejestracjaPracyTworczejPodstawowa>(w);
            // The number is CR/<year of Data>/<sequence>; no earlier request exists, so the
            // sequence is 1.
            Assert.Equal($"CR/{w.Data.Year}/1", w.Numer.NumerPelny);
            Assert.Equal(StatusWniosku.Opracowanie, w.StatusWniosku);
            Assert.Same(d.Kierownik, w.Kierownik);
            // Okres holds the month and OkresDzien its first day.
            Assert.Equal((Grudzien, new Date(2026, 12, 1)), (w.Okres, w.OkresDzien));
            Assert.Null(d.Generuj(d.NieKwalifikuje, Grudzien));
        }

        [Fact]
        public void Generuj_proces_CR_pracownicy_pomija_niekwalifikujacych_a_lista_pokazuje_tych_z_cecha()
        {
            var d = new Dane(TypWnioskuCr.Rozszerzony);
            var context = d.Context();
            // The parameters carry all four employees, and context.Set hands them to the worker
            // run by name.
            var parametry = new RejestracjaPracyTworczejPracownicyWorker.RejestracjaPracyTworczejPracownicyWorkerParams(context)
            {
                Miesiac = Grudzien,
                Pracownicy = new[] { d.Kierownik, d.Kwalifikuje, d.NieKwalifikuje, d.Zwolniony }
            };
            context.Set(parametry);
            d.Host.RunWorker("Generuj proces CR pracownicy", context);
            // One request in the whole module table, of the extended kind because the fixture type
            // is Rozszerzony. The manager, the non-qualifying and the dismissed employee are all
            // skipped.
            Assert.Single(TimeTrackingCopyRightModule.GetInstance(d.Host.Session).RejPracyTworczej.Cast<RejestracjaPracyTworczej>());
            Assert.IsType<RejestracjaPracyTworczejRozszerzona>(d.Wniosek(d.Kwalifikuje, Grudzien));
            // The pick list follows another rule than generation: it lists employees carrying the
            // feature, so the dismissed employee appears although no request was made for them.
            var lista = (LookupInfo.EnumerableItem)parametry.GetListPracownicy();
            Assert.Equal(new[] { d.Kwalifikuje, d.Zwolniony }, lista.Items.Cast<Pracownik>());
        }

        [Fact]
        public void Zamknij_nieaktualne_procesy_zamyka_zaakceptowane_wnioski_miesiaca()
        {
            var d = new Dane(TypWnioskuCr.Podstawowy);
            var w = d.Generuj(d.Kwalifikuje, Grudzien);
            // Only accepted requests of the month are closed, so the request is accepted first.
            d.Decyzja(w, TypAkcji.Zaakceptuj);
            var config = TimeTrackingCrConfig.GetTimeTrackingConfig(d.Host.Session);
            // With TypCr cleared, the job fails with ArgumentOutOfRangeException, which reaches
            // the test wrapped (hence InnerException). The request's status stays unchanged.
            config.TypCr = default;
            Assert.IsType<ArgumentOutOfRangeException>(Xunit.Record.Exception(() => d.Host.RunWorker("Zamknij nieaktualne procesy CR", d.Context(Grudzien))).InnerException);
            Assert.Equal(StatusWniosku.Zaakceptowany, w.StatusWniosku);
            config.TypCr = TypWnioskuCr.Podstawowy;
            // After the type is restored, the job reports how many requests it closed and sets
            // ZamknietyAutomatycznie.
            Assert.Equal("Zamknięto 1 procesów", d.Host.RunWorker("Zamknij nieaktualne procesy CR", d.Context(Grudzien)));
            Assert.Equal(StatusWniosku.ZamknietyAutomatycznie, w.StatusWniosku);
        }

        [Fact]
        public void Podejmij_decyzje_akceptuje_z_danymi_a_odrzuca_tylko_zaakceptowany()
        {
            var d = new Dane(TypWnioskuCr.Podstawowy);
            var w = d.Generuj(d.Kwalifikuje, Grudzien);
            // Rejection needs an accepted request, so trying it on a fresh one gives this message.
            Assert.Equal("Dla typu akcji Odrzuc status wniosku musi być: Zaakceptowany", Blad(() => d.Decyzja(w, TypAkcji.Odrzuc)));
            // With its default arguments Decyzja accepts with 60 hours and the link asserted
            // below. It also sets both procedure flags and closes the workflow.
            d.Decyzja(w, TypAkcji.Zaakceptuj);
            Assert.Equal(StatusWniosku.Zaakceptowany, w.StatusWniosku);
            Assert.Equal(new Time(60, 0), w.IloscGodzinCr);
            Assert.Equal("https://repo.example/cr", w.KatalogCr);
            Assert.True(w.OswiadczenieProceduryCr && w.PotwierdzenieProceduryCr);
            Assert.True(w.WFWorkflow.IsClosed);
            d.Decyzja(w, TypAkcji.Odrzuc);
            Assert.Equal(StatusWniosku.Odrzucony, w.StatusWniosku);
        }

        [Fact]
        public void Podejmij_decyzje_akceptuje_bez_linku_i_bez_workflow()
        {
            var d = new Dane(TypWnioskuCr.Pliki);
            var w = d.Generuj(d.Kwalifikuje, Grudzien);
            // The workflow is deleted first to show that a decision does not need one. Passing
            // null as the link leaves KatalogCr null.
            w.WFWorkflow.Delete();
            d.Decyzja(w, TypAkcji.Zaakceptuj, null);
            Assert.Equal((StatusWniosku.Zaakceptowany, null), (w.StatusWniosku, w.KatalogCr));
        }

        [Theory]
        [InlineData(TypWnioskuCr.Podstawowy)]
        [InlineData(TypWnioskuCr.Rozszerzony)]
        [InlineData(TypWnioskuCr.Pliki)]
        public void Auto_task_GCR_generuje_procesy_i_wypelnia_log(TypWnioskuCr typ)
        {
            var d = new Dane(typ);
            // Running GCR for the month logs 3 processed, 1 correct and 0 errors for every request
            // type. The summary is mailed to the administrator with the correct count in the body.
            var log = d.Zadanie("GCR", Grudzien);
            Assert.Equal((3, 1, 0), (log.IloscProcesowanych, log.IloscPoprawnych, log.IloscBledow));
            Assert.NotNull(d.Wniosek(d.Kwalifikuje, Grudzien));
            Assert.Contains(MailSender.Sent(d.Host.Session), m => m.To == "administrator@company.example" && m.Body.Contains("Ilość poprawnych: 1"));
        }

        [Fact]
        public void Initializer17_zaklada_piec_zadan_raz_i_tylko_do_wersji_17()
        {
            var d = new Dane(TypWnioskuCr.Podstawowy);
            // Initializing up to version 17 adds the five CR auto tasks in this order.
            d.Host.RunInitializers(17);
            var zadania = TimeTrackingCoreModule.GetInstance(d.Host.Session).AutoTasks.Cast<AutoTask>().ToList();
            Assert.Equal(new[] { "GCR", "NCR1", "ZCR1", "NCR2", "ZCR2" }, zadania.Select(t => t.Symbol));
            // Their TypZadania values equal every AutoTaskType value in declaration order, so a
            // new or reordered enum member fails this check.
            Assert.Equal(Enum.GetValues<AutoTaskType>(), zadania.Select(t => t.TypZadania));
            // A fresh host brought to version 18 gets none of these tasks.
            var nowa = new Host();
            nowa.RunInitializers(18);
            Assert.Empty(TimeTrackingCoreModule.GetInstance(nowa.Session).AutoTasks);
        }

        [Fact]
        public void Kroki_workflow_przesuwaja_status_wniosku()
        {
            var d = new Dane(TypWnioskuCr.Podstawowy);
            // Uses the current month because the blocking verifiers count deadlines from the month
            // after the request's month (see RuleTests), and an old month would refuse the steps.
            var w = d.Generuj(d.Kwalifikuje, YearMonth.Today);
            var wf = w.WFWorkflow;
            // The steps need a comment, and submitting also needs hours, link and both flags, so
            // all are set first. Krok runs a step's validation and then its action.
            w.Komentarz = "Proszę";
            w.IloscGodzinCr = new Time(80, 0);
            w.KatalogCr = "https://repo.example/cr";
            w.OswiadczenieProceduryCr = w.PotwierdzenieProceduryCr = true;
            Dane.Krok(wf, AkcjeWniosku.DoAkceptacjiWalidacja, AkcjeWniosku.DoAkceptacji);
            // Submitting stamps DataZlozeniaCr with today's date.
            Assert.Equal((StatusWniosku.DoAkceptacji, Date.Today), (w.StatusWniosku, w.DataZlozeniaCr));
            w.Komentarz = "Popraw";
            Dane.Krok(wf, AkcjeWniosku.DoPoprawyWalidacja, AkcjeWniosku.DoPoprawy);
            Assert.Equal(StatusWniosku.DoPoprawy, w.StatusWniosku);
            w.Komentarz = "Poprawione";
            Dane.Krok(wf, AkcjeWniosku.DoAkceptacjiWalidacja, AkcjeWniosku.DoAkceptacji);
            // Submitting again after correction gives PonowneDoAkceptacji rather than
            // DoAkceptacji.
            Assert.Equal(StatusWniosku.PonowneDoAkceptacji, w.StatusWniosku);
            Dane.Krok(wf, AkcjeWniosku.AkceptacjaWalidacja, AkcjeWniosku.Zaakceptuj);
            Assert.Equal((StatusWniosku.Zaakceptowany, Date.Today), (w.StatusWniosku, w.DataAkceptacji));
            // Acceptance moves the comment into HistoriaKomentarzy together with the operator's
            // name and clears Komentarz to an empty string.
            Assert.Contains("Admin", (string)w.HistoriaKomentarzy);
            Assert.Equal("", (string)w.Komentarz);

            // Cancellation validation refuses while no cancellation workflow is linked to the
            // request.
            Assert.Equal(dorbenor.timetracking.copyright.Strings.Ver_BrakWybranegoWniosku, Blad(() => AkcjeWniosku.AnulowanieAkceptacjaWalidacja.WykonajAkcjeCr(wf)));
            w.Komentarz = "<b>Anuluj</b>";
            var przed = DateTime.Now;
            // A second workflow of the same definition is added to the session and linked as
            // AnulowanieWFWorkflow before the cancellation step runs on it.
            var anulowanie = new WFWorkflow(wf.WorkflowDefinition);
            WorkflowModule.GetInstance(d.Host.Session).WFWorkflows.AddRow(anulowanie);
            w.AnulowanieWFWorkflow = anulowanie;
            Dane.Krok(anulowanie, AkcjeWniosku.AnulowanieAkceptacjaWalidacja, AkcjeWniosku.AnulowanieAkceptacja);
            Assert.Equal(StatusWniosku.AnulowanieZAkceptowanego, w.StatusWniosku);
            var powod = (string)w.PowodAnulowaniaKierownika;
            // The manager's cancellation reason stores the comment HTML-encoded inside a
            // paragraph, so its tags arrive as entities.
            Assert.Contains(": &lt;b&gt;Anuluj&lt;/b&gt; </P>", powod);
            // Characters 3 to 15 hold a yyyy-MM-dd HH stamp, 13 characters: 10 for the date, a
            // space and 2 for the hour. The hours before and after the step are both accepted in
            // case the clock crosses an hour.
            Assert.Contains(powod.Substring(3, 13), new[] { $"{przed:yyyy-MM-dd HH}", $"{DateTime.Now:yyyy-MM-dd HH}" });
            // Cancelling an accepted request creates exactly one new request linked through
            // WniosekCrPowiazany, starting in Utworzony.
            var nowy = TimeTrackingCopyRightModule.GetInstance(d.Host.Session).RejPracyTworczej.WgWniosekCrPowiazany[w].Single();
            Assert.Equal(StatusWniosku.Utworzony, nowy.StatusWniosku);

            Dane.Krok(nowy.WFWorkflow, AkcjeWniosku.OdzucenieWalidacja, AkcjeWniosku.Odzucenie);
            Assert.Equal(StatusWniosku.Odrzucony, nowy.StatusWniosku);
        }

        [Fact]
        public void Przydzial_zadania_i_sprawdzenia_workflow()
        {
            var d = new Dane(TypWnioskuCr.Rozszerzony);
            var w = d.Generuj(d.Kwalifikuje, Grudzien);
            // A generated request has exactly one task.
            var task = w.WFWorkflow.Tasks.Single();
            // IsEnableCr for the manager assigns the task to the request's manager as task user.
            OperatorWorkflow.Kierownik.IsEnableCr(task);
            Assert.Equal((d.Kierownik, OperatorRoleType.TaskUser), (task.TaskUser, task.OperatorRoleType));
            // WgWFWorkflow finds the request from its workflow. GenerujWniosekCr on a workflow
            // that already has a request returns that workflow instead of making another.
            Assert.Same(w, w.WFWorkflow.WgWFWorkflow());
            Assert.Same(w.WFWorkflow, w.WFWorkflow.GenerujWniosekCr<RejestracjaPracyTworczej>(d.Context()));
            // With no second approver, double acceptance is off and GetTaskUsersCr gives null.
            Assert.False(SprawdzAkcje.PodwojnaAkceptacja.GetValueCr(w.WFWorkflow));
            Assert.Null(w.WFWorkflow.GetTaskUsersCr());
        }

        [Fact]
        public void Powiadomienie_bierze_temat_tresc_i_adres_z_szablonu_definicji()
        {
            var d = new Dane(TypWnioskuCr.Podstawowy);
            var w = d.Generuj(d.Kwalifikuje, Grudzien);
            var task = w.WFWorkflow.Tasks.Single();
            Assert.True(KrokiWorkflow.Akceptacja.CanCreateCr(w.WFWorkflow, task, OperatorWorkflow.Kierownik));
            var args = new SysNotificationContentHandleEventArgs();
            // Subject, body and recipient come from the step's template. The body gives the month
            // as MM.yyyy, and To is the manager's EMAIL.
            KrokiWorkflow.Akceptacja.CreateContentCr(w.WFWorkflow, OperatorWorkflow.Kierownik, ref args);
            Assert.Equal($"Wniosek CR/{w.Data.Year}/1 czeka na akceptację", args.Subject);
            Assert.Equal("<P>Kowalski Jan złożył(a) rejestrację pracy twórczej za 12.2026.</P>", args.Body);
            Assert.Equal(d.Kierownik.EMAIL, args.To);
        }

        [Fact]
        public void Siatka_wniosku_rozszerzonego_dodaje_importuje_sumuje_i_usuwa_wiersze()
        {
            var d = new Dane(TypWnioskuCr.Rozszerzony);
            var w = (RejestracjaPracyTworczejRozszerzona)d.Generuj(d.Kwalifikuje, Grudzien);
            // AddRow adds an empty row (project "") ahead of the two projects the spreadsheet
            // import adds.
            w.AddRow();
            w.Import(NamedStream.FromFile(Plik("TimeSheet.xlsx")));
            Assert.Equal(new[] { "", "Raporty", "Integracja" }, w.PozycjaPracyTworczej.Select(p => p.Projekt));
            // The imported December hours sum to 24.
            Assert.Equal(3 + 2 + 0 + 4 + 6 + 5 + 1 + 2 + 0 + 1, w.SumaGodzinCrRozszerzony);
            // The grid is a group holding one grid element of 32 elements, with element 31 bound
            // to Dzien31.
            var siatka = (GridElement)((GroupContainer)w.GetGrid()).Elements.Single();
            Assert.Equal(32, siatka.Elements.Count);
            Assert.Equal("{Dzien31}", ((FieldElement)siatka.Elements[31]).EditValue);
            w.FocusedRow = w.PozycjaPracyTworczej.First(p => p.Projekt == "Raporty");
            // RemoveRow does not delete at once. It returns a yes/no question naming the focused
            // project, and only YesHandler removes the row.
            var pytanie = (MessageBoxInformation)w.RemoveRow();
            Assert.Contains("'Raporty'", pytanie.Text);
            pytanie.YesHandler();
            Assert.Equal(new[] { "", "Integracja" }, w.PozycjaPracyTworczej.Select(p => p.Projekt));
        }

        [Fact]
        public void Ilosc_godzin_pracy_to_czas_kalendarza_ze_strefami()
        {
            var d = new Dane(TypWnioskuCr.Podstawowy);
            var w = (RejestracjaPracyTworczejPodstawowa)d.Generuj(d.Kwalifikuje, Grudzien);
            // With no zones, the December working time is 168 hours.
            Assert.Equal(new Time(168, 0), w.IloscGodzinPracy);
            Strefa(d, d.Kwalifikuje, new Date(2026, 12, 2), "WP", new Time(8, 0));
            Strefa(d, d.Kwalifikuje, new Date(2026, 12, 3), "PNDW", new Time(2, 0));
            // The January zone and the other employee's zone lie outside this request; with the
            // December zones added, the total falls to 162.
            Strefa(d, d.Kwalifikuje, new Date(2027, 1, 4), "WP", new Time(8, 0));
            Strefa(d, d.NieKwalifikuje, new Date(2026, 12, 4), "WP", new Time(8, 0));
            Strefa(d, d.Kwalifikuje, new Date(2026, 12, 7), "AN", new Time(8, 0));
            Assert.Equal(new Time(162, 0), w.IloscGodzinPracy);
        }

        internal static StrefaPracy Strefa(Dane d, Pracownik p, Date data, string kod, Time czas)
        {
            var kalend = KalendModule.GetInstance(d.Host.Session);
            var dzien = p.DniPracy[data] ?? new DzienPracy { Pracownik = p, Data = data };
            if (dzien.State == RowState.Detached) kalend.DniPracy.AddRow(dzien);
            var definicja = new DefinicjaStrefy { Kod = kod };
            kalend.DefinicjeStref.AddRow(definicja);
            var strefa = new StrefaPracy { Dzien = dzien, Definicja = definicja, Czas = czas };
            kalend.StrefyPracy.AddRow(strefa);
            return strefa;
        }

        [Fact]
        public void Wniosek_pliki_ma_katalog_procent_i_dane_firmy()
        {
            var d = new Dane(TypWnioskuCr.Pliki);
            var w = (RejestracjaPracyTworczejPliki)d.Generuj(d.Kwalifikuje, Grudzien);
            // The repository path ends with a per-employee segment, the year and the month, and
            // generation creates that folder on disk.
            Assert.EndsWith("/prac1/2026/12", w.Repozytorium);
            Assert.True(Directory.Exists(new Uri(w.Repozytorium).LocalPath));
            // Both percentage fields hold 80%, and the procedure link is rendered as HTML with an
            // href.
            Assert.Equal(new Percent(0.8m), w.ProcentCopyright);
            Assert.Equal(new Percent(0.8m), w.Procent);
            Assert.Contains("href=\"https://intranet.example/cr/procedura.pdf\"", w.LinkProceduraCr);
            Assert.Equal(("Dorbenor", "IT"), (w.Firma, w.CentrumKosztow));
        }

        [Fact]
        public void Listy_kierownikow_i_kierownik_z_danych_kadrowych()
        {
            var d = new Dane(TypWnioskuCr.Pliki);
            var w = (RejestracjaPracyTworczejPliki)d.Generuj(d.Kwalifikuje, Grudzien);
            // The manager comes from HR data; the manager list holds only that manager, and the
            // cancellation manager list is empty.
            Assert.Same(d.Kierownik, w.Kierownik);
            Assert.Equal(new[] { d.Kierownik }, ((LookupInfo.EnumerableItem)w.GetListKierownik()).Items.Cast<Pracownik>());
            Assert.Empty(((LookupInfo.EnumerableItem)w.GetListAnulowanieKierownik()).Items);
        }
    }
}
