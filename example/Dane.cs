/*
 * Builds a fresh host with the data the add-on's jobs need, and offers one-call wrappers that run
 * its workers. The constructor runs the add-on's database initializers, defines the employee and
 * work-zone features, and adds and fills the configuration row. It then links a workflow
 * definition to a request definition with one acceptance notification, adds a calendar and four
 * employees, and saves the session. Generuj, Decyzja and Zadanie each put a parameter object into
 * a Context built by Context and hand it to Host.RunWorker, which fills the worker's [Context]
 * properties by type. Every member works on the one Host session, so the constructor must finish
 * before any of them is used.
 */
using System;
using System.IO;
using System.Linq;
using Soneta.Business;
using Soneta.Core;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Types;
using Soneta.Workflow;
using dorbenor.timetracking.copyright.Workers;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.copyright.Model;

namespace CopyRight.Example
{
    /// <summary>The data an administrator enters before the add-on is used.</summary>
    public class Dane
    {
        /// <summary>
        /// The one month every request in the example is made for; Zwolniony's employment ends the
        /// day before its first day, and the lock days below count from the month after it.
        /// </summary>
        public static readonly YearMonth Miesiac = new YearMonth(2026, 12);
        /// <summary>
        /// Name of the boolean employee feature: it is defined on Pracownicy, set as the
        /// configuration's filtering feature, and given a value from a start date for every
        /// employee, true only for Kwalifikuje and Zwolniony.
        /// </summary>
        public const string Cecha = "CopyRight";

        /// <summary>
        /// Holds the login and the single session that every method below reads and writes.
        /// </summary>
        public Host Host { get; }
        public Pracownik Kierownik { get; private set; }
        public Pracownik Kwalifikuje { get; private set; }
        public Pracownik NieKwalifikuje { get; private set; }
        public Pracownik Zwolniony { get; private set; }
        /// <summary>
        /// The request definition added in the constructor, whose workflow definition calls
        /// GenerujWniosekCr&lt;RejestracjaPracyTworczej&gt; on its start step.
        /// </summary>
        public DefWniosku Definicja { get; private set; }
        /// <summary>
        /// Path of a per-instance temporary folder; the GUID gives each Dane, and so each run of
        /// Przebieg, its own path. Only the path is built here; nothing in this class creates the
        /// folder.
        /// </summary>
        public string Repozytorium { get; }

