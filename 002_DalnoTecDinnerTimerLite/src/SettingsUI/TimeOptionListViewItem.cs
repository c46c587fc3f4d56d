using System.Windows.Forms;

using DalnoTec.DinnerTimerLite.Settings;

namespace DalnoTec.DinnerTimerLite.SettingsUI
{
    /// <summary>
    /// A row of the time options list: the option's caption and run time.
    /// </summary>
    public class TimeOptionListViewItem : ListViewItem
    {
        private TimeOption m_TimeOption;

        public TimeOptionListViewItem(TimeOption timeOption)
        {
            m_TimeOption = timeOption;
            this.SubItems.Add(string.Empty);
            UpdateUI();
        }

        public TimeOption TimeOption
        {
            get { return m_TimeOption; }
        }

        public void UpdateUI()
        {
            this.Text = m_TimeOption.Name;
            this.SubItems[1].Text = string.Format("{0} min", m_TimeOption.Minutes);
        }
    }
}
