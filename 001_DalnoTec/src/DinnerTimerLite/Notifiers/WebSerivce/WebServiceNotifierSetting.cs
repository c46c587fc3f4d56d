/*
 * A distinct NotifierSettingBase type for web service notifications, adding no members.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.WebSerivce
{
    public class WebServiceNotifierSetting : NotifierSettingBase
    {
    }
}
