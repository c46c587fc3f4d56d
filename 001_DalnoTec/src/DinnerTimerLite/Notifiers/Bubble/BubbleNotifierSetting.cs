/*
 * A distinct NotifierSettingBase type for bubble notifications, adding no members.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.Bubble
{
    public class BubbleNotifierSetting : NotifierSettingBase
    {
    }
}
