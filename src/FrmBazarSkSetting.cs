/*
 * A Sunny.UI edit dialog that reads and writes the shared AppSession.Cfg settings: login, request
 * intervals, phone filters and blocked URLs. Load copies Cfg into the controls with SetCfg and
 * only then sets SdhInit, so the phone handlers skip rebuilding the preview while the controls are
 * first being filled. Some handlers write single fields to Cfg straight away. btnOK writes every
 * field, and sets Session.LastUpdate only if all the conversions succeed.
 */
using Newtonsoft.Json.Linq;
using Sunny.UI;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmBazarSkSetting : Sunny.UI.UIEditForm
    {
        AppSession Session;
        /// <summary>
        /// Stays false until the first SetCfg in Load has finished. After that, changes to the
        /// phone format or the prefix text rebuild the preview label.
        /// </summary>
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmBazarSkSetting(AppSession session)
        {
            InitializeComponent();

            Session = session;

            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;


            // Registers the form in the shared App.TranslateForms list, then applies the current
            // captions once.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmBazarSkSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();

        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // A fresh AppSettings supplies the defaults. SdhInit is already true here, so the
            // phone handlers and the checkbox handler push the default values into Session.Cfg
            // before OK is pressed.
            var cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records how far the save got, 0, 2 or 3, so the logged message shows which block
            // threw.
            int fs = 0;
            try
            {
                Session.Cfg.PhoneFormat = PhoneFormat.Text;

                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                fs = 2;
                // Only the exact text "0" is raised to 1. A value such as "00" or "-1" is passed
                // on to Convert.ToInt32 as it is.
                if (IntervalListMin.Text == "0")
                    IntervalListMin.Text = "1";

                if (IntervalListMax.Text == "0")
                    IntervalListMax.Text = "1";

                if (IntervalNextPageMin.Text == "0")
                    IntervalNextPageMin.Text = "1";

                if (IntervalNextPageMax.Text == "0")
                    IntervalNextPageMax.Text = "1";

                if (IntervalDetailMin.Text == "0")
                    IntervalDetailMin.Text = "1";

                if (IntervalDetailMax.Text == "0")
                    IntervalDetailMax.Text = "1";

                // Trims one trailing comma, so "a,b," becomes "a,b". A second trailing comma would
                // remain.
                if (FilterUrls.Text.Right(1) == ",")
                    FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);

                fs = 3;
                Session.Cfg.Username = Username.Text;
                // The password is kept RSA-encrypted in Cfg. SetCfg decrypts it again for display.
                Session.Cfg.Password = Password.Text.EncryptRSA();
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws on empty or non-numeric text. The fields assigned before
                // the throw keep their new values, LastUpdate is left unchanged, and the error is
                // only logged.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;


                Session.LastUpdate = DateTime.UtcNow;

            }
            catch (Exception ex)
            {
                App.Debug($"Func{fs}, !text, {ex.Message}", cat: "ERROR");

            }

        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Clearing the box first means a config with an empty password leaves the box empty
            // instead of showing the previous value.
            Password.Text = "";

            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // If no item matches exactly, FindStringExact returns -1, which clears the selection.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (!string.IsNullOrEmpty(cfg.Password))
                Password.Text = cfg.Password.DecryptRSA();


            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            FilterUrls.Text = cfg.FilterUrls;

        }

        public void TranslateForm()
        {
            // Captions come from the current CT language config. Lbl-prefixed labels and the tab
            // captions are set, but the phone-filter labels are not.
            var ct = BaseConfig<CT>.Current;

            this.Text = ct.Options;
            TabOptions.Text = ct.Options;
            TabFilters.Text = ct.Filters;

            LblLogin.Text = ct.Login;
            LblUsername.Text = ct.Username;
            LblPassword.Text = ct.Password;
            LblOptions.Text = ct.Options;
            IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;
            LblInterval.Text = ct.Interval; 
            LblIntervalList.Text = ct.GetList; 
            LblIntervalNextPage.Text = ct.NextPage; 
            LblIntervalDetail.Text = ct.GetDetail; 
            LblSecond1.Text = ct.Seconds;
            LblSecond2.Text = ct.Seconds;
            LblSecond3.Text = ct.Seconds;

            LblFilterUrls.Text = ct.FilterBlockedUrls;

            BtnReset.Text = ct.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            string str = "";

            try
            {
                // Strips every "→" so the text can be split cleanly. Setting Text here raises
                // FilterPhoneInitial_TextChanged, which calls this method again.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("→", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if(!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // The format text between the square brackets becomes the prefix for each
                    // line.
                    var s = PhoneFormat.Text.GetBetween("[", "]");

                    if(!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // One entry is built per line, and empty lines are kept. For example, with
                        // a bracket part s and the lines "1" and "2", str becomes s+"1▐▐" ⚧
                        // s+"2▐▐".
                        var arr = FilterPhoneInitial.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);

                        var list = new System.Collections.Generic.List<string>();

                        foreach (string a in arr)
                        {
                            list.Add(s + a + "▐▐");
                        }

                        str = string.Join("⚧", list);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug("ERROR " + ex.Message);
            }

            // The translated PhoneInitial text is always appended after a "⚧". When the format or
            // the filter is empty, str stays "", so the label starts with that separator.
            FilterPhoneInitialInfo.Text = str + "⚧" + Sunny.UI.BaseConfig<CT>.Current.PhoneInitial;


        }

        protected override void Dispose(bool disposing)
        {
            // The components container exists only when the designer code created one. The
            // controls are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
