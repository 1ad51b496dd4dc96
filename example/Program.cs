/*
 * Drives the add-on end to end for each of three request kinds and prints a line for every result.
 * Main routes Trace output to the console and calls Przebieg once per kind; each call builds a new
 * Dane, so no data carries over between kinds. Przebieg generates requests, walks one request
 * through the workflow steps, then cancels and rejects it. It also runs the decision worker, the
 * automatic tasks and the closing worker, and finally reads a view. Steps that may be refused go
 * through Proba, which turns an exception into a printed refusal so the run continues.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Workflow;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.copyright.Workers;

namespace CopyRight.Example
{
    /// <summary>Runs every job of the add-on, once for each kind of request, and prints what each returned or changed.</summary>
    public static class Program
    {
        public static void Main()
        {
            // Without this listener, anything the add-on writes through Trace would not reach the
            // output.
            Trace.Listeners.Add(new TextWriterTraceListener(Console.Out));
            foreach (var typ in new[] { TypWnioskuCr.Podstawowy, TypWnioskuCr.Rozszerzony, TypWnioskuCr.Pliki })
                Przebieg(typ);
        }

        static void Naglowek(string text) => Console.WriteLine($"-- {text}");

        /// <summary>
        /// Prints 'wykonano' when the action returns, or catches any exception and prints 'odmowa'
        /// with its message, so a refused step never stops Przebieg.
        /// </summary>
        static void Proba(string opis, Action action)
        {
            try
            {
                action();
                Console.WriteLine($"   {opis}: wykonano");
            }
            catch (Exception e)
            {
                // Host.RunWorker calls the worker's method through reflection, which wraps a
                // thrown exception in TargetInvocationException; the inner exception carries the
                // add-on's own message.
                var message = (e is System.Reflection.TargetInvocationException ? e.InnerException : e).Message;
                // Each message line is cut to 70 characters: a 100-character line becomes its
                // first 70 plus an ellipsis, while a 40-character line prints whole; the lines are
                // then joined with ' | '.
                var czesci = message.Split(Environment.NewLine).Select(m => m.Length > 70 ? m[..70] + "…" : m);
                Console.WriteLine($"   {opis}: odmowa – {string.Join(" | ", czesci)}");
            }
        }

        /// <summary>
        /// A null request prints as 'brak wniosku', so a lookup that found nothing still gives a
        /// line.
        /// </summary>
        static string Opis(RejestracjaPracyTworczej w) =>
            w == null ? "brak wniosku" : $"{w.Numer} {w.GetType().Name} status {w.StatusWniosku}, kierownik {w.Kierownik}, okres {w.OkresFt}";

        static void Generuj(Dane d, Pracownik pracownik, YearMonth miesiac) =>
            Console.WriteLine($"   {pracownik}: {Opis(d.Generuj(pracownik, miesiac))}");

        /// <summary>
        /// The workflow argument defaults to the request's own workflow; the status and dates are
        /// printed even after a refusal, showing the state the step left.
        /// </summary>
        static void Krok(RejestracjaPracyTworczej w, AkcjeWniosku walidacja, AkcjeWniosku akcja, WFWorkflow workflow = null)
        {
            Proba($"{akcja}", () => Dane.Krok(workflow ?? w.WFWorkflow, walidacja, akcja));
            Console.WriteLine($"   -> status {w.StatusWniosku}, złożono {w.DataZlozeniaCr}, zaakceptowano {w.DataAkceptacji}");
        }

        /// <summary>
        /// Sets the comment, 80 hours, the directory link, both procedure confirmations and the
        /// description in memory; nothing here saves the session.
        /// </summary>
        static void Uzupelnij(RejestracjaPracyTworczej w, string komentarz)
        {
            w.Komentarz = komentarz;
            w.IloscGodzinCr = new Time(80, 0);
            w.KatalogCr = "https://repo.example/cr";
            w.OswiadczenieProceduryCr = true;
            w.PotwierdzenieProceduryCr = true;
            w.OpisCopyright = "Moduł raportowy";
        }

        static void Decyzja(Dane d, RejestracjaPracyTworczej w, TypAkcji typ)
        {
            Proba($"Podejmij decyzje CR ({typ})", () => d.Decyzja(w, typ));
            Console.WriteLine($"   -> {Opis(w)}, godziny {w.IloscGodzinCr}, workflow zamknięty: {w.WFWorkflow.IsClosed}");
        }

        static void Przebieg(TypWnioskuCr typ)
        {
            Console.WriteLine($"===== Rodzaj wniosku: {typ} =====");
            var d = new Dane(typ);
            var miesiac = Dane.Miesiac;

            Naglowek("1. Generuj proces CR");
            // Kwalifikuje is generated twice, with NieKwalifikuje in between, so the output shows
            // what a second call for the same employee and month returns.
            Generuj(d, d.Kwalifikuje, miesiac);
            Generuj(d, d.NieKwalifikuje, miesiac);
            Generuj(d, d.Kwalifikuje, miesiac);

            Naglowek("2. Generuj proces CR pracownicy");
            var wszyscy = new[] { d.Kierownik, d.Kwalifikuje, d.NieKwalifikuje, d.Zwolniony };
            var context = d.Context(miesiac);
            // The month goes into the context both directly and inside the parameters;
            // GetListPracownicy is read before the worker runs, to show which of the four
            // employees it offers.
            var parametry = new RejestracjaPracyTworczejPracownicyWorker.RejestracjaPracyTworczejPracownicyWorkerParams(context) { Pracownicy = wszyscy, Miesiac = miesiac };
            context.Set(parametry);
            // The list must come back as a LookupInfo.EnumerableItem; any other kind makes the
            // cast throw.
            var lista = (Soneta.Business.LookupInfo.EnumerableItem)parametry.GetListPracownicy();
            Console.WriteLine($"   do wyboru: {string.Join(", ", lista.Items.Cast<Pracownik>())}");
            d.Host.RunWorker("Generuj proces CR pracownicy", context);
            foreach (var p in wszyscy) Console.WriteLine($"   {p}: {Opis(d.Wniosek(p, miesiac))}");

            // From here on w is Kwalifikuje's request, and its runtime type decides which of the
            // next two blocks runs.
            var w = d.Wniosek(d.Kwalifikuje, miesiac);
            if (w is RejestracjaPracyTworczejRozszerzona rozszerzona)
            {
                Naglowek("6. Siatka projektów wniosku rozszerzonego");
                // AddRow runs before the import; the later removal picks the first row whose
                // Projekt is empty, which is what a row never given a project holds, since the
                // record defaults it to an empty string.
                rozszerzona.AddRow();
                rozszerzona.Import(NamedStream.FromFile(Path.Combine(AppContext.BaseDirectory, "TimeSheet.xlsx")));
                // The grid is the first element of the GroupContainer that GetGrid returns; the
                // output shows its column count and the captions of the first, second and last
                // columns.
                var siatka = (GridElement)((GroupContainer)rozszerzona.GetGrid()).Elements[0];
                Console.WriteLine($"   kolumny: {siatka.Elements.Count} ({siatka.Elements[0].CaptionHtml}, {siatka.Elements[1].CaptionHtml} … {siatka.Elements[^1].CaptionHtml})");
                // Each row's hours are summed over the properties Dzien1 to Dzien31, read by name,
                // so all 31 fields are added even for a shorter month.
                foreach (var row in rozszerzona.PozycjaPracyTworczej)
                    Console.WriteLine($"   projekt '{row.Projekt}': {Enumerable.Range(1, 31).Sum(i => row.GetPropertyValue($"Dzien{i}"))} h");
                Console.WriteLine($"   suma godzin: {rozszerzona.SumaGodzinCrRozszerzony}");
                rozszerzona.FocusedRow = rozszerzona.PozycjaPracyTworczej.First(r => r.Projekt == "");
                // RemoveRow returns a MessageBoxInformation; its text is printed, and its
                // YesHandler is then called as if the user had answered yes.
                var pytanie = (MessageBoxInformation)rozszerzona.RemoveRow();
                Console.WriteLine($"   {pytanie.Text}");
                pytanie.YesHandler();
                Console.WriteLine($"   pozostało wierszy: {rozszerzona.PozycjaPracyTworczej.Count()}");
            }
            if (w is RejestracjaPracyTworczejPodstawowa podstawowa)
            {
                Naglowek("7. Godziny pracy wniosku podstawowego");
                Console.WriteLine($"   IloscGodzinPracy: {podstawowa.IloscGodzinPracy}");
            }

            Naglowek("3. Kroki workflow");
            // The first submission is tried before Uzupelnij fills the request and again after it;
            // DoPoprawy is tried first without a new comment and then with one, and each outcome
            // is printed.
            Krok(w, AkcjeWniosku.DoAkceptacjiWalidacja, AkcjeWniosku.DoAkceptacji);
            Uzupelnij(w, "Proszę o akceptację");
            Krok(w, AkcjeWniosku.DoAkceptacjiWalidacja, AkcjeWniosku.DoAkceptacji);
            Krok(w, AkcjeWniosku.DoPoprawyWalidacja, AkcjeWniosku.DoPoprawy);
            w.Komentarz = "Uzupełnij opis";
            Krok(w, AkcjeWniosku.DoPoprawyWalidacja, AkcjeWniosku.DoPoprawy);
            w.Komentarz = "Poprawione";
            Krok(w, AkcjeWniosku.DoAkceptacjiWalidacja, AkcjeWniosku.DoAkceptacji);
            // Only the Pliki kind runs the WalidacjaPage step, passing it as both validation and
            // action, before acceptance.
            if (typ == TypWnioskuCr.Pliki) Krok(w, AkcjeWniosku.WalidacjaPage, AkcjeWniosku.WalidacjaPage);
            Krok(w, AkcjeWniosku.AkceptacjaWalidacja, AkcjeWniosku.Zaakceptuj);
            Console.WriteLine($"   historia komentarzy: {w.HistoriaKomentarzy}");
            // For Pliki, the employee's history records are printed to show Koszty50Procent and
            // the update reason after acceptance.
            if (typ == TypWnioskuCr.Pliki)
                foreach (var h in w.Pracownik.Historia)
                    Console.WriteLine($"   historia {h.Aktualnosc}: koszty {h.Podatki.Koszty50Procent} {h.UpdateReason}");

            Naglowek("5. Przydział zadania i powiadomienie");
            var task = w.WFWorkflow.Tasks.First();
            // The return value of IsEnableCr is not used; the task's user and role type are
            // printed after the call.
            OperatorWorkflow.Kierownik.IsEnableCr(task);
            Console.WriteLine($"   zadanie dla: {task.TaskUser} ({task.OperatorRoleType})");
            Console.WriteLine($"   CanCreateCr: {KrokiWorkflow.Akceptacja.CanCreateCr(w.WFWorkflow, task, OperatorWorkflow.Kierownik)}");
            var args = new SysNotificationContentHandleEventArgs();
            // CreateContentCr fills the event arguments passed by ref, and their To, Subject and
            // Body are then printed.
            KrokiWorkflow.Akceptacja.CreateContentCr(w.WFWorkflow, OperatorWorkflow.Kierownik, ref args);
            Console.WriteLine($"   powiadomienie do {args.To}: '{args.Subject}' {args.Body}");

            Naglowek("3. Anulowanie zaakceptowanego wniosku");
            // Cancellation is tried first on the request's own workflow, then, with a comment, on
            // a new workflow of the same definition set as AnulowanieWFWorkflow.
            Krok(w, AkcjeWniosku.AnulowanieAkceptacjaWalidacja, AkcjeWniosku.AnulowanieAkceptacja);
            var anulowanie = new WFWorkflow(w.WFWorkflow.WorkflowDefinition);
            WorkflowModule.GetInstance(d.Host.Session).WFWorkflows.AddRow(anulowanie);
            w.AnulowanieWFWorkflow = anulowanie;
            w.Komentarz = "Anuluję";
            Krok(w, AkcjeWniosku.AnulowanieAkceptacjaWalidacja, AkcjeWniosku.AnulowanieAkceptacja, anulowanie);
            // Last is used here because Wniosek returns the first entry of this same index.
            var nowy = TimeTrackingCopyRightModule.GetInstance(d.Host.Session).RejPracyTworczej.WgPracownikOkres[d.Kwalifikuje, miesiac.FirstDay].Last();
            Console.WriteLine($"   nowy wniosek: {Opis(nowy)}, powiązany z {nowy.WniosekCrPowiazany?.Numer}");

            Naglowek("3. Odrzucenie");
            Krok(nowy, AkcjeWniosku.OdzucenieWalidacja, AkcjeWniosku.Odzucenie);

            Naglowek("4. Podejmij decyzje CR");
            // The decision worker runs three times on the new request: once to accept and twice to
            // reject, each time printing the hours and whether the workflow is closed.
            Decyzja(d, nowy, TypAkcji.Zaakceptuj);
            Decyzja(d, nowy, TypAkcji.Odrzuc);
            Decyzja(d, nowy, TypAkcji.Odrzuc);

            Naglowek("8. Zadania automatyczne");
            // The automatic tasks run for the month after Miesiac, so they act on different
            // requests from the steps above.
            ZadaniaAutomatyczne(d, miesiac.AddMonths(1));

            Naglowek("9. Zamknij nieaktualne procesy CR");
            // The closing worker's return value is printed as it stands, followed by the new
            // request's state after it.
            Console.WriteLine($"   {d.Host.RunWorker("Zamknij nieaktualne procesy CR", d.Context(miesiac))}");
            Console.WriteLine($"   {Opis(nowy)}");

            Naglowek("10. Widok ogólny");
            // GetOgolneForm is found by reflection on the request's runtime type and must return
            // an IncludeContainer; its Source names the embedded resource that Host.ReadView
            // reads.
            var zrodlo = ((IncludeContainer)w.GetType().GetMethod("GetOgolneForm").Invoke(w, null)).Source;
            var widok = Host.ReadView(zrodlo);
            // Splitting on '<field' gives one more part than there are occurrences: a view with 12
            // occurrences splits into 13 parts and prints as 12.
            Console.WriteLine($"   {zrodlo}: {widok.Split("<field").Length - 1} pól, siatka: {widok.Contains("<grid")}");
            Console.WriteLine();
        }

        /// <summary>
        /// Adds notification templates for three task symbols and runs five automatic tasks in
        /// order, submitting the request between NCR1 and ZCR1.
        /// </summary>
        static void ZadaniaAutomatyczne(Dane d, YearMonth miesiac)
        {
            var core = TimeTrackingCoreModule.GetInstance(d.Host.Session);
            // Adds a notification for the task with that symbol, addressed to the given operator,
            // with the {Numer} and {StatusWniosku} tokens left in its text.
            void Powiadom(string symbol, AutoTaskOperator kto) =>
                core.AutoTaskPowiadom.AddRow(new AutoTaskPowiadomienie(core.AutoTasks.WgSymbol[symbol]) { Operator = kto, Temat = "Rejestracja pracy twórczej {Numer}", Tresc = "<P>Wniosek {Numer}: {StatusWniosku}</P>" });
            Powiadom("NCR1", AutoTaskOperator.Pracownik);
            Powiadom("NCR2", AutoTaskOperator.WlascicielProjektu);
            Powiadom("ZCR2", AutoTaskOperator.Audyt);

            void Uruchom(string symbol)
            {
                // Sent mails are counted before and after the task, so the printed number covers
                // only this run.
                int wyslane = MailSender.Sent(d.Host.Session).Count;
                var log = d.Zadanie(symbol, miesiac);
                Console.WriteLine($"   {symbol}: {log.StatusZadania}, przetworzono {log.IloscProcesowanych}, poprawnie {log.IloscPoprawnych}, błędy {log.IloscBledow}, maile {MailSender.Sent(d.Host.Session).Count - wyslane}");
            }

            Uruchom("GCR");
            // The request is looked up after GCR for that month; if none exists, w is null and
            // Uzupelnij throws.
            var w = d.Wniosek(d.Kwalifikuje, miesiac);
            Console.WriteLine($"   {Opis(w)}");
            Uruchom("NCR1");
            Uzupelnij(w, "Do akceptacji");
            Krok(w, AkcjeWniosku.DoAkceptacjiWalidacja, AkcjeWniosku.DoAkceptacji);
            Uruchom("ZCR1");
            Uruchom("NCR2");
            Uruchom("ZCR2");
            Console.WriteLine($"   {Opis(w)}");
        }
    }
}
