using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmTalviTiaSetting
    {
        private void InitializeComponent()
        {
            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            LblLogin = new UILabel { Location = new Point(20, 15), AutoSize = true };
            LblUsername = new UILabel { Location = new Point(20, 45), AutoSize = true };
            Username = new UITextBox { Location = new Point(160, 42), Width = 200 };
            LblPassword = new UILabel { Location = new Point(20, 75), AutoSize = true };
            Password = new UITextBox { Location = new Point(160, 72), Width = 200, PasswordChar = '*' };
            LblOptions = new UILabel { Location = new Point(20, 115), AutoSize = true };
            IsSaveOnlyHasPhone = new UICheckBox { Location = new Point(160, 112), AutoSize = true };
            LblInterval = new UILabel { Location = new Point(20, 155), AutoSize = true };
            LblIntervalList = new UILabel { Location = new Point(20, 185), AutoSize = true };
            IntervalListMin = new UITextBox { Location = new Point(160, 182), Width = 60 };
            uiLabel11 = new UILabel { Location = new Point(225, 185), AutoSize = true, Text = "-" };
            IntervalListMax = new UITextBox { Location = new Point(245, 182), Width = 60 };
            LblSecond1 = new UILabel { Location = new Point(315, 185), AutoSize = true };
            LblIntervalNextPage = new UILabel { Location = new Point(20, 215), AutoSize = true };
            IntervalNextPageMin = new UITextBox { Location = new Point(160, 212), Width = 60 };
            uiLabel7 = new UILabel { Location = new Point(225, 215), AutoSize = true, Text = "-" };
            IntervalNextPageMax = new UITextBox { Location = new Point(245, 212), Width = 60 };
            LblSecond2 = new UILabel { Location = new Point(315, 215), AutoSize = true };
            LblIntervalDetail = new UILabel { Location = new Point(20, 245), AutoSize = true };
            IntervalDetailMin = new UITextBox { Location = new Point(160, 242), Width = 60 };
            uiLabel1 = new UILabel { Location = new Point(225, 245), AutoSize = true, Text = "-" };
            IntervalDetailMax = new UITextBox { Location = new Point(245, 242), Width = 60 };
            LblSecond3 = new UILabel { Location = new Point(315, 245), AutoSize = true };
            BtnReset = new UISymbolButton { Location = new Point(160, 285), Width = 145 };
            LblFilterUrls = new UILabel { Location = new Point(20, 15), AutoSize = true };
            FilterUrls = new UITextBox { Location = new Point(20, 40), Size = new Size(440, 120), Multiline = true, ScrollBars = ScrollBars.Vertical };
            LblPhoneFormat = new UILabel { Location = new Point(20, 180), AutoSize = true, Text = "Phone format" };
            PhoneFormat = new UIComboBox { Location = new Point(160, 177), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            PhoneFormat.Items.AddRange(new object[] { "+62 3xx-xxxx-xxxx", "62 3xx-xxxx-xxxx", "03xx-xxxx-xxxx" });
            LblFilterPhoneInitial = new UILabel { Location = new Point(20, 215), AutoSize = true, Text = "Phone initials" };
            FilterPhoneInitial = new UITextBox { Location = new Point(160, 212), Width = 200 };
            FilterPhoneInitialInfo = new UILabel { Location = new Point(160, 245), AutoSize = true };

            TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone,
                LblInterval, LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1,
                LblIntervalNextPage, IntervalNextPageMin, uiLabel7, IntervalNextPageMax, LblSecond2,
                LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3, BtnReset });
            TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls, LblPhoneFormat, PhoneFormat,
                LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo });
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            Controls.Add(Tab1);
            Tab1.BringToFront();
            ClientSize = new Size(500, 390);

            Load += FrmTalviTiaSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
        }
    }
}
