/*
 * Sends the notification e-mails for one creative-work request, driven by the notification rows of
 * the running task. Rows are first picked by day, then each row acts according to its operator
 * kind and the request status, so one request can trigger several e-mails. The request is counted
 * as processed successfully whether or not any e-mail went out.
 */
using dorbenor.timetracking.AutoTaskProcess;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Core;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;
using System.Linq;

namespace dorbenor.timetracking.copyright.AutoTaskProcess
{
    public class AutoTaskElemNotyfikacjaCrDrugaProcess<T> : AutoTaskElemProcessBase<T>
        where T : RejestracjaPracyTworczej
    {
        public AutoTaskElemNotyfikacjaCrDrugaProcess(AutoTaskLog autoTaskLog, T wniosek, YearMonth miesiac,
            Session session) : base(autoTaskLog, wniosek, miesiac, session)
        {
        }

        public override bool Process()
        {
            // Dni of 0 matches every run; any other value matches only on that day of the month,
            // e.g. 15 only on the 15th, taken from today's date rather than from Miesiac.
            foreach (AutoTaskPowiadomienie row in AutoTaskLog.AutoTask.PowiadomienieAutoTask.Where(x =>
                x.Dni == 0 || x.Dni == Date.Today.Day))
            {
                if (row.Operator == Enums.AutoTaskOperator.Admin &&
                    (ProcessObject.StatusWniosku == Enums.StatusWniosku.Zamkniete ||
                     ProcessObject.StatusWniosku == Enums.StatusWniosku.Odrzucone))
                {
                    AddLog("", false, true);
                    row.SendAdminEmail(ProcessObject, ProcessObject.Pracownik.EMAIL, "");
                    AddLog(
                        $"Wysłano maila do {ProcessObject.Pracownik} dla: {ProcessObject} - {ProcessObject.Numer}",
                        false);
                }

                // A rejected request also matches the Admin branch above, so with both kinds of
                // row present it produces two e-mails.
                if (row.Operator == Enums.AutoTaskOperator.WlascicielProjektu &&
                    (ProcessObject.StatusWniosku == Enums.StatusWniosku.DoZatwierdzenia ||
                     ProcessObject.StatusWniosku == Enums.StatusWniosku.Zatwierdzone ||
                     ProcessObject.StatusWniosku == Enums.StatusWniosku.Odrzucone))
                {
                    AddLog("", false, true);
                    // The employee's address is passed as the third argument, which the log line
                    // below reports as the CC.
                    row.SendAdminEmail(ProcessObject, ProcessObject.Kierownik.EMAIL,
                        ProcessObject.Pracownik.EMAIL);
                    AddLog(
                        $"Wysłano maila do {ProcessObject.Kierownik} i w CC do {ProcessObject.Pracownik} dla: {ProcessObject} - {ProcessObject.Numer}",
                        false);
                }
            }

            // Reached on every run, even when no row matched, so this process never returns false.
            AutoTaskLog.IloscPoprawnych++;
            return true;
        }
    }
}
