/*
 * Adds no members to the TimeTrackingCopyRightModule.PozycjaPracyTworczejTable base it derives
 * from.
 */
namespace dorbenor.timetracking.copyright.Model
{
    public class PozPracyTworczej : TimeTrackingCopyRightModule.PozycjaPracyTworczejTable
    {
    }
}
