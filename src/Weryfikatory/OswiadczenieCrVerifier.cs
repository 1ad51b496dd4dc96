/*
 * Fails while the OswiadczenieProceduryCr flag on the registration is false, so the procedure
 * statement must be set before the row passes.
 */
using dorbenor.timetracking.copyright.Model;
using Soneta.Business;
using System;

namespace dorbenor.timetracking.copyright.Weryfikatory
{       
    public class OswiadczenieCrVerifier : ColVerifier<RejestracjaPracyTworczej>
    {        
        public OswiadczenieCrVerifier(RejestracjaPracyTworczej row) : base(row, nameof(RejestracjaPracyTworczej.OswiadczenieProceduryCr))
        {
            
        }

        public override string Description => GetKomunikat();

        private string Komunikat { get; set; }
        private string GetKomunikat()
        {
            return Komunikat;
        }
        protected override bool IsValid()
        {
            // The message is set on every call, so once the check has run Description is never
            // null, whatever the outcome.
            Komunikat = Strings.Ver_OswiadczenieCr;

            if (Row.OswiadczenieProceduryCr == false)
            {                
                return false;
            }
            else
                return true;
        }

        public override Soneta.Types.VerifierType Type => Soneta.Types.VerifierType.AbortEdit;
    }
}
