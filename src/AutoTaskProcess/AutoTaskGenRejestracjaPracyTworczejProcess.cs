/*
 * Runs creative-work registration generation for a whole month. GetProcessObjectList selects the
 * employees, and ProcessOneObiect hands each one to the per-employee element. Each employee gets a
 * transaction of its own, committed only when the element reports that a workflow was started. A
 * skipped or failed employee therefore leaves nothing behind and does not affect the others.
 */
using dorbenor.timetracking.AutoTaskProcess;
using dorbenor.timetracking.Core;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;
using System.Collections.Generic;
using System.Linq;

namespace dorbenor.timetracking.copyright.AutoTaskProcess
{
    public class AutoTaskGenRejestracjaPracyTworczejProcess : AutoTaskProcessBase

    {
        public AutoTaskGenRejestracjaPracyTworczejProcess(AutoTask autoTask, YearMonth miesiac, Session session) : base(
            autoTask, miesiac, session)
        {
        }

        protected override void ProcessOneObiect(IRow row, Session session)
        {
            // Disposing this transaction without CommitUI drops whatever the element changed for
            // this employee.
            using (ITransaction ts = session.Logout(true))
            {
                AutoTaskElemGenRejestracjaPracyTworczejProcess<Pracownik> element =
                    new AutoTaskElemGenRejestracjaPracyTworczejProcess<Pracownik>(AutoTaskLog, (Pracownik)row, Miesiac,
                        session);
                if (element.Process())
                {
                    ts.CommitUI();
                }
            }
        }

        protected override void GetProcessObjectList()
        {
            KadryModule module = KadryModule.GetInstance(Session);
            ProcessObjectList = new List<IRow>();
            // Keeps employees having at least one history record whose validity and employment
            // period both overlap the month. For example, someone hired on the 20th qualifies,
            // while someone whose employment ended the month before does not. The element then
            // checks employment day by day.
            RowCondition rc = new Soneta.Business.RowCondition.Exists("PracHistorie", "Pracownik", RowCondition
                .IsIntersected(nameof(Soneta.Kadry.KadryModule.PracHistoriaRow.Aktualnosc), Miesiac.ToFromTo()) &
                                                                                                   RowCondition
                                                                                                       .IsIntersected(
                                                                                                           $"{nameof(Soneta.Kadry.KadryModule.PracHistoriaRow.Etat)}.{nameof(Soneta.Kadry.KadryModule.PracHistoriaRow.Etat.Okres)}",
                                                                                                           Miesiac
                                                                                                               .ToFromTo
                                                                                                                   ()));
            // Replaces the empty list created above with the filtered employees, read through the
            // WgKodu index.
            ProcessObjectList = module.Pracownicy.WgKodu[rc].CreateView().Cast<IRow>().ToList<IRow>();
        }

        public override string ToString()
        {
            return $"generowania procesu Rejestracji pracy twórczej";
        }
    }
}
