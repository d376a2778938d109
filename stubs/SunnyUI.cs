/*
 * Stand-in for the SunnyUI control library, which the package registry does not serve: each
 * control is a plain subclass of the Windows Forms control it stands for and adds nothing.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form { }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }
}
