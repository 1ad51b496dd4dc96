// Stand-in of the base time-tracking module (dorbenor.timetracking.Core, .Config), written for this project:
// request definitions, automatic tasks with their notifications and logs, notification templates, settings.
using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Core;
using Soneta.Workflow;
using dorbenor.timetracking.Config;
using dorbenor.timetracking.Enums;

namespace dorbenor.timetracking.Config
{
    /// <summary>The base module's settings row.</summary>
    public class TimeTrackingConfig : Row
    {
        /// <summary>Managers are taken from the creative-work structure rather than the plain HR one.</summary>
        public bool StrukturaCr { get; set; }
        public string AdresUrl { get; set; } = "";
    }
}

namespace dorbenor.timetracking.Core
{
    public class TimeTrackingCoreModule : Module
    {
        static readonly ModuleInfo info = new ModuleInfo(s => new TimeTrackingCoreModule(s));
        public static readonly TableInfo DefWnioskiInfo = new TableInfo("DefWnioski", typeof(DefWnioskuTable), typeof(DefWniosku));
        public static readonly TableInfo PowiadomieniaInfo = new TableInfo("PowiadomieniaWniosek", typeof(PlainTable), typeof(PowiadomienieWniosek));
        public static readonly TableInfo AutoTasksInfo = new TableInfo("AutoTasks", typeof(AutoTaskTable), typeof(AutoTask));
        public static readonly TableInfo AutoTaskPowiadomInfo = new TableInfo("AutoTaskPowiadom", typeof(PlainTable), typeof(AutoTaskPowiadomienie));
        public static readonly TableInfo AutoTaskLogsInfo = new TableInfo("AutoTaskLogs", typeof(PlainTable), typeof(AutoTaskLog));
        public static readonly TableInfo ConfigInfo = new TableInfo("TimeTrackingConfig", typeof(PlainTable), typeof(TimeTrackingConfig)) { IsConfig = true };
        TimeTrackingCoreModule(Session session) : base(session) { }
        public static TimeTrackingCoreModule GetInstance(ISessionable session) => (TimeTrackingCoreModule)session.Session.Modules[info];

        public DefWnioskuTable DefWnioski => (DefWnioskuTable)Session.Tables[DefWnioskiInfo];
        public Table PowiadomieniaWniosek => Session.Tables[PowiadomieniaInfo];
        public AutoTaskTable AutoTasks => (AutoTaskTable)Session.Tables[AutoTasksInfo];
        public Table AutoTaskPowiadom => Session.Tables[AutoTaskPowiadomInfo];
        public Table AutoTaskLogs => Session.Tables[AutoTaskLogsInfo];
        public Table Config => Session.Tables[ConfigInfo];

        public class PlainTable : Table { }

        public class DefWnioskuTable : Table
        {
            public BySymbol WgSymbol => new BySymbol(this);
            public ByWorkflow WgDefWfWorkflow => new ByWorkflow(this);

            public class BySymbol : DataKey<DefWniosku>
            {
                public BySymbol(Table table) : base(table, d => new object[] { d.Symbol, d.ID }) { }
                public DefWniosku this[string symbol] => Find(symbol);
            }

            public class ByWorkflow : DataKey<DefWniosku>
            {
                public ByWorkflow(Table table) : base(table, d => new object[] { d.KreatorWfWrokflow, d.ID }) { }
                public DefWniosku this[WFDefinition definition] => Find(definition);
            }
        }

        public class AutoTaskTable : Table
        {
            public BySymbol WgSymbol => new BySymbol(this);
            public class BySymbol : DataKey<AutoTask>
            {
                public BySymbol(Table table) : base(table, t => new object[] { t.Symbol, t.ID }) { }
                public AutoTask this[string symbol] => Find(symbol);
            }
        }

        /// <summary>A request definition: its symbol, the workflow that creates it, and when a comment is required.</summary>
        public abstract class DefWnioskuRow : GuidedRow, IDefinicjaDokumentu
        {
            public string Symbol { get; set; } = "";
            public string Nazwa { get; set; } = "";
            public WFDefinition KreatorWfWrokflow { get; set; }
            public bool KomentarzDoAkceptacji { get; set; }
            public bool KomentarzAkceptacja { get; set; }
            public bool KomentarzOdrzuc { get; set; }
            public bool KomentarzDoPoprawy { get; set; }
            public bool KomentarzAkceptacjaAnulowanie { get; set; }
            public WniosekPowiadomieMail RozszezonePowiadomiaMail { get; set; }
            public override string ToString() => Symbol;
        }
    }

    public class DefWniosku : TimeTrackingCoreModule.DefWnioskuRow { }

    public static class StaticsTimeTrackingCoreModule
    {
        public static TimeTrackingCoreModule GetTimeTrackingCore(this Session session) => TimeTrackingCoreModule.GetInstance(session);

        /// <summary>The base module's settings row, added on first use.</summary>
        public static TimeTrackingConfig TimeTrackingCoreConfig(this Session session)
        {
            var table = TimeTrackingCoreModule.GetInstance(session).Config;
            var config = table.Cast<TimeTrackingConfig>().FirstOrDefault();
            if (config == null) table.AddRow(config = new TimeTrackingConfig());
            return config;
        }
    }

    /// <summary>A notification template of a request definition for one workflow step and recipient.</summary>
    public class PowiadomienieWniosek : GuidedRow
    {
        public PowiadomienieWniosek(RowCreator creator) : base(false) { }
        public PowiadomienieWniosek(DefWniosku definicja) { Definicja = definicja; }

