/*
 * Ends one creative-work registration at the first stage by terminating it, then notifies the
 * employee. The workflow is closed as finished before the type-specific termination action runs.
 * Counters on the shared AutoTaskLog record success or failure, and the list process commits only
 * when Process returns true. GetTypeCr casts a registration to the concrete class that matches the
 * configured request type.
 */
using System;
using System.Linq;
using dorbenor.timetracking.AutoTaskProcess;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Helper;
using Soneta.Business;
using Soneta.Business.Db;
using Soneta.Types;

namespace dorbenor.timetracking.copyright.AutoTaskProcess
{
    public class AutoTaskElemZamykanieCrPierwszeProcess<T> : AutoTaskElemProcessBase<T>
        where T : RejestracjaPracyTworczej
    {
        public AutoTaskElemZamykanieCrPierwszeProcess(AutoTaskLog autoTaskLog, T wniosek, YearMonth miesiac, Session session) : base(autoTaskLog, wniosek, miesiac, session)
        {
        }

        public override bool Process()
        {
            // Any exception from closing the workflow or from AkcjaTerminuj is logged with its
            // details. Process then returns false, which leaves the caller's transaction
            // uncommitted.
            try
            {
                //Zakończenie procesu Workflow
                WorkflowHelper.CloseWfWorkflow(ProcessObject.WFWorkflow, TaskProgress.Finished);

                var proc = (RejestracjaPracyTworczej) ProcessObject;
                // The action used depends on the configured request type; a type that is not
                // listed throws, so the record is counted as an error and nobody is notified.
                switch (TimeTrackingCrConfig.GetTimeTrackingConfig(ProcessObject.Session).TypCr)
                {
                    // Pliki registrations are cast to RejestracjaPracyTworczejPliki, so that
                    // class's own AkcjaTerminuj is the one called.
                    case TypWnioskuCr.Pliki: ((RejestracjaPracyTworczejPliki) proc).AkcjaTerminuj(); break;
                    case TypWnioskuCr.Podstawowy:
                    case TypWnioskuCr.Rozszerzony: proc.AkcjaTerminuj(); break;
                    default: throw new ArgumentOutOfRangeException();
                }

                AddLog($"Zamknięto automatycznie proces CopyRight: {ProcessObject.Numer}, Pracownik: {ProcessObject.Pracownik}");
                AutoTaskLog.IloscPoprawnych++;
            }
            catch (Exception e)
            {
                AddLog($"Nie można zamknąć automatycznie procesu CopyRight: {ProcessObject.Numer}, Pracownik: {ProcessObject.Pracownik}. Wystąpiły błędy: {e}.");
                AutoTaskLog.IloscBledow++;
                return false;
            }

            // Only notifications with operator Pracownik are used here, and each goes to the
            // employee's e-mail with no day filter.
            foreach (var powiadomienie in AutoTaskLog.AutoTask.PowiadomienieAutoTask.Where(x => x.Operator == AutoTaskOperator.Pracownik))
            {
                powiadomienie.SendAdminEmail(ProcessObject, ProcessObject.Pracownik.EMAIL);
                AddLog($"Wysłano maila do procesu CopyRight: {ProcessObject.Numer}, Pracownik: {ProcessObject.Pracownik}");
            }

            return true;
        }

        /// <summary>
        /// Returns the registration cast to its configured concrete class, or null when the
        /// configured type is not one of the three. The cast throws if the record belongs to a
        /// different class.
        /// </summary>
        public IRow GetTypeCr(RejestracjaPracyTworczej wniosek)
        {
            switch (TimeTrackingCrConfig.GetTimeTrackingConfig(wniosek.Session).TypCr)
            {
                case TypWnioskuCr.Podstawowy: return (RejestracjaPracyTworczejPodstawowa)wniosek;
                case TypWnioskuCr.Rozszerzony: return (RejestracjaPracyTworczejRozszerzona)wniosek;
                case TypWnioskuCr.Pliki: return (RejestracjaPracyTworczejPliki)wniosek;
                default: return null;
            }
        }
    }
}
