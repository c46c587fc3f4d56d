/*
 * Declares a list type of IController items and adds no members.
 */
namespace DalnoTec.DinnerTimer.Plugins.Controllers
{
    using System.Collections.Generic;

    public class ControllerCollection : List<IController>
    {
    }
}