        public DefWniosku Definicja { get; set; }
        public KrokiWorkflow Krok { get; set; }
        public OperatorWorkflow Operator { get; set; }
        public string Temat { get; set; } = "";
        public MemoText Tresc { get; set; } = "";
        public string EmailHr { get; set; } = "";

        /// <summary>The template of the form's definition for the step and recipient, or null.</summary>
        protected static PowiadomienieWniosek GetPowiadomienie(IRow formularz, KrokiWorkflow krok, OperatorWorkflow odbiorca)
        {
            var definicja = (formularz as IWniosekBase)?.Definicja;
            return TimeTrackingCoreModule.GetInstance(formularz).PowiadomieniaWniosek.Cast<PowiadomienieWniosek>()
                .FirstOrDefault(p => p.Definicja == definicja && p.Krok == krok && p.Operator == odbiorca);
        }

        /// <summary>True when the form's definition has no template for this step and recipient, so nothing is to be sent.</summary>
        protected static bool CheckOdbiorca(KrokiWorkflow krok, OperatorWorkflow odbiorca, IRow formularz) =>
            GetPowiadomienie(formularz, krok, odbiorca) == null;
    }

    public class AutoTaskNumeracja
    {
        public string Wzor { get; set; } = "";
        public bool PodczasZapisu { get; set; }
    }

    /// <summary>An automatic task: what it does, who is told, and how its logs are numbered.</summary>
    public class AutoTask : GuidedRow
    {
        public string Symbol { get; set; } = "";
        public string Nazwa { get; set; } = "";
        public AutoTaskNumeracja Numeracja { get; } = new AutoTaskNumeracja();
        public AutoTaskType TypZadania { get; set; }
        public string AdresEmailAdministrator { get; set; } = "";
        public TypAkceptacji TypAkceptacji { get; set; }
        public int PodzialPaczki { get; set; }
        public IEnumerable<AutoTaskPowiadomienie> PowiadomienieAutoTask =>
            TimeTrackingCoreModule.GetInstance(this).AutoTaskPowiadom.Cast<AutoTaskPowiadomienie>().Where(p => p.AutoTask == this).ToList();
        public override string ToString() => Symbol;
    }

    /// <summary>A notification of an automatic task: recipient kind, day of month (0 = every run) and its template.</summary>
    public class AutoTaskPowiadomienie : GuidedRow
    {
        public AutoTaskPowiadomienie(AutoTask autoTask) { AutoTask = autoTask; }
        public AutoTask AutoTask { get; }
        public AutoTaskOperator Operator { get; set; }
        public AutoTaskKtoki Krok { get; set; }
        public int Dni { get; set; }
        public string Temat { get; set; } = "";
        public MemoText Tresc { get; set; } = "";

        /// <summary>Sends the template filled from the row to the address (and the copy address).</summary>
        public void SendAdminEmail(IRow row, string to, string cc = "") =>
            MailSender.Send(row.Session, to, cc, Temat.Format(row), ((string)Tresc).Format(row));
    }

    /// <summary>The record of one run of an automatic task.</summary>
    public class AutoTaskLog : GuidedRow
    {
        public AutoTaskLog(AutoTask autoTask) { AutoTask = autoTask; }
        public AutoTask AutoTask { get; }
        public Soneta.Types.Date Data { get; set; } = Soneta.Types.Date.Today;
        public string Czas { get; set; } = DateTime.Now.ToString("HH:mm");
        public StatusZadania StatusZadania { get; set; }
        public int IloscProcesowanych { get; set; }
        public int IloscPoprawnych { get; set; }
        public int IloscBledow { get; set; }
        public string Opis { get; set; } = "";
    }

    public class Mail
    {
        public string To { get; set; }
        public string Cc { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public override string ToString() => $"Do: {To}{(string.IsNullOrEmpty(Cc) ? "" : $", DW: {Cc}")}, temat: {Subject}";
    }

    /// <summary>The module's mail sender: it records every mail in its database and prints it.</summary>
    public static class MailSender
    {
        public static List<Mail> Sent(Session session) => session.Login.Database.Settings<List<Mail>>();

        public static void Send(Session session, string to, string cc, string subject, string body)
        {
            var mail = new Mail { To = to, Cc = cc, Subject = subject, Body = body };
            Sent(session).Add(mail);
            Console.WriteLine($"[mail] {mail}");
        }
    }

    public static class EnovaMail
    {
        /// <summary>True for a well-formed single e-mail address.</summary>
        public static bool TestMail(string address) =>
            !string.IsNullOrWhiteSpace(address) && System.Net.Mail.MailAddress.TryCreate(address, out var parsed) && parsed.Address == address.Trim();
    }

    public static class FormatExtensions
    {
        /// <summary>Fills each {Path} with the value at that path of the row; the path may start with the row's class name.</summary>
        public static string Format(this string text, IRow row) =>
            System.Text.RegularExpressions.Regex.Replace(text ?? "", @"\{([\w\.]+)\}", m =>
            {
                var path = m.Groups[1].Value;
                var prefix = row.GetType().Name + ".";
                if (path.StartsWith(prefix)) path = path.Substring(prefix.Length);
                try { return RowCondition.GetValue(row, path)?.ToString() ?? ""; }
                catch (ArgumentException) { return m.Value; }
            });
    }
}
