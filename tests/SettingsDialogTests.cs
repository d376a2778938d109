using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class SettingsDialogTests
    {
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
            return form.Controls.Find(name, true)[0].Text;
        }

        static string Encrypt(string plain)
        {
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "kfTeHxLphZyCFS" }))
            {
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(plain), false));
            }
        }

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
                Assert.Equal("ali", Text(form, "Username"));
                Assert.Equal("s3cret", Text(form, "Password"));
                Assert.True(((CheckBox)form.Controls.Find("IsSaveOnlyHasPhone", true)[0]).Checked);
                Assert.Equal(new AppSettings().PhoneFormat, Text(form, "PhoneFormat"));
                Assert.Equal(0, ((ComboBox)form.Controls.Find("PhoneFormat", true)[0]).SelectedIndex);
                Assert.Equal("2 7 3 8 4 9 a.ly/x", string.Join(" ", Text(form, "IntervalListMin"), Text(form, "IntervalListMax"),
                    Text(form, "IntervalNextPageMin"), Text(form, "IntervalNextPageMax"),
                    Text(form, "IntervalDetailMin"), Text(form, "IntervalDetailMax"), Text(form, "FilterUrls")));
            }
        }
    }
}
