/*
 * Pins down the rules the jobs rest on: the order of refusal reasons when generating, the hour,
 * submission, page, WSO and deadline verifiers, the day-by-day checks of the extended request,
 * which requests each auto task picks, the sheet reader and import, the tax percentage history
 * update, notification edge cases and task assignment per recipient. Helpers turn outcomes into
 * values a test can compare. Slad captures Trace output. Sprawdz runs one verifier through the
 * session and returns its message or null. Odmowa returns the descriptions of all failed
 * verifiers. Start opens a request without the generators' checks.
 */
using System.Diagnostics;
using System.Text;
using CopyRight.Example;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Types;
using Soneta.Workflow;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Helper;
using dorbenor.timetracking.copyright;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.copyright.Weryfikatory;
using static CopyRight.Tests.JobTests;

namespace CopyRight.Tests
{
    /// <summary>The rules, branches and error paths the jobs rest on.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Collects everything written to Trace while the action runs. The listener is in the
        /// process-wide Trace.Listeners, so it is removed in finally even when the action throws.
        /// Flush after removal pushes buffered text into the StringWriter before it is read.
        /// </summary>
        static string Slad(Action action)
        {
            var text = new StringWriter();
            var listener = new TextWriterTraceListener(text);
            Trace.Listeners.Add(listener);
            try { action(); }
            finally { Trace.Listeners.Remove(listener); }
            listener.Flush();
            return text.ToString();
        }

        /// <summary>
        /// Registers the verifier with the session of its row (the cast needs a RowVerifier) and
        /// runs all verifiers. VerifyAllErrors throws VerifierException on a failure, and its
        /// message is returned; null means the row passed.
        /// </summary>
        static string Sprawdz(Verifier verifier)
        {
            var session = ((RowVerifier)verifier).Row.Session;
            session.Verifiers.Add(verifier);
            try { session.Verifiers.VerifyAllErrors(); return null; }
            catch (VerifierException e) { return e.Message; }
        }

        /// <summary>
        /// Returns an empty array when the action passes, otherwise the description of each failed
        /// verifier. This lets a test assert the whole set of missing items at once.
        /// </summary>
        static string[] Odmowa(Action action)
        {
            try { action(); return new string[0]; }
            catch (VerifierException e) { return e.Failed.Select(v => v.Description).ToArray(); }
        }

        /// <summary>Starts the CR workflow for the employee as the generators do, without their checks.</summary>
        static RejestracjaPracyTworczej Start(Dane d, Pracownik p, YearMonth miesiac)
        {
            // The request is read back from the started workflow with WgWFWorkflow; the cast
            // assumes it is a RejestracjaPracyTworczej.
            var workflow = WorkflowHelper.StartWorkFlow(d.Context(miesiac, p), d.Host.Session, "CR", p);
            return (RejestracjaPracyTworczej)workflow.WgWFWorkflow();
        }

        [Theory]
        [InlineData(TypWnioskuCr.Podstawowy, nameof(Dane.NieKwalifikuje), "nie ma uzupełnionego Koszty50Procent")]
        [InlineData(TypWnioskuCr.Pliki, nameof(Dane.NieKwalifikuje), "nie ma uzupełnionej cechy CopyRight")]
        [InlineData(TypWnioskuCr.Rozszerzony, nameof(Dane.Zwolniony), "zwolniony w całym okresie")]
        [InlineData(TypWnioskuCr.Podstawowy, nameof(Dane.Kwalifikuje), "istnieje już proces")]
        public void Generuj_sprawdza_kolejno_rodzaj_zwolnienie_i_istniejacy_proces(TypWnioskuCr typ, string kto, string powod)
        {
            var d = new Dane(typ);
            var p = (Pracownik)typeof(Dane).GetProperty(kto).GetValue(d);
            var etat = p[Grudzien.FirstDay].Etat;
            // For the non-qualifying employee the contract ends on 2026-11-30, so they are also
            // dismissed for all of December. The single reported reason must still be the type
            // rule, which proves that rule is checked before dismissal. The other employees keep
            // their contract unchanged.
            etat.Okres = kto == nameof(Dane.NieKwalifikuje) ? new FromTo(etat.Okres.From, new Date(2026, 11, 30)) : etat.Okres;
            // For the qualifying employee a first request is made, so the second attempt must
            // report the existing process.
            var pierwszy = kto == nameof(Dane.Kwalifikuje) ? d.Generuj(p, Grudzien) : null;
            var slad = Slad(() => d.Generuj(p, Grudzien));
            Assert.Contains(powod, slad);
            // Exactly one refusal per attempt: splitting on the refusal prefix leaves a single
            // piece after the first.
            Assert.Single(slad.Split("Nie wygenerowano").Skip(1));
            // Only the first, successful request exists; a refused attempt adds no row.
            Assert.Equal(pierwszy == null ? 0 : 1, TimeTrackingCopyRightModule.GetInstance(d.Host.Session).RejPracyTworczej.WgPracownik[p].Count());
        }

