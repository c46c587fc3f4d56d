namespace DalnoTec.DinnerTimerLite
{
    /// <summary>
    /// The arguments the program was started with.
    /// </summary>
    public class CommandLineArguments
    {
        private string[] m_Arguments = new string[0];

        public void Load(string[] args)
        {
            m_Arguments = args;
        }
    }
}
