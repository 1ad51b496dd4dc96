/*
 * Requires a non-empty OpisCopyright on a creative-work registration and reports a fixed message
 * through Description.
 */
using dorbenor.timetracking.copyright.Model;
using Soneta.Business;

namespace dorbenor.timetracking.copyright.Weryfikatory
{
    public class OpisCopyrightVerifier : ColVerifier<RejestracjaPracyTworczej>
    {
        public OpisCopyrightVerifier(RejestracjaPracyTworczej row) : base(row, nameof(RejestracjaPracyTworczej.OpisCopyright))
        {

        }
        public override string Description => Strings.Ver_OpisCopyright;

        protected override bool IsValid()
        {  
            // A null description is replaced with an empty string on the row before the check, so
            // validation writes to the row and still fails.
            if(Row.OpisCopyright == null)
            {
                Row.OpisCopyright = "";
            }
            return !string.IsNullOrEmpty((string)Row.OpisCopyright);
        }

        public override Soneta.Types.VerifierType Type => Soneta.Types.VerifierType.AbortEdit;

    }
}