        [Fact]
        public void Generuj_bez_nazwy_cechy_w_ustawieniach_zglasza_blad()
        {
            var d = new Dane(TypWnioskuCr.Pliki);
            // Pliki generation filters by a feature named in the settings. Without that name it
            // throws this message instead of skipping the employee.
            TimeTrackingCrConfig.GetTimeTrackingConfig(d.Host.Session).CechaFiltrujaca = null;
            Assert.Equal("Uzupełnij nazwe cechy filtrującej w ustawieniach!", Blad(() => d.Generuj(d.Kwalifikuje, Grudzien)));
        }

        [Theory]
        [InlineData(0, "Ilość godzin powinna być większa od 0")]
        [InlineData(169, "Ilość godzin przekracza dniówkę.")]
        [InlineData(168, null)]
        public void Godziny_twórcze_muszą_być_dodatnie_i_nie_większe_niż_przepracowane(int godziny, string komunikat)
        {
            var d = new Dane(TypWnioskuCr.Podstawowy);
            var w = (RejestracjaPracyTworczejPodstawowa)d.Generuj(d.Kwalifikuje, Grudzien);
            // 168 hours is the request's December working time (see JobTests). So 168 passes, 169
            // exceeds it and 0 fails the positive check.
            w.IloscGodzinCr = new Time(godziny, 0);
            Assert.Equal(komunikat, Sprawdz(new IloscGodzinCrVerifier(w)));
        }

        [Fact]
        public void Zlozenie_wniosku_podstawowego_zbiera_wszystkie_braki_a_potem_wymaga_komentarza()
        {
            var d = new Dane(TypWnioskuCr.Podstawowy);
            var w = d.Generuj(d.Kwalifikuje, Grudzien);
            // Submission validation reports every missing field at once. Ver_OswiadczenieCr is
            // expected twice while both procedure flags are unset.
            Assert.Equal(new[] { Strings.Ver_IloscGodzinCr, Strings.Ver_KatalogCr, Strings.Ver_OswiadczenieCr, Strings.Ver_OswiadczenieCr },
                Odmowa(() => AkcjeWniosku.DoAkceptacjiWalidacja.WykonajAkcjeCr(w.WFWorkflow)));
            w.IloscGodzinCr = new Time(8, 0);
            w.KatalogCr = "x";
            w.OswiadczenieProceduryCr = w.PotwierdzenieProceduryCr = true;
            // The comment requirement shows up only once the fields pass. An empty result means
            // submission may go ahead.
            Assert.Equal(new[] { Strings.Ver_Komentarz }, Odmowa(() => AkcjeWniosku.DoAkceptacjiWalidacja.WykonajAkcjeCr(w.WFWorkflow)));
            w.Komentarz = "ok";
            Assert.Empty(Odmowa(() => AkcjeWniosku.DoAkceptacjiWalidacja.WykonajAkcjeCr(w.WFWorkflow)));
        }

