/*
 * A distinct NotifierSettingBase type for HTTP GET notifications, adding no members.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.HTTPGet
{
    public class HTTPGetNotifierSetting : NotifierSettingBase
    {
    }
}
