namespace dorbenor.timetracking.copyright.Model
{
    /// <summary>
    /// Obiekt przestrzeni nazw TimeTrackingCopyRightModule
    /// </summary>
    public class TimeTracCrConf : TimeTrackingCopyRightModule.TimeTrackingCrConfigTable
    {

    }
}
