/*
 * Blocks positive hours in a creative-work position on any day of the registration's month whose
 * work-calendar day type is not a working day, and reports the first such date.
 */
using dorbenor.timetracking.copyright.Model;
using Soneta.Business;
using Soneta.Types;

namespace dorbenor.timetracking.copyright.Weryfikatory
{
    public class SprawdzWolneSwietoVerifier : RowVerifier<PozycjaPracyTworczej>
    {
        public SprawdzWolneSwietoVerifier(PozycjaPracyTworczej row) : base(row)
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
            var pracownik = Row.RejestracjaPracyTworczej.Pracownik;

            foreach (Date data in Row.RejestracjaPracyTworczej.Okres.ToFromTo())
            {
                // Reads the value from the DzienN property that matches the day of the month.
                var ilosc = Row.GetPropertyValue($"Dzien{data.Day}");

                // The positive test already implies the zero test, so only amounts above zero are
                // checked, and zero or negative entries always pass.
                if (ilosc != 0 && pracownik.Czasy.KalkPracy[data].Definicja.Typ != Soneta.Kalend.TypDnia.Pracy && ilosc > 0)
                {
                    Komunikat = $"Nie można rejestrować czasu pracy w dni wolne i święta - {data}. (Time cannot be entered on holiday and day off - {data})";

                    return false;
                }
            }
            return true;
        }

        public override Soneta.Types.VerifierType Type => Soneta.Types.VerifierType.AbortEdit;
    }
}