        [Fact]
        public void Strona_wniosku_pliki_wymaga_oswiadczenia_opisu_i_zamkniecia_poprzednich()
        {
            var d = new Dane(TypWnioskuCr.Pliki);
            var w = d.Generuj(d.Kwalifikuje, Grudzien);
            // Page validation of the files request needs the statement and the description.
            Assert.Equal(new[] { Strings.Ver_OswiadczenieCr, Strings.Ver_OpisCopyright }, Odmowa(() => AkcjeWniosku.WalidacjaPage.WykonajAkcjeCr(w.WFWorkflow)));
            w.OswiadczenieProceduryCr = true;
            w.OpisCopyright = "opis";
            // A later month's request in Nowy does not block the page, but an earlier month's
            // request left in Robocza does, with Ver_NiezamknietePoprzednieCr.
            var pozniejszy = d.Generuj(d.Kwalifikuje, Grudzien.AddMonths(1));
            pozniejszy.StatusWniosku = StatusWniosku.Nowy;
            Assert.Empty(Odmowa(() => AkcjeWniosku.WalidacjaPage.WykonajAkcjeCr(w.WFWorkflow)));
            d.Generuj(d.Kwalifikuje, Grudzien.AddMonths(-1)).StatusWniosku = StatusWniosku.Robocza;
            Assert.Equal(new[] { Strings.Ver_NiezamknietePoprzednieCr }, Odmowa(() => AkcjeWniosku.WalidacjaPage.WykonajAkcjeCr(w.WFWorkflow)));
        }

        [Theory]
        [InlineData(false, 11, true)]
        [InlineData(true, 11, false)]
        [InlineData(false, 13, false)]
        public void Otwarty_wniosek_WSO_do_miesiaca_blokuje_zlozenie(bool automatycznie, int miesiacWso, bool blokuje)
        {
            var d = new Dane(TypWnioskuCr.Podstawowy);
            var w = d.Generuj(d.Kwalifikuje, Grudzien);
            var workflows = WorkflowModule.GetInstance(d.Host.Session);
            // An open WSO workflow is built by hand from the features the verifier reads: state,
            // cancelling employee, period and auto-acceptance flag.
            var wso = new WFDefinition { Symbol = "WSO" };
            workflows.WFDefs.AddRow(wso);
            var wf = new WFWorkflow(wso);
            workflows.WFWorkflows.AddRow(wf);
            // miesiacWso counts from January 2026, so 11 gives 2026-11-01 and 13 gives 2027-01-01.
            // The December request is blocked by an open, not auto-accepted WSO starting in
            // November. Auto-acceptance, or a start in the following January, lifts the block.
            var od = new YearMonth(2026, 1).AddMonths(miesiacWso - 1).FirstDay;
            wf.Features["Stan"] = "Nowy";
            wf.Features["AnulowaniePracownik"] = d.Kwalifikuje;
            wf.Features["Okres"] = new FromTo(od, od.AddDays(3));
            wf.Features["AutomatyczneZaakceptowanie"] = automatycznie;
            Assert.Equal(blokuje ? Strings.Ver_NiezamknieteWSO : null, Sprawdz(new NiezamknieteWsoVerifier(w)));
        }

