// STAND-IN for the third-party Crownwood DotNetMagic control library, which cannot be had here.
// It holds only the members TimeOptionsSettings.Designer.cs calls: the extender applies the chosen
// Office colour as the control's back colour.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
    public enum Office2007Variant
    {
        Blue
    }

    public enum OfficeColor
    {
        Office2007Blue
    }

    public class OfficeExtender : Component
    {
        private Office2007Variant m_Office2007Variant = Office2007Variant.Blue;

        public OfficeExtender(IContainer container)
        {
            container.Add(this);
        }

        public Office2007Variant Office2007Variant
        {
            get { return m_Office2007Variant; }
            set { m_Office2007Variant = value; }
        }

        public void SetOffice2003BackColor(Control control, OfficeColor color)
        {
            control.BackColor = GetColor(color);
        }

        public void SetOffice2007BackColor(Control control, OfficeColor color)
        {
            control.BackColor = GetColor(color);
        }

        private static Color GetColor(OfficeColor color)
        {
            // Office2007Blue, the only colour the stand-in knows: a light blue.
            return Color.FromArgb(213, 228, 242);
        }
    }
}
