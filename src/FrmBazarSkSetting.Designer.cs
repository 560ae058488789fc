using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmBazarSkSetting
    {
        private void InitializeComponent()
        {
            Tab1 = new UITabControl { Name = "Tab1", Dock = DockStyle.Fill };
            TabOptions = new TabPage { Name = "TabOptions" };
            TabFilters = new TabPage { Name = "TabFilters" };

            LblLogin = new UILabel { Name = "LblLogin", Bounds = new Rectangle(10, 10, 300, 23) };
            LblUsername = new UILabel { Name = "LblUsername", Bounds = new Rectangle(20, 40, 110, 23) };
            Username = new UITextBox { Name = "Username", Bounds = new Rectangle(140, 37, 220, 23) };
            LblPassword = new UILabel { Name = "LblPassword", Bounds = new Rectangle(20, 70, 110, 23) };
            Password = new UITextBox { Name = "Password", Bounds = new Rectangle(140, 67, 220, 23), UseSystemPasswordChar = true };
            LblOptions = new UILabel { Name = "LblOptions", Bounds = new Rectangle(10, 105, 300, 23) };
            IsSaveOnlyHasPhone = new UICheckBox { Name = "IsSaveOnlyHasPhone", Bounds = new Rectangle(20, 130, 340, 23) };
            LblPhoneFormat = new UILabel { Name = "LblPhoneFormat", Text = "Phone format", Bounds = new Rectangle(20, 163, 110, 23) };
            PhoneFormat = new UIComboBox { Name = "PhoneFormat", Bounds = new Rectangle(140, 160, 220, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            PhoneFormat.Items.AddRange(new object[] { "0905 123 456 [0]", "+421 905 123 456 [+421]", "421 905 123 456 [421]" });
            LblFilterPhoneInitial = new UILabel { Name = "LblFilterPhoneInitial", Text = "Phone prefixes", Bounds = new Rectangle(20, 193, 110, 23) };
            FilterPhoneInitial = new UITextBox { Name = "FilterPhoneInitial", Bounds = new Rectangle(140, 190, 220, 60), Multiline = true, ScrollBars = ScrollBars.Vertical };
            FilterPhoneInitialInfo = new UILabel { Name = "FilterPhoneInitialInfo", Bounds = new Rectangle(140, 255, 420, 40) };

            LblInterval = new UILabel { Name = "LblInterval", Bounds = new Rectangle(10, 300, 300, 23) };
            LblIntervalList = new UILabel { Name = "LblIntervalList", Bounds = new Rectangle(20, 328, 110, 23) };
            IntervalListMin = new UITextBox { Name = "IntervalListMin", Bounds = new Rectangle(140, 325, 50, 23) };
            uiLabel11 = new UILabel { Name = "uiLabel11", Text = "-", Bounds = new Rectangle(195, 328, 15, 23) };
            IntervalListMax = new UITextBox { Name = "IntervalListMax", Bounds = new Rectangle(215, 325, 50, 23) };
            LblSecond1 = new UILabel { Name = "LblSecond1", Bounds = new Rectangle(275, 328, 100, 23) };
            LblIntervalNextPage = new UILabel { Name = "LblIntervalNextPage", Bounds = new Rectangle(20, 358, 110, 23) };
            IntervalNextPageMin = new UITextBox { Name = "IntervalNextPageMin", Bounds = new Rectangle(140, 355, 50, 23) };
            uiLabel7 = new UILabel { Name = "uiLabel7", Text = "-", Bounds = new Rectangle(195, 358, 15, 23) };
            IntervalNextPageMax = new UITextBox { Name = "IntervalNextPageMax", Bounds = new Rectangle(215, 355, 50, 23) };
            LblSecond2 = new UILabel { Name = "LblSecond2", Bounds = new Rectangle(275, 358, 100, 23) };
            LblIntervalDetail = new UILabel { Name = "LblIntervalDetail", Bounds = new Rectangle(20, 388, 110, 23) };
            IntervalDetailMin = new UITextBox { Name = "IntervalDetailMin", Bounds = new Rectangle(140, 385, 50, 23) };
            uiLabel1 = new UILabel { Name = "uiLabel1", Text = "-", Bounds = new Rectangle(195, 388, 15, 23) };
            IntervalDetailMax = new UITextBox { Name = "IntervalDetailMax", Bounds = new Rectangle(215, 385, 50, 23) };
            LblSecond3 = new UILabel { Name = "LblSecond3", Bounds = new Rectangle(275, 388, 100, 23) };
            BtnReset = new UISymbolButton { Name = "BtnReset", Bounds = new Rectangle(20, 425, 150, 30) };

            LblFilterUrls = new UILabel { Name = "LblFilterUrls", Bounds = new Rectangle(10, 10, 300, 23) };
            FilterUrls = new UITextBox { Name = "FilterUrls", Bounds = new Rectangle(10, 35, 550, 400), Multiline = true, ScrollBars = ScrollBars.Vertical };

            TabOptions.Controls.AddRange(new Control[] {
                LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone,
                LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo, LblInterval,
                LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1,
                LblIntervalNextPage, IntervalNextPageMin, uiLabel7, IntervalNextPageMax, LblSecond2,
                LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3, BtnReset });
            TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls });
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            ClientSize = new Size(600, 540);
            Controls.Add(Tab1);
            Tab1.BringToFront();

            Load += FrmBazarSkSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
        }
    }
}
