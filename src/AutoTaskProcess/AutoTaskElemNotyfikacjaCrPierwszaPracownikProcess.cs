/*
 * Sends the first-stage reminder e-mail for one creative-work registration to its employee. The
 * list process creates one instance per registration and commits that registration's transaction
 * only when Process returns true, which it always does here.
 */
using System.Linq;
using dorbenor.timetracking.AutoTaskProcess;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Enums;
using Soneta.Business;
using Soneta.Types;

namespace dorbenor.timetracking.copyright.AutoTaskProcess
{
    public class AutoTaskElemNotyfikacjaCrPierwszaPracownikProcess<T> : AutoTaskElemProcessBase<T>
        where T : RejestracjaPracyTworczej
    {
        public AutoTaskElemNotyfikacjaCrPierwszaPracownikProcess(AutoTaskLog autoTaskLog, T wniosek, YearMonth miesiac, Session session) : base(autoTaskLog, wniosek, miesiac, session)
        {
        }

        public override bool Process()
        {
            // A notification with Dni 0 fires on every run. Any other value fires only on that day
            // of the month, so Dni 15 sends only on the 15th.
            foreach (var powiadomienie in AutoTaskLog.AutoTask.PowiadomienieAutoTask.Where(x => x.Dni == 0 || x.Dni == Soneta.Types.Date.Today.Day))
            {
                //Wysłanie powiadomienia do pracownika, na jego email

                if (powiadomienie.Operator == AutoTaskOperator.Pracownik)
                {
                    AddLog("");
                    powiadomienie.SendAdminEmail(ProcessObject, ProcessObject.Pracownik.EMAIL);
                    AddLog($"Wysłano maila do {ProcessObject.Pracownik}  dla: {ProcessObject} - {ProcessObject.Numer}");
                }
            }

            // The record is counted as correct even when no notification matched and no mail was
            // sent.
            AutoTaskLog.IloscPoprawnych++;
            return true;
        }
    }
}
