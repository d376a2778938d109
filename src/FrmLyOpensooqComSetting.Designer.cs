using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmLyOpensooqComSetting
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Tab1 = Place(this, new UITabControl { Height = 420 }, "Tab1", 10, 10, 560);
            TabOptions = new TabPage { Name = "TabOptions" };
            TabFilters = new TabPage { Name = "TabFilters" };
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            BtnReset = Place(this, new UISymbolButton { Height = 30 }, "BtnReset", 10, 440, 160);

            LblLogin = Place(TabOptions, new UILabel(), "LblLogin", 10, 10, 530);
            LblUsername = Place(TabOptions, new UILabel(), "LblUsername", 10, 40, 150);
            Username = Place(TabOptions, new UITextBox(), "Username", 170, 40, 250);
            LblPassword = Place(TabOptions, new UILabel(), "LblPassword", 10, 70, 150);
            Password = Place(TabOptions, new UITextBox { UseSystemPasswordChar = true }, "Password", 170, 70, 250);

            LblOptions = Place(TabOptions, new UILabel(), "LblOptions", 10, 110, 530);
            LblPhoneFormat = Place(TabOptions, new UILabel { Text = "Phone format" }, "LblPhoneFormat", 10, 140, 150);
            PhoneFormat = Place(TabOptions, new UIComboBox(), "PhoneFormat", 170, 140, 250);
            PhoneFormat.Items.Add(Module1.SERT("ﭒﭷﭼﭧﭿמּזּוּשּׁאָﬦ\ufb37", 1944648478));
            LblFilterPhoneInitial = Place(TabOptions, new UILabel { Text = "Phone initials" }, "LblFilterPhoneInitial", 10, 170, 150);
            FilterPhoneInitial = Place(TabOptions, new UITextBox(), "FilterPhoneInitial", 170, 170, 250);
            FilterPhoneInitialInfo = Place(TabOptions, new UILabel(), "FilterPhoneInitialInfo", 170, 200, 370);
            IsSaveOnlyHasPhone = Place(TabOptions, new UICheckBox(), "IsSaveOnlyHasPhone", 10, 230, 530);

            LblInterval = Place(TabOptions, new UILabel(), "LblInterval", 10, 270, 530);
            LblIntervalList = Place(TabOptions, new UILabel(), "LblIntervalList", 10, 300, 150);
            IntervalListMin = Place(TabOptions, new UITextBox(), "IntervalListMin", 170, 300, 60);
            uiLabel11 = Place(TabOptions, new UILabel { Text = "-" }, "uiLabel11", 235, 300, 20);
            IntervalListMax = Place(TabOptions, new UITextBox(), "IntervalListMax", 260, 300, 60);
            LblSecond1 = Place(TabOptions, new UILabel(), "LblSecond1", 325, 300, 100);
            LblIntervalNextPage = Place(TabOptions, new UILabel(), "LblIntervalNextPage", 10, 330, 150);
            IntervalNextPageMin = Place(TabOptions, new UITextBox(), "IntervalNextPageMin", 170, 330, 60);
            uiLabel7 = Place(TabOptions, new UILabel { Text = "-" }, "uiLabel7", 235, 330, 20);
            IntervalNextPageMax = Place(TabOptions, new UITextBox(), "IntervalNextPageMax", 260, 330, 60);
            LblSecond2 = Place(TabOptions, new UILabel(), "LblSecond2", 325, 330, 100);
            LblIntervalDetail = Place(TabOptions, new UILabel(), "LblIntervalDetail", 10, 360, 150);
            IntervalDetailMin = Place(TabOptions, new UITextBox(), "IntervalDetailMin", 170, 360, 60);
            uiLabel1 = Place(TabOptions, new UILabel { Text = "-" }, "uiLabel1", 235, 360, 20);
            IntervalDetailMax = Place(TabOptions, new UITextBox(), "IntervalDetailMax", 260, 360, 60);
            LblSecond3 = Place(TabOptions, new UILabel(), "LblSecond3", 325, 360, 100);

            LblFilterUrls = Place(TabFilters, new UILabel(), "LblFilterUrls", 10, 10, 530);
            FilterUrls = Place(TabFilters, new UITextBox { Multiline = true, Height = 330 }, "FilterUrls", 10, 40, 530);

            Name = "FrmLyOpensooqComSetting";
            ClientSize = new Size(580, 480);
            Load += FrmLyOpensooqComSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
        }

        private static T Place<T>(Control parent, T control, string name, int x, int y, int width) where T : Control
        {
            control.Name = name;
            control.SetBounds(x, y, width, control.Height);
            parent.Controls.Add(control);
            return control;
        }
    }
}
