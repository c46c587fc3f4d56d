namespace DalnoTec.DinnerTimer.Plugins.Controllers
{
    /// <summary>
    /// A controller plug-in; the element type of ControllerCollection.
    /// </summary>
    public interface IController
    {
    }
}