        [Theory]
        [InlineData("max", "Przekroczono maksymalną liczbę 7 godzin na dzień - Dzień: 2026-12-02 Godziny: 8")]
        [InlineData("nieobecnosc", "Nie można wprowadzać czasu w dniu nieobecności - 2026-12-02")]
        [InlineData("strefy", "Nie można wprowadzać czasu w dniu odbioru nadgodzin - 2026-12-02")]
        [InlineData("swieto", "Nie można rejestrować czasu pracy w dni wolne i święta - 2026-12-25")]
        [InlineData("ok", null)]
        public void Godziny_wniosku_rozszerzonego_sprawdzane_dzien_po_dniu(string przypadek, string komunikat)
        {
            var d = new Dane(TypWnioskuCr.Rozszerzony);
            var w = d.Generuj(d.Kwalifikuje, Grudzien);
            // A comment is set so that the day rules are the only possible refusals.
            w.Komentarz = "ok";
            var module = TimeTrackingCopyRightModule.GetInstance(d.Host.Session);
            void Wiersz(int dzien, int godziny)
            {
                // Each row gets a unique project name from the current row count (P0, P1, ...) and
                // hours for one day through its Dzien property.
                var row = new PozycjaPracyTworczej(w) { Projekt = "P" + module.PozPracyTworczej.Cast<object>().Count() };
                module.PozPracyTworczej.AddRow(row);
                row.AddPropertyValue($"Dzien{dzien}", godziny);
            }
            var dzien2 = new Date(2026, 12, 2);
            // Every case adds 4 hours on 2 December, except the holiday case, which puts them on
            // 25 December.
            Wiersz(przypadek == "swieto" ? 25 : 2, 4);
            // A second 4-hour row on the same day makes 8 hours, over the 7-hour daily limit.
            if (przypadek == "max") Wiersz(2, 4);
            if (przypadek == "nieobecnosc")
                KalendModule.GetInstance(d.Host.Session).Nieobecnosci.AddRow(new OkresNieobecności { Pracownik = d.Kwalifikuje, Okres = new FromTo(dzien2, dzien2) });
            if (przypadek == "strefy")
                Strefa(d, d.Kwalifikuje, dzien2, "NDO", new Time(8, 0)).Features["NDODni"] = 1;
            var bledy = Odmowa(() => AkcjeWniosku.DoAkceptacjiWalidacja.WykonajAkcjeCr(w.WFWorkflow));
            // Only the text before ". (" is compared, because the messages carry more after it.
            // SingleOrDefault also requires at most one error.
            Assert.Equal(komunikat, bledy.SingleOrDefault()?.Split(". (")[0]);
        }

        [Theory]
        [InlineData(nameof(BlokadaZaakceptujCr), 2020, StatusWniosku.Opracowanie, false, "Zaakceptowanie wniosku zostało zablokowane")]
        [InlineData(nameof(BlokadaZaakceptujCr), 0, StatusWniosku.Opracowanie, false, null)]
        [InlineData(nameof(BlokadaAnulowaniaCr), 2020, StatusWniosku.Zaakceptowany, false, "Anulowanie wniosku jest zablokowane")]
        [InlineData(nameof(BlokadaAnulowaniaCr), 0, StatusWniosku.Zaakceptowany, false, null)]
        [InlineData(nameof(BlokadaDoAkceptacjiCr), 2020, StatusWniosku.Opracowanie, false, "Wysyłanie do akceptacji zostało zablokowane")]
        [InlineData(nameof(BlokadaDoAkceptacjiCr), 2020, StatusWniosku.DoPoprawy, true, null)]
        [InlineData(nameof(BlokadaDoAkceptacjiCr), 2020, StatusWniosku.Utworzony, false, null)]
        [InlineData(nameof(BlokadaDoAkceptacjiCr), 0, StatusWniosku.Opracowanie, false, null)]
        public void Terminy_blokad_licza_sie_od_poczatku_nastepnego_miesiaca(string blokada, int rok, StatusWniosku status, bool zlozony, string komunikat)
        {
            var d = new Dane(TypWnioskuCr.Podstawowy);
            // A January 2020 request is past every deadline, while the current month (rok 0) is
            // not yet blocked. Deadlines run from the start of the month after the request's
            // month.
            var w = d.Generuj(d.Kwalifikuje, rok == 0 ? YearMonth.Today : new YearMonth(rok, 1));
            w.StatusWniosku = status;
            // A request sent back for correction that was already submitted escapes the submit
            // blockade. So does one in Utworzony.
            if (zlozony) w.DataZlozeniaCr = new Date(2020, 2, 1);
            // The blockade verifier is created by name from the namespace of BlokadaZaakceptujCr,
            // with the request passed to its constructor.
            var verifier = (Verifier)Activator.CreateInstance(typeof(BlokadaZaakceptujCr).Assembly.GetType($"{typeof(BlokadaZaakceptujCr).Namespace}.{blokada}"), w);
            Assert.Equal(komunikat, Sprawdz(verifier));
        }

