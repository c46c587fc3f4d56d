/*
 * Declares the MS Agent notifier's settings collection type and adds nothing.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.MSAgent
{
    public class MSAgentNotifierSettingCollection : NotifierSettingCollection
    {

    }
}
