/*
 * A distinct NotifierSettingCollection type for email settings, adding no members.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.Email
{
    public class EmailNotifierSettingCollection : NotifierSettingCollection
    {
    }
}
