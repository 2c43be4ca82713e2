// Stand-in for the MetroFramework control library: thin subclasses of the Windows Forms controls
// with only the members that the program calls.
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroButtonWeight
    {
        Regular
    }
}

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
    }
}

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        public MetroButtonWeight FontWeight { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroComboBox : ComboBox
    {
        public MetroComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;     // the real control is a list to pick from; nothing is typed or cleared
        }

        public bool UseSelectable { get; set; }
    }

    public class MetroGrid : DataGridView
    {
    }

    public class MetroDateTime : DateTimePicker
    {
    }

    public class MetroScrollBar : Control
    {
        public int ScrollbarSize { get; set; }
    }
}
