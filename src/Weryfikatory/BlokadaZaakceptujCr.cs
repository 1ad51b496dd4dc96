/*
 * Blocks accepting a RejestracjaPracyTworczej request from the Dzien2Blokady cut-off on, reporting
 * the localized accept-blocked text as an error.
 */
using System;
using Soneta.Business;
using Soneta.Types;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Helper;
using Strings = dorbenor.timetracking.copyright.Strings;

namespace dorbenor.timetracking.copyright.Weryfikatory;

public class BlokadaZaakceptujCr : RowVerifier<RejestracjaPracyTworczej>
{
    public BlokadaZaakceptujCr(RejestracjaPracyTworczej row) : base(row)
    {
    }
    public override string Description => GetKomunikat();

    private string Komunikat { get; set; }

    private string GetKomunikat()
    {
        return Komunikat;
    }

    /// <summary>
    /// The message is stored before the date is computed, because Description only returns what
    /// this method last set.
    /// </summary>
    protected override bool IsValid()
    {
        Komunikat = Strings.Ver_BlokowanieZaakceptujCr;
        var config = TimeTrackingCrConfig.GetTimeTrackingConfig(Row.Session);
        // The cut-off is the first day of the month after Okres plus Dzien2Blokady days; on that
        // day and later, IsValid is false.
        Date date = (Row.Okres.AddMonths(1).ToFromTo().From).AddDays(config.Dzien2Blokady);
        return Date.Today < date;
    }

    public override VerifierType Type => VerifierType.Error;
}