        public Dane(TypWnioskuCr typ)
        {
            Host = new Host();
            // Runs every non-abstract IDatabaseInitializer of the add-on before any feature or row
            // is added; the version number is passed through as it stands.
            Host.RunInitializers(17);
            Repozytorium = Path.Combine(Path.GetTempPath(), "copyright-" + Guid.NewGuid().ToString("N"));
            var session = Host.Session;
            var db = Host.Login.Database;
            // The features must exist on their tables before Pracownik writes values to them; the
            // two StrefyPracy features are defined but get no values in this class.
            db.DefineFeature("Pracownicy", Cecha, typeof(bool));
            db.DefineFeature("Pracownicy", "ProcentCopyright", typeof(Percent));
            db.DefineFeature("Pracownicy", "DorbeNor GUID", typeof(string));
            db.DefineFeature("Pracownicy", "CentrumKosztowe1", typeof(string));
            db.DefineFeature("Pracownicy", "Kierownik", typeof(Pracownik));
            db.DefineFeature("Pracownicy", "KierownikCR", typeof(Pracownik));
            db.DefineFeature("StrefyPracy", "NDODni", typeof(int));
            db.DefineFeature("StrefyPracy", "NDOCzas", typeof(Time));

            var config = new TimeTrackingCrConfig();
            // The configuration row is added to its table first and filled afterwards.
            TimeTrackingCopyRightModule.GetInstance(session).TimeTracCrConf.AddRow(config);
            config.TypCr = typ;
            config.CechaFiltrujaca = Cecha;
            // The deadlines count from the first day after the requests' month; the days gone by
            // since then are added, so that both fall after the day this runs.
            var minelo = Math.Max(0, (DateTime.Today - Miesiac.AddMonths(1).FirstDay.ToDateTime()).Days);
            // Worked example: if today is 5 days past the first day of the month after Miesiac,
            // minelo is 5, giving lock days 15 and 30; on or before that day the difference is
            // zero or negative, Math.Max makes it 0, and the lock days are 10 and 25.
            config.Dzien1Blokady = minelo + 10;
            config.Dzien2Blokady = minelo + 25;
            config.LinkProceduraCr = "https://intranet.example/cr";
            config.CopyrightProceduraURL = "https://intranet.example/cr/procedura.pdf";
            // AbsoluteUri turns the temp folder path into a file URI, and the three %-delimited
            // placeholders are appended unchanged.
            config.CopyrightZasóbURI = new Uri(Repozytorium).AbsoluteUri + "/%pwcuserguid%/%year%/%month%";
            CoreModule.GetInstance(session).Config.Firma.Pieczątka.NazwaSkrócona = "Dorbenor";
            session.TimeTrackingCoreConfig().AdresUrl = "https://erp.example/wnioski";

            var workflows = WorkflowModule.GetInstance(session);
            // The start step hands the workflow and its context to GenerujWniosekCr with
            // RejestracjaPracyTworczej as the type.
            var cr = new WFDefinition { Symbol = "CR", Nazwa = "Rejestracja pracy twórczej", StartStep = (wf, ctx) => wf.GenerujWniosekCr<RejestracjaPracyTworczej>(ctx) };
            workflows.WFDefs.AddRow(cr);
            var core = TimeTrackingCoreModule.GetInstance(session);
            // The request definition points at that workflow definition through KreatorWfWrokflow
            // and sets both comment flags.
            Definicja = new DefWniosku { Symbol = "CR", Nazwa = "Rejestracja pracy twórczej", KreatorWfWrokflow = cr, KomentarzDoAkceptacji = true, KomentarzDoPoprawy = true };
            core.DefWnioski.AddRow(Definicja);
            // The only notification template, for the Akceptacja step and the Kierownik operator;
            // the {Numer}, {Pracownik} and {OkresCr} tokens stay in the text as they are.
            var szablon = new dorbenor.timetracking.copyright.Model.PowiadomienieWniosek(Definicja)
            {
                Krok = KrokiWorkflow.Akceptacja,
                Operator = OperatorWorkflow.Kierownik,
                Temat = "Wniosek {Numer} czeka na akceptację",
                Tresc = "<P>{Pracownik} złożył(a) rejestrację pracy twórczej za {OkresCr}.</P>"
            };
            core.PowiadomieniaWniosek.AddRow(szablon);

            var kalendarz = new Kalendarz { Nazwa = "Podstawowy" };
            // The three holidays go into the calendar's Swieta set before the calendar is added
            // and before any employee refers to it.
            kalendarz.Swieta.UnionWith(new[] { new Date(2026, 12, 24), new Date(2026, 12, 25), new Date(2026, 12, 26) });
            KalendModule.GetInstance(session).Kalendarze.AddRow(kalendarz);

            // Four employees share the one calendar: Kierownik has the feature false, a zero cost
            // percent and no manager; Kwalifikuje has true and 50%; NieKwalifikuje has false and
            // zero; Zwolniony has true and 50%, but its employment ends before Miesiac. The last
            // three name Kierownik as their manager.
            Kierownik = Pracownik("KIER", "Anna", "Nowak", kalendarz, Percent.Zero, false, null, Date.MaxValue);
            Kwalifikuje = Pracownik("PRAC1", "Jan", "Kowalski", kalendarz, new Percent(0.5m), true, Kierownik, Date.MaxValue);
            NieKwalifikuje = Pracownik("PRAC2", "Ewa", "Zielińska", kalendarz, Percent.Zero, false, Kierownik, Date.MaxValue);
            Zwolniony = Pracownik("PRAC3", "Piotr", "Wiśniewski", kalendarz, new Percent(0.5m), true, Kierownik, Miesiac.FirstDay.AddDays(-1));
            // Saves everything added above in one call.
            session.Save();
        }

