/*
 * Rejects hours in a creative-work position on days when the employee's work day records lieu time
 * off, read from the NDODni and NDOCzas features of that day's zones. Each day of the
 * registration's month that has a nonzero entry is checked, and the first blocked date goes into
 * the message.
 */
using dorbenor.timetracking.copyright.Model;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Types;
using System.Linq;

namespace dorbenor.timetracking.copyright.Weryfikatory
{    
    public class SprawdzStrefyNaDzienVerifier : RowVerifier<PozycjaPracyTworczej>
    {        
        public SprawdzStrefyNaDzienVerifier(PozycjaPracyTworczej row) : base(row)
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
                if (Row.GetPropertyValue($"Dzien{data.Day}") != 0)
                {
                    var dzien = pracownik.DniPracy[data];

                    // Days without a work-day record are skipped and pass.
                    if (dzien != null)
                    {
                        var wolneKody = new[] { "AN", "AON", "AOWP", "AWP" };

                        int sumaNDODni = 0;
                        Time sumaNDOczas = Time.Zero;

                        // Zones whose definition code is in wolneKody are left out of both sums.
                        foreach (var strefa in dzien.Strefy.Where(s => !wolneKody.Contains(s.Definicja.Kod)))
                        {
                            sumaNDODni += strefa.Features.GetInt("NDODni");
                            sumaNDOczas += strefa.Features.GetTime("NDOCzas");
                        }

                        // Fails if any zone counts a lieu day, or if lieu time reaches the daily
                        // norm scaled by Etat.Wymiar. For example, an 8-hour norm with a Wymiar of
                        // one half gives 4 hours, so 4 hours of lieu time blocks the day and 3.5
                        // hours does not.
                        if (sumaNDODni > 0 || !(sumaNDOczas < pracownik[data].Etat.NormaDobowa * (double)pracownik[data].Etat.Wymiar))
                        {
                            Komunikat = $"Nie można wprowadzać czasu w dniu odbioru nadgodzin - {data}. (Time cannot be entered in lieu day)";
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
