/*
 * A settings form that shows the shared session configuration in editable controls, writes some
 * control changes straight back into that configuration, and shows a preview line of phone
 * prefixes. The constructor builds the controls and applies translated texts. Load fills the
 * controls from Session.Cfg and only then sets SdhInit, so the preview is rebuilt once after the
 * fill rather than on each change during it. Reset refills the controls from a fresh AppSettings
 * without replacing Session.Cfg.
 */
using Mapster;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin;
using Serenity.Services;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace Obsalin
{
    public partial class FrmLyOpensooqComSetting : UIEditForm
    {
        /// <summary>
        /// Shared session whose Cfg object the change handlers write into directly.
        /// </summary>
        AppSession Session { get; set; }

        /// <summary>
        /// Stays false until Load has filled the controls; the phone-format and prefix handlers
        /// skip the preview rebuild while it is false.
        /// </summary>
        bool SdhInit { get; set; }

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

        public FrmLyOpensooqComSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;

            // The form joins App.TranslateForms, and its texts are translated once right away so
            // it first appears with translated labels.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This write to Session.Cfg is not guarded by SdhInit, so it also happens when SetCfg
            // sets the selected index.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmLyOpensooqComSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            // The order matters: the flag is set after SetCfg so the fill itself triggers no
            // rebuilds, then one explicit rebuild follows.
            SdhInit = true;

            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Only the controls get the default values; Session.Cfg changes only through whichever
            // change handlers these assignments raise.
            AppSettings cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // The box is cleared first so that an empty stored password does not leave the
            // previous text showing.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when no item matches, which leaves the combo box with no
            // selection.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);


            if (string.IsNullOrEmpty(cfg.Password) == false)
            {
                // The stored password is decrypted before it is shown in the box.
                Password.Text = cfg.Password.DecryptRSA("kfTeHxLphZyCFS");
            }

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            // The intervals are shown as text; SetCfg does not parse them back into numbers.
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
            // All captions come from the current CT instance, so calling this again refreshes them
            // for the active language.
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
            var lbl = "";

            try
            {
                // A character is stripped from the input; if this assignment raises TextChanged,
                // the nested call finds nothing left to strip.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("╖", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                // The preview is built only when both a format and prefixes are present; otherwise
                // lbl stays empty.
                if (string.IsNullOrEmpty(PhoneFormat.Text) == false && string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                {
                    // The prefix is the part of the phone format text that StringHelper.GetBetween
                    // picks out between two marker strings.
                    string prefix = StringHelper.GetBetween(
                        PhoneFormat.Text,
                        "\u0A31",
                        "\uF6C9");

                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        // StringSplitOptions.None keeps empty entries, so input "a", separator,
                        // "b" gives two entries, and a trailing separator adds an entry made of
                        // the prefix and suffix alone.
                        var arr = FilterPhoneInitial.Text.Split("ᚥ", StringSplitOptions.None);
                        var lst = new List<string>();
                        foreach (var item in arr)
                        {
                            lst.Add(prefix + item + "诒诒");
                        }
                        lbl = string.Join("凑凝", lst);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any error the message goes to App.Debug and the label falls back to the
                // suffix alone.
                App.Debug("ϊϼϭϟϰϵϭϼϫωϱ϶ϷϼϐϷϰϭϰϸϵΣι" + ex.Message, "軨軟軟軂軟");
            }

            // The label is always set, even after an exception, with the translated PhoneInitial
            // text at the end.
            FilterPhoneInitialInfo.Text = lbl + "냚냔" + BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
