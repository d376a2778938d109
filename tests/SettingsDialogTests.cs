/*
 * Drives the settings form through a real AppSession and checks five things: the form shows the
 * session's settings, its captions come from CT, edits go back into the session's AppSettings,
 * reset shows the defaults, and SetData takes over the caller's lists. The helpers open a shown
 * form and find controls by name inside nested containers. Shown joins every edited field into one
 * string, so a single assertion covers the whole form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class SettingsDialogTests
    {
        /// <summary>
        /// Show raises the form's Load event, and the handler wired to it in the designer runs
        /// before the assertions read any control.
        /// </summary>
        static FrmLyOpensooqComSetting Open(AppSession session)
        {
            var form = new FrmLyOpensooqComSetting(session);
            form.Show();
            return form;
        }

        static AppSession NewSession(AppSettings cfg)
        {
            return new AppSession("ly.opensooq.com", "OpenSooq Libya", cfg);
        }

        static string Text(Form form, string name)
        {
            return Find<Control>(form, name).Text;
        }

        /// <summary>
        /// Encrypts with PKCS#1 v1.5 padding (false) in a named key container. A form that decrypts
        /// through the same container gets the plain text back, which is why the stored password
        /// shows as s3cret.
        /// </summary>
        static string Encrypt(string plain)
        {
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "kfTeHxLphZyCFS" }))
            {
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(plain), false));
            }
        }

        /// <summary>
        /// Passing true searches nested controls, so fields inside the tab pages are found.
        /// Indexing [0] throws when no control has that name.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Joins the eleven field texts with | and appends the check box state, which prints as
        /// True or False.
        /// </summary>
        static string Shown(Form form)
        {
            var names = new[] { "Username", "Password", "PhoneFormat", "FilterPhoneInitial", "IntervalListMin", "IntervalListMax",
                "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax", "FilterUrls" };
            return string.Join("|", names.Select(name => Text(form, name))) + "|" + Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked;
        }

        /// <summary>
        /// A fresh AppSettings supplies the expected phone format and phone initial, so the tests
        /// do not hard-code them.
        /// </summary>
        static readonly AppSettings Defaults = new AppSettings();

        [Fact]
        public void OpeningShowsTheSessionSettings()
        {
            var cfg = new AppSettings
            {
                Username = "ali", Password = Encrypt("s3cret"), IsSaveOnlyHasPhone = true,
                IntervalListMin = 2, IntervalListMax = 7, IntervalNextPageMin = 3,
                IntervalNextPageMax = 8, IntervalDetailMin = 4, IntervalDetailMax = 9, FilterUrls = "a.ly/x",
            };
            using (var form = Open(NewSession(cfg)))
            {
                // PhoneFormat and FilterPhoneInitial were not set in cfg, so they show the
                // defaults. The password shows decrypted.
                Assert.Equal($"ali|s3cret|{Defaults.PhoneFormat}|{Defaults.FilterPhoneInitial}|2|7|3|8|4|9|a.ly/x|True", Shown(form));
                // The default format matches the single item the designer adds, so index 0 is
                // selected.
                Assert.Equal(0, Find<ComboBox>(form, "PhoneFormat").SelectedIndex);
            }
            // An empty stored password must show as an empty box.
            using (var form = Open(NewSession(new AppSettings())))
            {
                Assert.Equal("", Text(form, "Password"));
            }
        }

        [Fact]
        public void TextsComeFromCT()
        {
            var ct = BaseConfig<CT>.Current;
            using (var form = Open(NewSession(new AppSettings())))
            {
                Assert.Equal(ct.Options, form.Text);
                Assert.Contains(form, App.TranslateForms);
                // Options appears twice because the tab and LblOptions share it, and Seconds
                // appears three times for the three unit labels.
                var expected = new[]
                {
                    ct.Options, ct.Filters, ct.Login, ct.Username, ct.Password, ct.Options, ct.IsSaveOnlyHasPhone, ct.Interval,
                    ct.GetList, ct.NextPage, ct.GetDetail, ct.Seconds, ct.Seconds, ct.Seconds, ct.FilterBlockedUrls, ct.ResetDefault,
                };
                var names = new[]
                {
                    "TabOptions", "TabFilters", "LblLogin", "LblUsername", "LblPassword", "LblOptions", "IsSaveOnlyHasPhone", "LblInterval",
                    "LblIntervalList", "LblIntervalNextPage", "LblIntervalDetail", "LblSecond1", "LblSecond2", "LblSecond3", "LblFilterUrls", "BtnReset",
                };
                Assert.Equal(expected, names.Select(name => Text(form, name)));
            }
        }

        [Fact]
        public void TypingThePhoneInitialStoresItAndShowsIt()
        {
            var session = NewSession(new AppSettings());
            using (var form = Open(session))
            {
                var box = Find<TextBox>(form, "FilterPhoneInitial");
                // Setting Text raises TextChanged, whose handler writes the value into session.Cfg
                // at once.
                box.Text = "091";
                Assert.Equal("091", session.Cfg.FilterPhoneInitial);
                var typed = Text(form, "FilterPhoneInitialInfo");
                box.Text = "";
                Assert.Equal("", session.Cfg.FilterPhoneInitial);
                var empty = Text(form, "FilterPhoneInitialInfo");
                // The hint for 091 is 091 followed by the empty-box hint, and that hint ends with
                // CT.PhoneInitial.
                Assert.StartsWith("091", typed);
                Assert.EndsWith(empty, typed);
                Assert.EndsWith(BaseConfig<CT>.Current.PhoneInitial, empty);
                Assert.DoesNotContain("091", empty);
            }
        }

        [Fact]
        public void OptionsAreWrittenBack()
        {
            // Starting from a value that is not in the list makes selecting index 0 a real change,
            // so SelectedIndexChanged fires and stores the default.
            var session = NewSession(new AppSettings { PhoneFormat = "other" });
            using (var form = Open(session))
            {
                Find<ComboBox>(form, "PhoneFormat").SelectedIndex = 0;
                Assert.Equal(Defaults.PhoneFormat, session.Cfg.PhoneFormat);
                Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
                Assert.True(session.Cfg.IsSaveOnlyHasPhone);
            }
        }

        [Fact]
        public void ResetShowsTheDefaultsAgain()
        {
            var cfg = new AppSettings { Username = "ali", Password = Encrypt("s3cret"), IntervalDetailMax = 9, FilterUrls = "a.ly/x" };
            using (var form = Open(NewSession(cfg)))
            {
                Find<TextBox>(form, "IntervalListMin").Text = "6";
                Find<TextBox>(form, "FilterPhoneInitial").Text = "092";
                Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
                Find<Button>(form, "BtnReset").PerformClick();
                // Reset blanks the login and URL fields, sets every interval to 1–5 and clears the
                // check box, overriding both the session values and the edits just made.
                Assert.Equal($"||{Defaults.PhoneFormat}|{Defaults.FilterPhoneInitial}|1|5|1|5|1|5||False", Shown(form));
            }
        }

        [Fact]
        public void SetDataSwapsInTheCallersLists()
        {
            var session = NewSession(new AppSettings());
            var targets = session.Targets;
            session.ListIds.Add("7");
            session.JmlInsert = 3;
            var results = new List<Lead>();
            var logs = new List<Log>();
            // Results and Logs become the caller's list objects, so a Lead added to results
            // afterwards shows up in session.Results.
            session.SetData(results, logs);
            results.Add(new Lead());
            Assert.Single(session.Results);
            Assert.Same(logs, session.Logs);
            // Targets, ListIds and JmlInsert keep their values across SetData.
            Assert.Same(targets, session.Targets);
            Assert.Equal(new[] { "7" }, session.ListIds);
            Assert.Equal(3, session.JmlInsert);
            // Null lists are stored as null.
            session.SetData(null, null);
            Assert.Null(session.Results);
            Assert.Null(session.Logs);
        }
    }
}