        [Fact]
        public void Zadania_automatyczne_wybieraja_szkice_zlozone_i_pomijaja_powiazane()
        {
            var d = new Dane(TypWnioskuCr.Podstawowy);
            var core = TimeTrackingCoreModule.GetInstance(d.Host.Session);
            // The NCR1 notification goes to the employee with the subject template {Numer}, so
            // each mail subject equals a request number.
            core.AutoTaskPowiadom.AddRow(new AutoTaskPowiadomienie(core.AutoTasks.WgSymbol["NCR1"]) { Operator = AutoTaskOperator.Pracownik, Temat = "{Numer}" });
            var szkic = d.Generuj(d.Kwalifikuje, Grudzien);
            // This request is started without checks and linked to the draft, so NCR1 must skip
            // it.
            var powiazany = Start(d, d.NieKwalifikuje, Grudzien);
            powiazany.WniosekCrPowiazany = szkic;
            var zlozony = Start(d, d.Zwolniony, Grudzien);
            zlozony.Komentarz = "ok";
            // This request is submitted (which needs a comment) so that NCR2, and later ZCR2, see
            // a submitted request.
            AkcjeWniosku.DoAkceptacji.WykonajAkcjeCr(zlozony.WFWorkflow);

            // NCR1 handles only the unlinked draft and mails its employee; NCR2 handles only the
            // submitted request.
            Assert.Equal(1, d.Zadanie("NCR1", Grudzien).IloscProcesowanych);
            Assert.Equal(new[] { d.Kwalifikuje.EMAIL }, MailSender.Sent(d.Host.Session).Where(m => m.Subject == szkic.Numer.NumerPelny).Select(m => m.To));
            Assert.Equal(1, d.Zadanie("NCR2", Grudzien).IloscProcesowanych);
            var config = TimeTrackingCrConfig.GetTimeTrackingConfig(d.Host.Session);
            // With TypCr cleared, ZCR1 logs one error and no success and the draft is in Edycja.
            // After the type is restored, ZCR1 ends the draft as Zakonczony.
            config.TypCr = default;
            var blad = d.Zadanie("ZCR1", Grudzien);
            Assert.Equal((0, 1, StatusWniosku.Edycja), (blad.IloscPoprawnych, blad.IloscBledow, szkic.StatusWniosku));
            config.TypCr = TypWnioskuCr.Podstawowy;
            Assert.Equal(1, d.Zadanie("ZCR1", Grudzien).IloscPoprawnych);
            Assert.Equal(StatusWniosku.Zakonczony, szkic.StatusWniosku);
            // ZCR2 counts two: the linked and the submitted request. It marks both
            // ZamknietyAutomatycznie and closes the submitted request's workflow.
            Assert.Equal(2, d.Zadanie("ZCR2", Grudzien).IloscPoprawnych);
            Assert.Equal(new[] { StatusWniosku.ZamknietyAutomatycznie }, new[] { powiazany.StatusWniosku, zlozony.StatusWniosku }.Distinct());
            Assert.True(zlozony.WFWorkflow.IsClosed);
        }

        [Fact]
        public void Czytnik_arkusza_czyta_xlsx_i_eksport_html_bez_niepelnych_wierszy()
        {
            var reader = new CopyrightDataReader();
            // The xlsx sheet yields two named rows. The first holds 6 dated values, one of them on
            // 30 November, outside December.
            var xlsx = reader.Read(File.ReadAllBytes(Plik("TimeSheet.xlsx")));
            Assert.Equal(new[] { "Raporty", "Integracja" }, xlsx.Select(r => r.Name));
            Assert.Equal(6, xlsx[0].Values.Count);
            Assert.Equal(1, xlsx[0].Values[new Date(2026, 11, 30)]);
            // The HTML export gives the same names, with values 1, 3 and 2 in its first row. Bytes
            // in neither format are refused.
            var html = reader.Read(File.ReadAllBytes(Plik("TimeSheet.html")));
            Assert.Equal(new[] { "Raporty", "Integracja" }, html.Select(r => r.Name));
            Assert.Equal(new[] { 1, 3, 2 }, html[0].Values.Values);
            Assert.StartsWith("Nieprawidłowy plik", Blad(() => reader.Read(Encoding.UTF8.GetBytes("zwykły tekst"))));
        }

