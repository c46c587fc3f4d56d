/*
 * Declares a class with no members and no behaviour.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.SMS
{
    public class SMSNotifierWS
    {

    }
}
