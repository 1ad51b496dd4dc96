/*
 * Blocks sending a RejestracjaPracyTworczej request for acceptance once the Dzien1Blokady cut-off
 * in the month after its period is reached, unless the request was already filed or has left the
 * Oczekujacy status.
 */
using System;
using Soneta.Business;
using Soneta.Types;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Helper;
using Strings = dorbenor.timetracking.copyright.Strings;

namespace dorbenor.timetracking.copyright.Weryfikatory;

public class BlokadaDoAkceptacjiCr : RowVerifier<RejestracjaPracyTworczej>
{
    public BlokadaDoAkceptacjiCr(RejestracjaPracyTworczej row) : base(row)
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
        Komunikat = Strings.Ver_BlokowanieDoAkceptacjiCr;
        var config = TimeTrackingCrConfig.GetTimeTrackingConfig(Row.Session);
        // The cut-off is the first day of the next month plus Dzien1Blokady days; for example,
        // Okres May with 5 gives 6 June.
        Date date = (Row.Okres.AddMonths(1).ToFromTo().From).AddDays(config.Dzien1Blokady);
        // Any one of the three conditions passes, so the error appears only when the cut-off is
        // reached, DataZlozeniaCr is empty and the status is still Oczekujacy.
        return Date.Today < date 
               || Row.DataZlozeniaCr != Date.Empty
               || Row.StatusWniosku != StatusWniosku.Oczekujacy;
    }

    public override VerifierType Type => VerifierType.Error;
}
