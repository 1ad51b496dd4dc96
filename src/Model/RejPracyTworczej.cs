// The view of the request table's rows, under the name the generators use.
global using RejestracjaPracyTworczejView = Soneta.Business.View;
using Soneta.Business;
using System.ComponentModel;

namespace dorbenor.timetracking.copyright.Model;
/// <summary>
/// Table of creative-work registrations, listing number, type, employee and manager.
/// </summary>
[DesignerCategory("code")]
[GridCols(new string[] { "Numer", "TypCr", "Pracownik", "Kierownik" })]
public class RejPracyTworczej : TimeTrackingCopyRightModule.RejestracjaPracyTworczejTable
{
}
