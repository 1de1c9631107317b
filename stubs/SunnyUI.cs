/*
 * Stand-in for the SunnyUI control library, which no registry here serves: each control is the
 * plain Windows Forms control it stands for, and UIEditForm is a dialog whose OK button closes it
 * with DialogResult.OK.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };

        public UIEditForm()
        {
            Controls.Add(btnOK);
        }
    }

    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
}
