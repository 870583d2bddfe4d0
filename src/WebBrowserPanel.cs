/*
 * Runs a WebBrowser that, on load, navigates to an address built from looked-up pieces, the
 * settings' message and status text, and a version code, then reacts to where the browser lands.
 * On navigation, the text after the first '=' in the resulting URL is compared with four looked-up
 * values. The first match only shows a message; each of the other three shows a message, calls
 * AppHelpers.cyl and clears the saved license key. The owner form is then called according to its
 * Name, and the panel disposes itself.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

public sealed class WebBrowserPanel : UserControl {
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Its Name decides both which page is requested and which owner method is called after
    /// navigation.
    /// </summary>
    private Form ownerForm;
    private WebBrowser browser = new WebBrowser();

    public WebBrowserPanel(Form owner) {
        ownerForm = owner;
        InitializeComponent();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.SuspendLayout();
        // 
        // WebBrowserPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Name = StringDecoder.LookupString(-1692100763);
        this.Size = new System.Drawing.Size(140, 58);
        this.Load += new System.EventHandler(this.WebBrowserPanel_Load);
        this.ResumeLayout(false);
    }

    private void Browser_Navigated(object sender, WebBrowserNavigatedEventArgs e) {
        string url = string.Concat(browser.Url);
        // separator is the index of the first '='. Requiring it to be above 10 skips URLs with no
        // '=' (index -1) or with one near the start. For example, with '=' at index 25 the text
        // from index 26 onward is compared.
        int separator = url.IndexOf('=');
        if (separator > 10) {
            if (url.Substring(separator + 1) == StringDecoder.LookupString(-1692100744)) {
                MessageBox.Show(StringDecoder.LookupString(-1692100856));
            } else if (url.Substring(separator + 1) == StringDecoder.LookupString(-1692101372)) {
                MessageBox.Show(StringDecoder.LookupString(-1692101350));
                
                AppHelpers.cyl(StringDecoder.LookupString(-1692017347));
                AppHelpers.SaveLicenseKey(string.Empty);

            } else if (url.Substring(separator + 1) == StringDecoder.LookupString(-1692104177)) {
                MessageBox.Show(StringDecoder.LookupString(-1692104162));

                AppHelpers.cyl(StringDecoder.LookupString(-1692017347));
                AppHelpers.SaveLicenseKey(string.Empty);

            } else if (url.Substring(separator + 1) == StringDecoder.LookupString(-1692103738)) {
                MessageBox.Show(StringDecoder.LookupString(-1692103721));

                AppHelpers.cyl(StringDecoder.LookupString(-1692017347));
                AppHelpers.SaveLicenseKey(string.Empty);
            }
        }
        
        // An ActivationForm owner gets DismissOverlay and a MainForm owner gets cnq with null
        // arguments. These casts rely on the Name check matching the form's actual type.
        if (ownerForm.Name == StringDecoder.LookupString(-1692104470)) {
            ((ActivationForm)ownerForm).DismissOverlay();
        } else if (ownerForm.Name == StringDecoder.LookupString(-1692104456)) {
            ((MainForm)ownerForm).cnq(null, null);
        }
        // The panel is disposed on its first Navigated event, whatever the URL turned out to be.
        base.Dispose();
    }

    private void WebBrowserPanel_Load(object sender, EventArgs e) {
        Version version = Assembly.GetExecutingAssembly().GetName().Version;
        string versionText = StringDecoder.LookupString(-1692104564);
        if (AppHelpers.cwa) versionText = StringDecoder.LookupString(-1692104572);
        // The version code is the prefix, then Major and Minor unpadded, then Build zero-padded to
        // three digits; version 2.1.7 gives the suffix 21007.
        versionText = versionText + version.Major + version.Minor + string.Concat(version.Build).PadLeft(3, '0');

        string page = StringDecoder.LookupString(-1692104548);
        if (ownerForm.Name == StringDecoder.LookupString(-1692104456)) {
            page = StringDecoder.LookupString(-1692104558);
        }
        // The handler is attached before Navigate is called, so the first completed navigation is
        // caught.
        browser.Navigated += new WebBrowserNavigatedEventHandler(this.Browser_Navigated);
        browser.Navigate(StringDecoder.LookupString(-1692104544) + page + StringDecoder.LookupString(-1692104382) + AppSettings.MessageText + StringDecoder.LookupString(-1692104365) + AppSettings.StatusText + StringDecoder.LookupString(-1692104351) + versionText);
    }
}
