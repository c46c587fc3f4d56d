/*
 * A distinct NotifierSettingBase type for WinForms notifications, adding no members.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.WinForms
{
    public class WinFormsNotifierSetting : NotifierSettingBase
    {
    }
}
