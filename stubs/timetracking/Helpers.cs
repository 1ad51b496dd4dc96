// Stand-in of the base time-tracking module's helpers and request extensions
// (dorbenor.timetracking, .Helper, .core.Helper), written for this project.
using System;
using System.Linq;
using Soneta.Business;
using Soneta.Business.Db;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Workflow;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Interface;
using dorbenor.timetracking.Model;

namespace dorbenor.timetracking
{
    public static class WniosekBaseExtensions
    {
        /// <summary>Numbers the request within its definition's symbol: the next free number, then the full number.</summary>
        public static void RecalcNumber(this IWniosekBase wniosek)
        {
            var symbol = wniosek.Definicja?.Symbol ?? "";
            var row = (Row)wniosek;
            int numer = row.Table.Cast<IWniosekBase>().Where(w => w != wniosek && w.Numer.Symbol == symbol)
                .Select(w => w.Numer.Numer).DefaultIfEmpty(0).Max() + 1;
            wniosek.Numer.Symbol = symbol;
            wniosek.Numer.Numer = numer;
            wniosek.Numer.Pelny = $"{symbol}/{wniosek.Data.Year}/{numer}";
        }

        /// <summary>Moves the current comment into the history with date and author, and clears it.</summary>
        public static void KomentarzSave(this IKomentarz wniosek)
        {
            var komentarz = (string)wniosek.Komentarz;
            if (string.IsNullOrWhiteSpace(komentarz)) return;
            var autor = ((ISessionable)wniosek).Session.Login.Operator;
            wniosek.HistoriaKomentarzy = $"{(string)wniosek.HistoriaKomentarzy}<P>{DateTime.Now:yyyy-MM-dd HH:mm} {autor}: {System.Net.WebUtility.HtmlEncode(komentarz)}</P>";
            wniosek.Komentarz = "";
        }

        /// <summary>Tells the session's views that the request changed.</summary>
        public static void ZmianaWniosek(this IWniosekBase wniosek) => wniosek.Session.InvokeChanged();

        public static Pracownik Akceptujący(this IWniosekBase wniosek) => (wniosek as IWniosekKierownik)?.Kierownik;

        public static string AkceptującyName(this IWniosekBase wniosek) => wniosek.Akceptujący()?.ImięNazwisko ?? "";

        public static string AdresUrl(this IWniosekBase wniosek) =>
            $"{wniosek.Session.TimeTrackingCoreConfig().AdresUrl.TrimEnd('/')}/{wniosek.Definicja?.Symbol}/{wniosek.ID}";

        /// <summary>The employees who manage someone in the structure.</summary>
        public static object GetListKierownikEx(this IWniosekStruktura wniosek, bool strukturaCr) =>
            new LookupInfo.EnumerableItem("Kierownik", Kierownicy(wniosek, strukturaCr), new[] { "Kod" }) { ComboBox = false };

        /// <summary>The managers who may accept a cancellation: all but the request's own manager.</summary>
        public static object GetListAnulowanieKierownikEx(this IWniosekStruktura wniosek, bool strukturaCr) =>
            new LookupInfo.EnumerableItem("AnulowanieKierownik", Kierownicy(wniosek, strukturaCr).Where(k => k != wniosek.Kierownik).ToList(), new[] { "Kod" }) { ComboBox = false };

        static System.Collections.Generic.List<Pracownik> Kierownicy(ISessionable wniosek, bool strukturaCr) =>
            KadryModule.GetInstance(wniosek).Pracownicy.Cast<Pracownik>()
                .Select(p => Helper.KierownikHelper.GetKierownik(p, strukturaCr)).Where(k => k != null).Distinct().ToList();
    }
}

namespace dorbenor.timetracking.Helper
{
    public static class KierownikHelper
    {
        /// <summary>The employee's manager from the HR data: the feature "KierownikCR" in the creative-work structure, else "Kierownik".</summary>
        public static Pracownik GetKierownik(Pracownik pracownik, bool strukturaCr) =>
            pracownik.Features[strukturaCr ? "KierownikCR" : "Kierownik"] as Pracownik;
    }

    public static class WorkflowHelper
    {
        /// <summary>Starts a workflow of the definition with the symbol: its first task goes to the employee, then its start step runs.</summary>
        public static WFWorkflow StartWorkFlow(Context context, Session session, string symbol, Pracownik pracownik)
        {
            var module = WorkflowModule.GetInstance(session);
            var definition = module.WFDefs.WgSymbolu[symbol] ?? throw new InvalidOperationException($"Brak definicji workflow {symbol}");
            var workflow = new WFWorkflow(definition);
            module.WFWorkflows.AddRow(workflow);
            module.Tasks.AddRow(new Task(workflow) { Nazwa = definition.Nazwa, TaskUser = pracownik });
            return workflow.Start(context);
        }

        public static void CloseWfWorkflow(WFWorkflow workflow, TaskProgress progress)
        {
            workflow.IsClosed = true;
            foreach (var task in workflow.Tasks)
            {
                task.IsClosed = true;
                task.Progress = progress;
            }
        }
    }
}

namespace dorbenor.timetracking.core.Helper
{
    /// <summary>Shows the progress of a long action as text lines while its window is shown.</summary>
    public static class ProgressInfo
    {
        public static bool Visible { get; private set; }
        public static void ShowWindow() => Visible = true;
        public static void HideWindow() => Visible = false;
        public static void Write(string text)
        {
            if (Visible) Console.WriteLine($"[postęp] {text}");
        }
        public static void SetBar(Percent percent) => Write(percent.ToString());
    }
}
