/*
 * Decides, for one employee and one month, whether to start the creative-work registration
 * workflow, and starts it. Process runs its checks in a fixed order: eligibility for the
 * configured request type, then employment during the month, then an existing registration. Each
 * failed check logs a reason and returns false without touching the counters. Only when all checks
 * pass does it build a workflow context with the month and the employee and start the "CR"
 * workflow. A successful start raises the success count, while an exception from starting is
 * logged in full and counted as an error; the caller commits only when true comes back.
 */
using dorbenor.timetracking.AutoTaskProcess;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Helper;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;
using System;

namespace dorbenor.timetracking.copyright.AutoTaskProcess
{
    public class AutoTaskElemGenRejestracjaPracyTworczejProcess<T> : AutoTaskElemProcessBase<T>
        where T : Pracownik
    {
        public AutoTaskElemGenRejestracjaPracyTworczejProcess(AutoTaskLog autoTaskLog, T pracownik, YearMonth miesiac,
            Session session) : base(autoTaskLog, pracownik, miesiac, session)
        {
        }

        public override bool Process()
        {
            AddLog("", false, true);

            // Read here only for the failure message of the feature check; IsCechaCopyRight reads
            // the setting again and validates it itself.
            string cecha = TimeTrackingCrConfig.GetTimeTrackingConfig(Session).CechaFiltrujaca;
            // Eligibility depends on the configured request type: the basic type needs 50 percent
            // costs, the extended and files types need the filtering feature; any other type
            // skips this check.
            switch (TimeTrackingCrConfig.GetTimeTrackingConfig(ProcessObject.Session).TypCr)
            {
                case Enums.TypWnioskuCr.Podstawowy:
                    if (IsNoKoszty50Procent())
                    {
                        AddLog(
                            $"Nie wygenerowano procesu Rejestracja pracy twórczej, pracownik: {ProcessObject} pracownik nie ma uzupełnionego Koszty50Procent w {Miesiac}.",
                            false);
                        return false;
                    }

                    break;
                case Enums.TypWnioskuCr.Rozszerzony:
                case Enums.TypWnioskuCr.Pliki:
                    if (IsCechaCopyRight() == false)
                    {
                        AddLog(
                            $"Nie wygenerowano procesu Rejestracja pracy twórczej, pracownik: {ProcessObject} pracownik nie ma uzupełnionej cechy {cecha} w {Miesiac}.",
                            false);
                        return false;
                    }

                    break;
            }

            // Checked after eligibility, so an employee who is both ineligible and dismissed is
            // reported as ineligible.
            if (IsZwolniony())
            {
                AddLog(
                    $"Nie wygenerowano procesu Rejestracja pracy twórczej, pracownik: {ProcessObject} zwolniony w całym okresie: {Miesiac}.",
                    false);
                return false;
            }

            // Prevents a second registration for the same employee and month when the task is run
            // again.
            if (IsExistCr())
            {
                AddLog(
                    $"Nie wygenerowano procesu Rejestracja pracy twórczej, dla pracownika: {ProcessObject} w okresie: {Miesiac} istnieje już proces rejestracja pracy twórczej.",
                    false);
                return false;
            }

            try
            {
                Context data = Context.Empty.Clone(Session);
                data.Set(Miesiac);
                // The employee is taken through this Session, so the context holds the row of the
                // session the workflow runs in.
                Pracownik prac = (Pracownik)Session[ProcessObject];
                data.Set(prac);
                WorkflowHelper.StartWorkFlow(data, Session, "CR", prac);
                // Counted only once the workflow start has returned without an exception.
                AutoTaskLog.IloscPoprawnych++;
                AddLog($"Wygenerowano proces Rejestracja pracy twórczej dla pracownika {ProcessObject} w okresie {Miesiac}.",
                    false);
            }
            catch (Exception ex)
            {
                AddLog(
                    $"Nie wygenerowano procesu Rejestracja pracy twórczej, dla pracownika: {ProcessObject} w okresie: {Miesiac}. Wystąpił błąd szczegóły:",
                    false);
                // Logging the exception through ToString keeps its type, message and stack trace.
                AddLog($"{ex}", false);
                AutoTaskLog.IloscBledow++;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Looks up registrations keyed by the employee and the first day of the month; any row in
        /// that view means the month is already covered.
        /// </summary>
        private bool IsExistCr()
        {
            return TimeTrackingCopyRightModule.GetInstance(Session).RejPracyTworczej
                .WgPracownikOkres[ProcessObject, Miesiac.FirstDay].CreateView().Count > 0;
        }

        /// <summary>
        /// Returns false on the first day of the month that lies inside the employment period of
        /// that day's history record, so someone employed only on the last day still counts as
        /// employed. True means no day matched.
        /// </summary>
        private bool IsZwolniony()
        {
            foreach (Date d in Miesiac.ToFromTo())
            {
                if (ProcessObject[d].Etat.Okres.Contains(d))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the tax data only from the history record valid on the first day of the month, so
        /// a value entered for later in the month is not seen; zero is treated as not filled in.
        /// </summary>
        private bool IsNoKoszty50Procent()
        {
            return (decimal)ProcessObject[Miesiac.ToFromTo().From].Podatki.Koszty50Procent == decimal.Zero;
        }

        /// <summary>
        /// An empty feature name throws instead of returning false, and this check runs before the
        /// try block in Process, so the exception leaves Process rather than being logged there.
        /// The feature value is read as of the first day of the month.
        /// </summary>
        private bool IsCechaCopyRight()
        {
            string cecha = TimeTrackingCrConfig.GetTimeTrackingConfig(Session).CechaFiltrujaca;
            if (string.IsNullOrEmpty(cecha))
            {
                throw new Exception("Uzupełnij nazwe cechy filtrującej w ustawieniach!");
            }

            return (bool)ProcessObject.Features[cecha, Miesiac.ToFromTo().From];
        }
    }
}
