/*
 * A distinct NotifierSettingBase type for sound notifications, adding no members.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.Sound
{
    public class SoundNotifierSetting : NotifierSettingBase
    {
    }
}