        /// <summary>
        /// Adds an employee with its features and one history record. The feature and
        /// ProcentCopyright values are stored from a fixed start date, while the other four
        /// features are set without a date. ProcentCopyright is 80% for every employee whatever the
        /// arguments, and koszty goes into Koszty50Procent.
        /// </summary>
        Pracownik Pracownik(string kod, string imie, string nazwisko, Kalendarz kalendarz, Percent koszty, bool cecha, Pracownik kierownik, Date koniec)
        {
            var kadry = KadryModule.GetInstance(Host.Session);
            // The e-mail is the first name and the code joined by a dot, the whole lower-cased
            // with the invariant culture.
            var pracownik = new Pracownik { Kod = kod, Imię = imie, Nazwisko = nazwisko, EMAIL = $"{imie}.{kod}@company.example".ToLowerInvariant(), Kalendarz = kalendarz };
            kadry.Pracownicy.AddRow(pracownik);
            var start = new Date(2020, 1, 1);
            pracownik.Features[Cecha, start] = cecha;
            pracownik.Features["ProcentCopyright", start] = new Percent(0.8m);
            pracownik.Features["DorbeNor GUID"] = kod.ToLowerInvariant();
            pracownik.Features["CentrumKosztowe1"] = "IT";
            pracownik.Features["Kierownik"] = kierownik;
            pracownik.Features["KierownikCR"] = kierownik;
            var historia = new PracHistoria(pracownik) { Aktualnosc = new FromTo(start, Date.MaxValue) };
            // The history record is current from the start date on, but its employment period ends
            // at koniec: Date.MaxValue leaves it open, and a date before Miesiac ends it before
            // the requests' month.
            historia.Etat.Okres = new FromTo(start, koniec);
            historia.Podatki.Koszty50Procent = koszty;
            kadry.PracHistorie.AddRow(historia);
            return pracownik;
        }

        /// <summary>A context of the host's session holding the values.</summary>
        public Context Context(params object[] values)
        {
            // Each value is set into a clone of the empty context bound to the session;
            // Host.RunWorker later looks values up by property type.
            var context = Soneta.Business.Context.Empty.Clone(Host.Session);
            foreach (var value in values) context.Set(value);
            return context;
        }

        /// <summary>Runs "Generuj proces CR" for the employee and month; the employee's request of that month, if any.</summary>
        public RejestracjaPracyTworczej Generuj(Pracownik pracownik, YearMonth miesiac)
        {
            var context = Context();
            // The parameters object is made from the same context it is then set into, and carries
            // the employee and month.
            context.Set(new RejestracjaPracyTworczejWorker.RejestracjaPracyTworczejParams(context) { Pracownik = pracownik, Miesiac = miesiac });
            Host.RunWorker("Generuj proces CR", context);
            // The request is looked up after the worker runs rather than taken from it, so null
            // means no request exists for that employee and month.
            return Wniosek(pracownik, miesiac);
        }

        /// <summary>A workflow step as the workflow definition calls it: the validation, then the action.</summary>
        public static void Krok(WFWorkflow workflow, AkcjeWniosku walidacja, AkcjeWniosku akcja)
        {
            // The action runs only if the validation returns normally; an exception from the
            // validation propagates and the action is not run.
            walidacja.WykonajAkcjeCr(workflow);
            akcja.WykonajAkcjeCr(workflow);
        }

        /// <summary>Runs "Podejmij decyzje CR" on the request.</summary>
        public void Decyzja(RejestracjaPracyTworczej wniosek, TypAkcji typ, string link = "https://repo.example/cr")
        {
            var context = Context(wniosek);
            // The decision data is fixed: 60 hours, the given link, and both procedure
            // confirmations set.
            context.Set(new PodjemijDecyzjeCrWorkerParams(context) { TypAkcji = typ, IloscGodzin = new Time(60, 0), Link = link, OswiadczenieProceduryCr = true, PotwierdzenieProceduryCr = true });
            Host.RunWorker("Podejmij decyzje CR", context);
        }

        /// <summary>Runs the seeded automatic task through "Auto task CR"; its newest log.</summary>
        public AutoTaskLog Zadanie(string symbol, YearMonth miesiac)
        {
            var core = TimeTrackingCoreModule.GetInstance(Host.Session);
            var context = Context();
            // The task is taken from the WgSymbol index by its symbol, and the month is passed
            // separately.
            context.Set(new AutoTaskWorker.AutoTaskWorkerParams(context) { AutoTask = core.AutoTasks.WgSymbol[symbol], Miesiac = miesiac });
            Host.RunWorker("Auto task CR", context);
            // The newest log is taken as the last one in the table's order; Last throws if the
            // table holds no log at all.
            return core.AutoTaskLogs.Cast<AutoTaskLog>().Last();
        }

        /// <summary>
        /// FirstOrDefault returns the first request keyed by the employee and the month's first
        /// day, or null when there is none; callers that need a later one use Last on the same
        /// index.
        /// </summary>
        public RejestracjaPracyTworczej Wniosek(Pracownik pracownik, YearMonth miesiac) =>
            TimeTrackingCopyRightModule.GetInstance(Host.Session).RejPracyTworczej.WgPracownikOkres[pracownik, miesiac.FirstDay].FirstOrDefault();
    }
}
