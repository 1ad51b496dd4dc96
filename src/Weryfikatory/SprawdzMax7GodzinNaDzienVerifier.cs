/*
 * Caps the hours entered across all positions of a registration at seven for each calendar day of
 * the registration's month, and reports the first day that goes over.
 */
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Model;
using Soneta.Business;
using Soneta.Kalend;
using Soneta.Types;
using System.Linq;

namespace dorbenor.timetracking.copyright.Weryfikatory
{
    public class SprawdzMax7GodzinNaDzienVerifier : RowVerifier<RejestracjaPracyTworczej>
    {
        public SprawdzMax7GodzinNaDzienVerifier(RejestracjaPracyTworczej row) : base(row)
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
            // Walks every date of the month in Okres and reads each position's DzienN property by
            // day number.
            foreach (Date data in Row.Okres.ToFromTo())
            {
                int liczba = Row.PozycjaPracyTworczej.Sum(x => x.GetPropertyValue($"Dzien{data.Day}"));

                // Seven hours are allowed. For example, positions with 4 and 3 hours on day 5 sum
                // to 7 and pass, while 4 and 4 sum to 8 and fail.
                if (liczba > 7)
                {
                    Komunikat = $"Przekroczono maksymalną liczbę 7 godzin na dzień - Dzień: {data} Godziny: {liczba}. (Maximum of 7 hours can be entered per day - Day: {data} Hours: {liczba})";
                    return false;
                }
            }
            return true;
        }

        public override Soneta.Types.VerifierType Type => Soneta.Types.VerifierType.AbortEdit;
    }
}
