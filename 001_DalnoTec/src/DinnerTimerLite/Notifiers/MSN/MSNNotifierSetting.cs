/*
 * A distinct NotifierSettingBase type for MSN notifications, adding no members.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.MSN
{
    public class MSNNotifierSetting : NotifierSettingBase
    {
    }
}
