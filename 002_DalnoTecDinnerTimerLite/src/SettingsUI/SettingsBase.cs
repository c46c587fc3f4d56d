using System.Windows.Forms;

namespace DalnoTec.DinnerTimerLite.SettingsUI
{
    /// <summary>
    /// A page of the Settings dialog: filled by Initialize when shown, checked with IsValid and
    /// written back by Save when the user presses OK.
    /// </summary>
    public class SettingsBase : UserControl
    {
        public virtual void Initialize()
        {
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void Save()
        {
        }
    }
}
