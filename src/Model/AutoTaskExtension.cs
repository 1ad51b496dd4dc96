/*
 * Extension methods that run an AutoTask for a month. The two shorter overloads fill in the
 * current month and today's date and pass them on to the full overload. The full overload opens a
 * separate session, dispatches on the task type to the matching list process, commits, and saves
 * the session.
 */
using System;
using System.Linq;
using dorbenor.timetracking.copyright.AutoTaskProcess;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using Soneta.Business;
using Soneta.Types;

namespace dorbenor.timetracking.copyright.Model
{
    public static class AutoTaskExtension
    {
        public static void Process(this AutoTask autoTask)
        {
            var miesiac = Soneta.Types.Date.Today.ToYearMonth(); //Bieżący miesiąc
            autoTask.Process(miesiac);
        }

        public static void Process(this AutoTask autoTask, YearMonth miesiac)
        {
            var date = Soneta.Types.Date.Today; //Bieżąca data
            autoTask.Process(miesiac, date);
        }

        public static void Process(this AutoTask autoTask, YearMonth miesiac, Date date)
        {
            // An invalid date is rejected before any session is created.
            if(!date.IsValid) throw new ArgumentException("Value should be valid.", nameof(date));
            using (var session = autoTask.Session.Login.CreateSession(false, false))
            {
                using (var tran = session.Logout(true))
                {
                    // The task is re-read through the new session, so the list processes and their
                    // logs work on rows of that session rather than the caller's.
                    var t = (AutoTask)session[autoTask];
                    switch (autoTask.TypZadania)
                    {
                        case AutoTaskType.AutoRejestracjaPracyTworczej: new AutoTaskGenRejestracjaPracyTworczejProcess(t, miesiac, session).Process(); break;
                        case AutoTaskType.AutoRejestracjaPracyTworczej_NotyfikacjaPierwszaPracownik: new AutoTaskNotyfikacjaCrPierwszaPracownikProcess(t, miesiac, session).Process(); break;
                        case AutoTaskType.AutoRejestracjaPracyTworczej_ZamykaniePierwszaEtap: new AutoTaskZamykanieCrPierwszeProcess(t, miesiac, session).Process(); break;
                        case AutoTaskType.AutoRejestracjaPracyTworczej_NotyfikacjaDrugaPracownik: new AutoTaskNotyfikacjaCrDrugaProcess(t, miesiac, session).Process(); break;
                        case AutoTaskType.AutoRejestracjaPracyTworczej_ZamykaDrugaEtap: new AutoTaskZamykanieCrDrugieProcess(t, miesiac, session).Process(); break;
                        // Defined task types without a case here are ignored silently; only a
                        // value outside the enum throws.
                        default:
                            if (!Enum.IsDefined(typeof(AutoTaskType), autoTask.TypZadania)) throw new ArgumentOutOfRangeException();
                            break;
                    }

                    tran.Commit();
                }

                // All verifiers registered on the session are removed before Save, so none of them
                // is still attached when the session is saved.
                foreach (var verifier in session.Verifiers.ToList())
                {
                    session.Verifiers.Remove(verifier);
                }

                session.Save();
            }
        }
    }
}
