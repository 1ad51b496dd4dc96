/*
 * Blocks cancelling a RejestracjaPracyTworczej request once a cut-off day in the month after its
 * period is reached, reporting the localized cancel-blocked text as an error.
 */
using System;
using Soneta.Business;
using Soneta.Types;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Helper;
using Strings = dorbenor.timetracking.copyright.Strings;

namespace dorbenor.timetracking.copyright.Weryfikatory;

public class BlokadaAnulowaniaCr : RowVerifier<RejestracjaPracyTworczej>
{
    public BlokadaAnulowaniaCr(RejestracjaPracyTworczej row) : base(row)
    {
    }
    /// <summary>
    /// Description returns the message stored by IsValid, so it is only filled after IsValid has
    /// run.
    /// </summary>
    public override string Description => GetKomunikat();

    private string Komunikat { get; set; }

    private string GetKomunikat()
    {
        return Komunikat;
    }

    protected override bool IsValid()
    {
        Komunikat = Strings.Ver_BlokadaAnulowanieCr;
        var config = TimeTrackingCrConfig.GetTimeTrackingConfig(Row.Session);
        // The cut-off is the first day of the month after Okres plus Dzien2Blokady days; for Okres
        // March and Dzien2Blokady 10 that is 11 April, so the check passes only up to 10 April.
        Date date = (Row.Okres.AddMonths(1).ToFromTo().From).AddDays(config.Dzien2Blokady);
        return Date.Today < date;
    }

    public override VerifierType Type => VerifierType.Error;
}
