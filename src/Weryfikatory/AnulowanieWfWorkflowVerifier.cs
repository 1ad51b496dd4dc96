/*
 * Reports an error on the AnulowanieWFWorkflow column of a cancellation request while that request
 * has no workflow set, using the localized message for a missing selected request.
 */
using System;
using Soneta.Business;
using Soneta.Types;
using dorbenor.timetracking.Model;
using dorbenor.timetracking.Helper;

namespace dorbenor.timetracking.copyright.Weryfikatory
{
    public class AnulowanieWfWorkflowVerifier : ColVerifier<IWniosekAnulowanieBase>
    {
        private readonly IWniosekAnulowanieBase _wniosek;
        public AnulowanieWfWorkflowVerifier(IWniosekAnulowanieBase row) : base(row, "AnulowanieWFWorkflow")
        {
            _wniosek = row;
        }

        public override string Description => Strings.Ver_BrakWybranegoWniosku;

        /// <summary>
        /// Valid as soon as any workflow is assigned; the workflow's own state is not checked.
        /// </summary>
        protected override bool IsValid() => _wniosek.AnulowanieWFWorkflow != null;
        public override VerifierType Type => VerifierType.Error;
    }
}