        [Fact]
        public void Import_pomija_dni_spoza_miesiaca_i_odrzuca_plik_bez_danych_miesiaca()
        {
            var d = new Dane(TypWnioskuCr.Rozszerzony);
            var w = (RejestracjaPracyTworczejRozszerzona)d.Generuj(d.Kwalifikuje, Grudzien);
            // Raporty gets 3 and 2 on days 1 and 2, while Dzien30 stays 0 because only dates in
            // the request's month are placed.
            w.Import(NamedStream.FromFile(Plik("TimeSheet.html")));
            var raporty = w.PozycjaPracyTworczej.Single(p => p.Projekt == "Raporty");
            Assert.Equal((3, 2, 0), (raporty.Dzien1, raporty.Dzien2, raporty.Dzien30));
            var styczen = (RejestracjaPracyTworczejRozszerzona)d.Generuj(d.Kwalifikuje, Grudzien.AddMonths(1));
            // For January the file holds no matching dates, so the import fails instead of adding
            // empty rows.
            Assert.StartsWith("Plik nie zawiera danych czasu dla wybranego miesiąca", Blad(() => styczen.Import(NamedStream.FromFile(Plik("TimeSheet.html")))));
        }

        [Fact]
        public void Procent_kosztow_zmienia_historie_od_nastepnego_miesiaca_tylko_gdy_inny()
        {
            var d = new Dane(TypWnioskuCr.Pliki);
            var w = (RejestracjaPracyTworczejPliki)d.Generuj(d.Kwalifikuje, Grudzien);
            var kadry = KadryModule.GetInstance(d.Host.Session);
            // A history record starting 2027-03-01 is added first, so the update must also reach
            // records after its start.
            kadry.PracHistorie.AddRow(d.Kwalifikuje.Historia.Update(new Date(2027, 3, 1)));
            // Updating with true splits the history at the month after the request (2027-01-01).
            // It sets 0.8 there and on the later record, and the 2020 record keeps 0.5.
            w.UpdateDanePodatkowe(true);
            var historia = d.Kwalifikuje.Historia.ToList();
            Assert.Equal(new[] { new Date(2020, 1, 1), new Date(2027, 1, 1), new Date(2027, 3, 1) }, historia.Select(h => h.Aktualnosc.From));
            Assert.Equal(new[] { 0.5m, 0.8m, 0.8m }, historia.Select(h => (decimal)h.Podatki.Koszty50Procent));
            // Once the values match, CzyRobicAktualizacje is false and a repeated update adds no
            // record.
            Assert.False(w.CzyRobicAktualizacje(true));
            w.UpdateDanePodatkowe(true);
            Assert.Equal(3, d.Kwalifikuje.Historia.Count());
            // Updating with false zeroes the same records without adding new ones.
            w.UpdateDanePodatkowe(false);
            Assert.Equal(new[] { 0.5m, 0m, 0m }, d.Kwalifikuje.Historia.Select(h => (decimal)h.Podatki.Koszty50Procent));
            Assert.Equal(3, d.Kwalifikuje.Historia.Count());
        }

