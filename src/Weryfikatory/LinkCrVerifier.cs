/*
 * Fails when the row's KatalogCr is exactly an empty string. The message is set before the test,
 * so Description has text after every check.
 */
using dorbenor.timetracking.copyright.Model;
using Soneta.Business;
using System;

namespace dorbenor.timetracking.copyright.Weryfikatory
{       
    public class LinkCrVerifier : ColVerifier<RejestracjaPracyTworczej>
    {        
        public LinkCrVerifier(RejestracjaPracyTworczej row) : base(row, nameof(RejestracjaPracyTworczej.KatalogCr))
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
            Komunikat = Strings.Ver_KatalogCr;

            // Only the empty string is rejected here. A null or whitespace-only value does not
            // match this comparison and passes.
            if (Row.KatalogCr == "")
            {                
                return false;
            }
            else
                return true;
        }

        public override Soneta.Types.VerifierType Type => Soneta.Types.VerifierType.AbortEdit;
    }
}
