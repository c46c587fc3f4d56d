/*
 * A distinct NotifierSettingBase type for Skype notifications, adding no members.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.Skype
{
    public class SkypeNotifierSetting : NotifierSettingBase
    {
    }
}
