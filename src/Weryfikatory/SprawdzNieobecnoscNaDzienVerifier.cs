/*
 * Stops a creative-work position from holding hours on a day when the employee has a whole-day
 * absence, checking each day of the registration's month separately.
 */
using dorbenor.timetracking.copyright.Model;
using Soneta.Business;
using Soneta.Kalend;
using Soneta.Kadry;
using Soneta.Types;

namespace dorbenor.timetracking.copyright.Weryfikatory
{
    public class SprawdzNieobecnoscNaDzienVerifier : RowVerifier<PozycjaPracyTworczej>
    {
        public SprawdzNieobecnoscNaDzienVerifier(PozycjaPracyTworczej row) : base(row)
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
            foreach (Date data in Row.RejestracjaPracyTworczej.Okres.ToFromTo())
            {
                // Days with no entry are skipped, so the absence lookup runs only for days that
                // carry hours. A negative value also counts as an entry.
                if (Row.GetPropertyValue($"Dzien{data.Day}") != 0)
                {
                    // Queries the employee's work calendar for absences covering only this one
                    // day.
                    var nieobecnosci = Row.RejestracjaPracyTworczej.Pracownik.Czasy.KalkPracy.Nieobecnosci(new FromTo(data, data), true);

                    foreach (OkresNieobecności nieobecnosc in nieobecnosci)
                    {
                        // Partial-day absences are ignored. One whole-day absence is enough to
                        // fail, and the first such date is reported.
                        if (nieobecnosc.Całodzienna())
                        {
                            Komunikat = $"Nie można wprowadzać czasu w dniu nieobecności - {data}. (Time cannot be entered during absences)";
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        public override Soneta.Types.VerifierType Type => Soneta.Types.VerifierType.AbortEdit;
    }
}
