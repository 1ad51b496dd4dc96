/*
 * Fails while PotwierdzenieProceduryCr on the registration is false, so the procedure confirmation
 * must be set before the row passes.
 */
using dorbenor.timetracking.copyright.Model;
using Soneta.Business;
using Soneta.Types;

namespace dorbenor.timetracking.copyright.Weryfikatory
{
    public class PotwierdzenieCrVerifier : ColVerifier<RejestracjaPracyTworczej>
    {
        public PotwierdzenieCrVerifier(RejestracjaPracyTworczej row) : base(row, nameof(RejestracjaPracyTworczej.PotwierdzenieProceduryCr))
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
            // The message is assigned before the test, so Description holds text after any run. It
            // uses the same resource string as OswiadczenieCrVerifier.
            Komunikat = Strings.Ver_OswiadczenieCr;

            if (Row.PotwierdzenieProceduryCr == false)
            {
                return false;
            }
            else
                return true;
        }

        public override Soneta.Types.VerifierType Type => Soneta.Types.VerifierType.AbortEdit;
    }
}
