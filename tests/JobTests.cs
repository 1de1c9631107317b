/*
 * Exercises the settings dialog through its private controls. Each test opens FrmTalviTiaSetting
 * on a fresh AppSession, changes controls as a user would, and checks session.Cfg, LastUpdate and
 * the form. Controls are reached by reflection, so a renamed designer field fails here at run
 * time, not at build.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Sunny.UI;
using Xunit;

namespace Obsalin.Tests
{
    public class JobTests : IDisposable
    {
        AppSession session;
        FrmTalviTiaSetting form;

        void Open(AppSettings cfg)
        {
            session = new AppSession("Obsalin", "Obsalin", cfg);
            form = new FrmTalviTiaSetting(session);
            // Show rather than ShowDialog keeps the test thread running. Controls, texts and the
            // App.TranslateForms entry are expected to be in place right after it.
            form.Show();
        }

        /// <summary>
        /// A wrong name makes GetField return null and the call throw; a wrong T fails the cast.
        /// </summary>
        T Field<T>(string name) => (T)typeof(FrmTalviTiaSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Single needs exactly one Button among the form's direct controls: the inherited OK
        /// button. BtnReset does not count because it sits inside a tab page.
        /// </summary>
        void ClickOK() => form.Controls.OfType<Button>().Single().PerformClick();

        public void Dispose() => form?.Dispose();

        [Fact]
        public void DialogOpensWithTheSessionSettingsAndTexts()
        {
            Open(new AppSettings { PhoneFormat = "03xx-xxxx-xxxx", FilterPhoneInitial = "812", IsSaveOnlyHasPhone = true, IntervalDetailMax = 45, FilterUrls = "a.com" });
            Assert.Equal("03xx-xxxx-xxxx", Field<UIComboBox>("PhoneFormat").Text);
            Assert.True(Field<UICheckBox>("IsSaveOnlyHasPhone").Checked);
            Assert.Equal("45", Field<UITextBox>("IntervalDetailMax").Text);
            Assert.Equal("a.com", Field<UITextBox>("FilterUrls").Text);
            // The preview follows the stored format: 03xx-xxxx-xxxx with initial 812 gives text
            // starting 08120.
            Assert.StartsWith("08120", Field<UILabel>("FilterPhoneInitialInfo").Text);
            Assert.Equal(CT.Current.Options, form.Text);
            Assert.Equal(CT.Current.ResetDefault, Field<UISymbolButton>("BtnReset").Text);
            Assert.False(Field<UITextBox>("Username").Enabled);
            Assert.False(Field<UITextBox>("Password").Enabled);
            Assert.Contains(form, App.TranslateForms);
        }

        [Fact]
        public void PhonePreviewPrefixesEachInitialAndKeepsOnlyItsEndWithoutFormatOrInitials()
        {
            Open(new AppSettings());
            UIComboBox format = Field<UIComboBox>("PhoneFormat");
            UITextBox initials = Field<UITextBox>("FilterPhoneInitial");
            UILabel info = Field<UILabel>("FilterPhoneInitialInfo");
            // This is the expected tail of every preview. When format or initials are missing, the
            // preview is only this tail.
            string end = "₋" + CT.Current.PhoneInitial;

            format.SelectedIndex = 1;
            // Format 62 3xx-xxxx-xxxx with 0812 0857: each initial loses its leading zero,
            // session.Cfg updates without OK, and the preview joins 62 8120 and 62 8570 with a
            // dash.
            initials.Text = "0812 0857";
            Assert.Equal(format.Text, session.Cfg.PhoneFormat);
            Assert.Equal("812 857", initials.Text);
            Assert.Equal("812 857", session.Cfg.FilterPhoneInitial);
            Assert.Equal("62 8120-62 8570" + end, info.Text);

            // Index 0 is restored before clearing the initials, so the empty-initials case is
            // checked on its own.
            format.SelectedIndex = -1;
            Assert.Equal(end, info.Text);
            format.SelectedIndex = 0;
            initials.Text = "";
            Assert.Equal(end, info.Text);
        }

        [Fact]
        public void TickingSaveOnlyWithPhoneSetsTheSessionAtOnce()
        {
            Open(new AppSettings());
            // The check handler writes session.Cfg without any OK click.
            Field<UICheckBox>("IsSaveOnlyHasPhone").Checked = true;
            Assert.True(session.Cfg.IsSaveOnlyHasPhone);
        }

        [Fact]
        public void ResetDefaultFillsEveryFieldFromNewSettings()
        {
            // Starting from non-default values makes each assert prove that the reset changed that
            // field.
            Open(new AppSettings { PhoneFormat = "03xx-xxxx-xxxx", FilterPhoneInitial = "812", FilterUrls = "a.com", IsSaveOnlyHasPhone = true, IntervalListMin = 1, IntervalNextPageMax = 2, IntervalDetailMin = 3 });
            Field<UISymbolButton>("BtnReset").PerformClick();
            AppSettings d = new AppSettings();
            Assert.Equal(d.PhoneFormat, Field<UIComboBox>("PhoneFormat").Text);
            Assert.Equal("", Field<UITextBox>("FilterPhoneInitial").Text);
            Assert.Equal("", Field<UITextBox>("FilterUrls").Text);
            Assert.False(Field<UICheckBox>("IsSaveOnlyHasPhone").Checked);
            Assert.Equal(d.IntervalListMin.ToString(), Field<UITextBox>("IntervalListMin").Text);
            Assert.Equal(d.IntervalNextPageMax.ToString(), Field<UITextBox>("IntervalNextPageMax").Text);
            Assert.Equal(d.IntervalDetailMin.ToString(), Field<UITextBox>("IntervalDetailMin").Text);
        }

        [Fact]
        public void OKStoresTheFieldsAndMovesLastUpdate()
        {
            Open(new AppSettings());
            session.LastUpdate = DateTime.MinValue;
            string[] boxes = { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" };
            // Giving the boxes 1 through 6 in order means a swapped field shows up at the wrong
            // position in the compared array.
            for (int i = 0; i < boxes.Length; i++) Field<UITextBox>(boxes[i]).Text = (i + 1).ToString();
            Field<UITextBox>("FilterUrls").Text = "a.com";
            Field<UIComboBox>("PhoneFormat").SelectedIndex = 2;
            // After the click, LastUpdate is expected in UTC between this time and the time just
            // after the click.
            DateTime start = DateTime.UtcNow;
            ClickOK();
            AppSettings c = session.Cfg;
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, new[] { c.IntervalListMin, c.IntervalListMax, c.IntervalNextPageMin, c.IntervalNextPageMax, c.IntervalDetailMin, c.IntervalDetailMax });
            Assert.Equal("a.com", c.FilterUrls);
            Assert.Equal("03xx-xxxx-xxxx", c.PhoneFormat);
            Assert.InRange(session.LastUpdate, start, DateTime.UtcNow);
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        [Fact]
        public void OKStoresNothingWhenAFieldIsNotANumberAndReportsIt()
        {
            Open(new AppSettings());
            DateTime last = session.LastUpdate;
            Field<UITextBox>("IntervalListMin").Text = "5";
            Field<UITextBox>("IntervalNextPageMin").Text = "abc";
            Field<UITextBox>("FilterUrls").Text = "a.com";
            // Console.Error is swapped to capture what App.Debug writes, and it is restored in
            // finally even if the click throws.
            StringWriter error = new StringWriter();
            TextWriter stderr = Console.Error;
            Console.SetError(error);
            List<string> shown = new List<string>();
            // A failed OK shows a modal box that blocks PerformClick. This timer ticks inside that
            // box's message loop, records the title of every other open form and closes it.
            Timer answer = new Timer { Interval = 100, Enabled = true };
            answer.Tick += (o, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) { shown.Add(box.Text); box.Close(); } };
            try { ClickOK(); } finally { Console.SetError(stderr); answer.Dispose(); }
            Assert.Equal(new[] { form.Text }, shown);
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.Equal(30, session.Cfg.IntervalListMin);
            Assert.Equal(30, session.Cfg.IntervalNextPageMin);
            Assert.Equal("", session.Cfg.FilterUrls);
            // The defaults stay, even the valid 5, and LastUpdate is unchanged: nothing is stored
            // unless every field parses.
            Assert.Equal(last, session.LastUpdate);
            Assert.Contains("(3)", error.ToString());
        }

        [Fact]
        public void SetDataKeepsTheCallersListsAndMovesLastUpdate()
        {
            session = new AppSession("Obsalin", "Obsalin", new AppSettings());
            session.LastUpdate = DateTime.MinValue;
            List<Lead> results = new List<Lead>();
            List<Log> logs = new List<Log>();
            session.SetData(results, logs);
            // Same, not Equal: the session must hold the caller's own list instances.
            Assert.Same(results, session.Results);
            Assert.Same(logs, session.Logs);
            Assert.NotEqual(DateTime.MinValue, session.LastUpdate);
        }

        [Fact]
        public void UserPayloadDeserializesWithItsData()
        {
            // This only checks that the data object is filled from the lowercase data key; its id
            // is not compared.
            Assert.NotNull(JsonConvert.DeserializeObject<OlxUser>("{\"data\": {\"id\": 7}}").data);
        }
    }
}
