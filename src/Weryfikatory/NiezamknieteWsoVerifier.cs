/*
 * Blocks a creative-work registration while the employee has a not-closed workflow of the WSO
 * definition in state Nowy, whose period starts in or before the row's period and which was not
 * accepted automatically.
 */
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Model;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Workflow;
using System;
using dorbenor.timetracking.Enums;

namespace dorbenor.timetracking.copyright.Weryfikatory
{
    public class NiezamknieteWsoVerifier : RowVerifier<RejestracjaPracyTworczej>
    {
        public NiezamknieteWsoVerifier(RejestracjaPracyTworczej row) : base(row)
        {

        }

        public override string Description => Strings.Ver_NiezamknieteWSO;

        protected override bool IsValid()
        {
            var moduleWf = WorkflowModule.GetInstance(Row.Session);
            var definicja = moduleWf.WFDefs.WgSymbolu["WSO"];

            // All three conditions are AND-ed, and the employee is matched through each workflow's
            // AnulowaniePracownik feature.
            RowCondition warunek = new FieldCondition.Equal("Features.Stan", "Nowy");
            warunek &= new FieldCondition.Equal("IsClosed", false);
            warunek &= new FieldCondition.Equal("Features.AnulowaniePracownik", Row.Pracownik);

            foreach (WFWorkflow item in moduleWf.WFWorkflows.WgWorkflowDefinition[definicja][warunek])
            {
                FromTo okres = item.Features.GetFromTo("Okres");
                bool czyAutomatycznie = item.Features.GetBool("AutomatyczneZaakceptowanie");

                // Only the start month of the workflow's Okres is compared. For example, a
                // workflow starting in month M blocks rows for month M and any later month.
                if (okres.From.ToYearMonth() <= Row.Okres && !czyAutomatycznie)
                    return false;
            }                

            return true;
        }

        public override Soneta.Types.VerifierType Type => Soneta.Types.VerifierType.AbortEdit;
    }
}
