/*
 * A distinct NotifierSettingBase type for SMS notifications, adding no members.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.SMS
{
    public class SMSNotifierSetting : NotifierSettingBase
    {
    }
}
