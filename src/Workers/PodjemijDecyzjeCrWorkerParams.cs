using Soneta.Business;
using dorbenor.timetracking.Enums;
using Soneta.Types;

namespace dorbenor.timetracking.copyright.Workers;

/// <summary>
/// Holds the parameters for the decision action: TypAkcji picks the branch, and the hours, link and
/// procedure flags are copied onto the request only when accepting.
/// </summary>
public class PodjemijDecyzjeCrWorkerParams : ContextBase
{
    public PodjemijDecyzjeCrWorkerParams(Context context) : base(context)
    {
    }
    
    #region Params
    public TypAkcji TypAkcji { get; set; } 
    public Time IloscGodzin { get; set; }
    public string Link { get; set; }
    public bool OswiadczenieProceduryCr { get; set; }
    public bool PotwierdzenieProceduryCr { get; set; }
    #endregion
    /// <summary>
    /// True only for Zaakceptuj, the one action that uses the data fields.
    /// </summary>
    public bool IsVisibleDane => TypAkcji == TypAkcji.Zaakceptuj;
   
}
