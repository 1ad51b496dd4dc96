// Stand-in of the base time-tracking module's automatic-task runners (dorbenor.timetracking.AutoTaskProcess),
// written for this project.
using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Types;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;

namespace dorbenor.timetracking.AutoTaskProcess
{
    /// <summary>One run of an automatic task: a new log, the objects to process, each processed in turn.</summary>
    public abstract class AutoTaskProcessBase
    {
        protected AutoTaskProcessBase(AutoTask autoTask, YearMonth miesiac, Session session)
        {
            AutoTask = autoTask;
            Miesiac = miesiac;
            Session = session;
        }

        public AutoTask AutoTask { get; }
        public YearMonth Miesiac { get; }
        public Session Session { get; }
        public AutoTaskLog AutoTaskLog { get; private set; }
        protected List<IRow> ProcessObjectList { get; set; } = new List<IRow>();

        protected abstract void GetProcessObjectList();
        protected abstract void ProcessOneObiect(IRow row, Session session);

        /// <summary>Runs the task and, at the end, sends the summary to the administrator.</summary>
        public AutoTaskLog Process()
        {
            AutoTaskLog = new AutoTaskLog(AutoTask) { StatusZadania = StatusZadania.WTrakcie };
            TimeTrackingCoreModule.GetInstance(Session).AutoTaskLogs.AddRow(AutoTaskLog);
            AutoTaskLog.Opis += $"Zadanie {this} za {Miesiac}{Environment.NewLine}";
            GetProcessObjectList();
            foreach (var row in ProcessObjectList)
            {
                AutoTaskLog.IloscProcesowanych++;
                try
                {
                    ProcessOneObiect(row, Session);
                }
                catch (Exception e)
                {
                    AutoTaskLog.IloscBledow++;
                    AutoTaskLog.Opis += $"{row}: {e.Message}{Environment.NewLine}";
                }
            }
            AutoTaskLog.StatusZadania = AutoTaskLog.IloscBledow > 0 ? StatusZadania.ZakonczoneZBledami : StatusZadania.Zakonczone;
            foreach (var powiadomienie in AutoTask.PowiadomienieAutoTask.Where(p => p.Operator == AutoTaskOperator.Informacja))
                powiadomienie.SendAdminEmail(AutoTaskLog, AutoTask.AdresEmailAdministrator);
            return AutoTaskLog;
        }
    }

    /// <summary>The processing of one object within a task run.</summary>
    public abstract class AutoTaskElemProcessBase<T> where T : Row
    {
        protected AutoTaskElemProcessBase(AutoTaskLog autoTaskLog, T processObject, YearMonth miesiac, Session session)
        {
            AutoTaskLog = autoTaskLog;
            ProcessObject = processObject;
            Miesiac = miesiac;
            Session = session;
        }

        public AutoTaskLog AutoTaskLog { get; }
        public T ProcessObject { get; }
        public YearMonth Miesiac { get; }
        public Session Session { get; }

        public abstract bool Process();

        /// <summary>Adds a line to the log; an error line is marked, and a new entry starts with a separator.</summary>
        protected void AddLog(string text, bool blad = false, bool nowyWpis = false)
        {
            if (nowyWpis) AutoTaskLog.Opis += "----" + Environment.NewLine;
            if (!string.IsNullOrEmpty(text)) AutoTaskLog.Opis += (blad ? "BŁĄD: " : "") + text + Environment.NewLine;
        }
    }
}
