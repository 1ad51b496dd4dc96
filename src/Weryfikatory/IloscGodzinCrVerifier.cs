/*
 * Rejects the creative-work hours on a basic registration row when they are zero, negative or
 * empty, or when they exceed the row's total work hours, and stores a separate message for each
 * case.
 */
using dorbenor.timetracking.copyright.Model;
using Soneta.Business;
using Soneta.Types;
using System;

namespace dorbenor.timetracking.copyright.Weryfikatory
{
    public class IloscGodzinCrVerifier : ColVerifier<RejestracjaPracyTworczejPodstawowa>
    {
        public IloscGodzinCrVerifier(RejestracjaPracyTworczejPodstawowa row) : base(row, nameof(RejestracjaPracyTworczejPodstawowa.IloscGodzinCr))
        {
            
        }

        /// <summary>
        /// Returns the message saved by the last failed IsValid call, and stays null until a check
        /// has failed.
        /// </summary>
        public override string Description => GetKomunikat();

        private string Komunikat { get; set; }
        private string GetKomunikat()
        {
            return Komunikat;
        }

        protected override bool IsValid()
        {
            if (Row.IloscGodzinCr <= Time.Zero || Row.IloscGodzinCr == Time.Empty)
            {
                Komunikat = Strings.Ver_IloscGodzinCr;
                return false;
            }                

            // Hours equal to the work hours pass. For example, 8 of 8 hours is valid and 9 of 8 is
            // not.
            if (Row.IloscGodzinCr > Row.IloscGodzinPracy)
            {
                Komunikat = Strings.Ver_IloscGodzinPrzekraczaPraceCr;
                return false;
            }
            else
                return true;
        }

        public override VerifierType Type => VerifierType.AbortEdit;
    }
}