        [Fact]
        public void Powiadomienia_bez_szablonu_pomijane_a_odbiorca_bez_adresu_lub_interfejsu_obslugiwany()
        {
            var d = new Dane(TypWnioskuCr.Podstawowy);
            var w = d.Generuj(d.Kwalifikuje, Grudzien);
            var task = w.WFWorkflow.Tasks.Single();
            // CanCreateCr also holds for the requester, and a null task throws
            // ArgumentNullException.
            Assert.True(KrokiWorkflow.Akceptacja.CanCreateCr(w.WFWorkflow, task, OperatorWorkflow.Wnioskujacy));
            Assert.Throws<ArgumentNullException>(() => KrokiWorkflow.Akceptacja.CanCreateCr(w.WFWorkflow, null, OperatorWorkflow.Kierownik));
            var core = TimeTrackingCoreModule.GetInstance(d.Host.Session);
            // Templates for the acceptance step are added for two more recipients. The additional
            // manager may then be notified, but not once the status is Wprowadzony.
            foreach (var kto in new[] { OperatorWorkflow.DodatkowyKierownik, OperatorWorkflow.DokumentNieDostarczony })
                core.PowiadomieniaWniosek.AddRow(new dorbenor.timetracking.copyright.Model.PowiadomienieWniosek(d.Definicja) { Krok = KrokiWorkflow.Akceptacja, Operator = kto });
            Assert.True(KrokiWorkflow.Akceptacja.CanCreateCr(w.WFWorkflow, task, OperatorWorkflow.DodatkowyKierownik));
            w.StatusWniosku = StatusWniosku.Wprowadzony;
            Assert.False(KrokiWorkflow.Akceptacja.CanCreateCr(w.WFWorkflow, task, OperatorWorkflow.DodatkowyKierownik));

            var args = new SysNotificationContentHandleEventArgs();
            // A step without a template leaves the subject unset.
            KrokiWorkflow.WAkceptacji.CreateContentCr(w.WFWorkflow, OperatorWorkflow.Kierownik, ref args);
            Assert.Null(args.Subject);
            // DokumentNieDostarczony is not supported as a recipient, yet the subject is filled
            // before NotSupportedException is thrown.
            Assert.Throws<NotSupportedException>(() => KrokiWorkflow.Akceptacja.CreateContentCr(w.WFWorkflow, OperatorWorkflow.DokumentNieDostarczony, ref args));
            Assert.Equal("Akceptacja - DokumentNieDostarczony", args.Subject);
            // A manager address that is not an e-mail address still yields a subject, but no To.
            d.Kierownik.EMAIL = "brak adresu";
            args = new SysNotificationContentHandleEventArgs();
            KrokiWorkflow.Akceptacja.CreateContentCr(w.WFWorkflow, OperatorWorkflow.Kierownik, ref args);
            Assert.NotNull(args.Subject);
            Assert.Null(args.To);
        }

        [Fact]
        public void Przydzial_zadania_wedlug_odbiorcy()
        {
            var d = new Dane(TypWnioskuCr.Rozszerzony);
            var w = d.Generuj(d.Kwalifikuje, Grudzien);
            var task = w.WFWorkflow.Tasks.Single();
            // HR assigns the task to a role, identified by its Guid.
            OperatorWorkflow.HR.IsEnableCr(task);
            Assert.Equal((OperatorRoleType.Role, new Guid("842de037-02b6-4ab4-817d-bc32b25205b5")), (task.OperatorRoleType, task.RoleGuid));
            // DalszyKierownik assigns the task to the request's employee as task user.
            OperatorWorkflow.DalszyKierownik.IsEnableCr(task);
            Assert.Equal((OperatorRoleType.TaskUser, (ITaskUser)d.Kwalifikuje), (task.OperatorRoleType, task.TaskUser));
            // The additional-acceptance manager is read from the Kierownik feature of the
            // employee's manager.
            d.Kierownik.Features["Kierownik"] = d.NieKwalifikuje;
            OperatorWorkflow.KierownikDodatkowaAkceptacja.IsEnableCr(task);
            Assert.Same(d.NieKwalifikuje, task.TaskUser);
            // Wnioskujacy is not handled and throws. A task without a workflow gives the message
            // checked next.
            Assert.Throws<ArgumentOutOfRangeException>(() => OperatorWorkflow.Wnioskujacy.IsEnableCr(task));
            Assert.Equal("Brak workflow dla Taska task", Blad(() => OperatorWorkflow.Kierownik.IsEnableCr(new Task(null))));
        }
    }
}
