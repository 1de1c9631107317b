/*
 * Settings dialog that shows the values of Session.Cfg in its controls and writes them back. On
 * load, SetCfg fills the controls and the sdhInit flag is then raised, so later edits to the
 * phone-format combo or the phone-prefix box rebuild the prefix preview through
 * SetFilterPhoneInitial. Some handlers write straight into Session.Cfg as the user edits. The
 * intervals and URL filter are stored only by btnOK_Click. When that click fails, the dialog stays
 * open and shows the error. BtnReset only refills the controls from a new AppSettings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Utilities;
using DevTools = Microsoft.Web.WebView2.DevToolsProtocolExtension.Network;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.DevToolsProtocolExtension;
using Microsoft.Web.WebView2.Core;

namespace Obsalin
{
    public partial class FrmTalviTiaSetting : UIEditForm
    {
        /// <summary>
        /// Shared session whose Cfg this form reads on load and changes directly; the form does not
        /// own or copy it.
        /// </summary>
        AppSession Session;

        private IContainer components = null;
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

        /// <summary>
        /// The login label and boxes are disabled here and never enabled in this form. The form
        /// adds itself to App.TranslateForms and then applies the current translation at once.
        /// </summary>
        public FrmTalviTiaSetting(AppSession session)
        {
            InitializeComponent();
            LblLogin.Enabled = false;
            LblPassword.Enabled = false;
            LblUsername.Enabled = false;
            Password.Enabled = false;
            Username.Enabled = false;
            Session = session;
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        /// <summary>
        /// Stores the chosen format on every change. The preview is rebuilt only after Load has
        /// finished filling the controls.
        /// </summary>
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (sdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// Stays false while Load runs SetCfg, so text and selection changes caused by filling the
        /// controls do not each rebuild the prefix preview.
        /// </summary>
        bool sdhInit;
        private void FrmTalviTiaSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            sdhInit = true;
            SetFilterPhoneInitial();
        }

        /// <summary>
        /// Fills the controls with the values of a new AppSettings. The intervals and URL filter
        /// reach Session.Cfg only if OK is then pressed.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        /// <summary>
        /// s records how far the save got, and the catch block writes it to the debug log. A
        /// failure after step 1 leaves PhoneFormat and FilterPhoneInitial already stored while the
        /// intervals keep their old values.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int s = 0;
            try
            {
                s = 1;
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                s = 2;
                // Each interval box whose text equals its fixed string is given a numeric default,
                // so it passes the parse below.
                if (IntervalListMin.Text == "ﲬﲬﲬﲬﲬﲬﲬ") IntervalListMin.Text = "30";
                if (IntervalListMax.Text == "㩜㩜㩜㩜㩜") IntervalListMax.Text = "69";

                if (IntervalNextPageMin.Text == "藝藝藝藝藝藝藝") IntervalNextPageMin.Text = "30";
                if (IntervalNextPageMax.Text == "㜇㜇㜇㜇㜇") IntervalNextPageMax.Text = "66";

                if (IntervalDetailMin.Text == "묁묁묁묁묁묁묁") IntervalDetailMin.Text = "12";
                if (IntervalDetailMax.Text == "㽸㽸㽸㽸㽸") IntervalDetailMax.Text = "30";


                // Drops one last character from the URL filter when it is that one specific
                // character.
                if (FilterUrls.Text.Right(1) == "댊") FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);
                s = 3;
                // every interval must be a number before any of them is stored
                foreach (UITextBox box in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax }) Convert.ToInt32(box.Text);
                // Reached only after all six boxes parsed, so the intervals are stored together or
                // not at all.
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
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
                App.Debug(string.Format("((5-SDH-Error)) An error ocurred on number ({0}) message:{1}", s, ex.Message), "((5-SDH-Error))");
                // DialogResult.None stops the dialog from closing, so the user can correct the
                // value after the error box.
                DialogResult = DialogResult.None;
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (sdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// Only fills the controls and does not write Session.Cfg itself. If PhoneFormat has no
        /// exact match, FindStringExact returns -1, and the combo is left with no selection.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();

            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();

            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            FilterUrls.Text = cfg.FilterUrls;
        }

        /// <summary>
        /// The same T.GetDetail text is applied to both LblIntervalList and LblIntervalDetail. The
        /// three seconds labels share T.Seconds.
        /// </summary>
        public void TranslateForm()
        {
            CT T = CT.Current;
            this.Text = T.Options;
            TabOptions.Text = T.Options;
            TabFilters.Text = T.Filters;
            LblLogin.Text = T.Login;
            LblUsername.Text = T.Username;
            LblPassword.Text = T.Password;
            LblOptions.Text = T.Options;
            IsSaveOnlyHasPhone.Text = T.IsSaveOnlyHasPhone;
            LblInterval.Text = T.Interval;
            LblIntervalList.Text = T.GetDetail;
            LblIntervalNextPage.Text = T.NextPage;
            LblIntervalDetail.Text = T.GetDetail;
            LblSecond1.Text = T.Seconds;
            LblSecond2.Text = T.Seconds;
            LblSecond3.Text = T.Seconds;
            LblFilterUrls.Text = T.FilterBlockedUrls;
            BtnReset.Text = T.ResetDefault;
        }

        /// <summary>
        /// Strips every '0' from the prefix box and stores the result in Session.Cfg. When both the
        /// format and the prefixes are non-empty, it builds a preview in which each space-separated
        /// prefix gets the format's leading part and a trailing "0", joined with "-". For example,
        /// with a leading part "+1 " and input "120 45", the box becomes "12 45" and the preview
        /// "+1 120-+1 450".
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string hr = "";
            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("0", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text))
                {
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // Leading part of the format text as returned by StringHelper.GetBetween
                        // with an empty start marker and "3" as the end marker.
                        string Left = StringHelper.GetBetween(PhoneFormat.Text, "", "3");
                        if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                        {
                            // Consecutive spaces give empty entries, which become just the leading
                            // part plus "0".
                            string[] ar = FilterPhoneInitial.Text.Split(" ");
                            List<string> li = new List<string>();
                            foreach (string a in ar)
                            {
                                li.Add(Left + a + "0");
                            }
                            hr = string.Join("-", li);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. The preview label is still set below, holding whatever
                // hr had reached.
                App.Debug("((Error 11)) An error ocurred when set FilterPhoneInitial message: " + ex.Message, "((DEBUG))");
            }
            // When no preview was built, hr is empty and the label begins directly with the
            // separator character.
            FilterPhoneInitialInfo.Text = hr + "₋" + BaseConfig<CT>.Current.PhoneInitial;
        }

        /// <summary>
        /// Disposes the designer component container, if there is one, before the base form
        /// cleanup.
        /// </summary>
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
