/*
 * A distinct NotifierSettingBase type for email notifications, adding no members.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.Email
{
    public class EmailNotifierSetting : NotifierSettingBase
    {
    }
}
