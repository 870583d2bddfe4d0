/*
 * Shows a fixed-size, always-on-top dialog where the user types a 16-character key into four
 * boxes, with an optional second row of boxes for an unlock code. OkButton_Click joins and
 * normalises the key, checks its two-character check code through AppHelpers.ComputeCheckCode,
 * then picks a branch by the key's prefix and number. Accepted keys are saved and registration
 * status is set. A busy overlay is then shown until closeTimer fires and DismissOverlay closes the
 * form. Keys of another length go to trial-extension and status checks instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Represents the registration mode form.
/// </summary>
public sealed class ActivationForm : Form
{
    /// <summary>
    /// Created only in the accepted path of OkButton_Click and later removed and disposed by
    /// DismissOverlay.
    /// </summary>
    private WebBrowserPanel overlayPanel;
    /// <summary>
    /// Owns closeTimer, so disposing it in Dispose also disposes the timer.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Read-only multiline message area; callers fill it through SetKeyText.
    /// </summary>
    private TextBox keyTextBox;
    private Button okButton;
    private TextBox keyPart1TextBox;
    private TextBox keyPart2TextBox;
    private TextBox keyPart3TextBox;
    private TextBox keyPart4TextBox;
    private Label keyLabel;
    private Label homepageLabel;
    private Panel keyPanel;
    /// <summary>
    /// Started with a 5000 ms interval after a key is accepted; its tick closes the form.
    /// </summary>
    private Timer closeTimer;
    /// <summary>
    /// Second row of boxes for the unlock code, shown only when keyPanel is expanded.
    /// </summary>
    private TextBox unlockPart1TextBox;
    private TextBox unlockPart4TextBox;
    private TextBox unlockPart3TextBox;
    private TextBox unlockPart2TextBox;
    private Label unlockLabel;
    private Button closeButton;

    /// <summary>
    /// Initializes a new instance of the <see cref="ActivationForm"/> class.
    /// </summary>
    public ActivationForm()
    {
        this.InitializeComponent();
        this.Font = AppHelpers.AppFont;
    }

    /// <summary>
    /// Gets the main text.
    /// </summary>
    public string GetKeyText()
    {
        return this.keyTextBox.Text;
    }

    /// <summary>
    /// Sets the main text.
    /// </summary>
    public void SetKeyText(string value)
    {
        this.keyTextBox.Text = value;
        // Processes pending window messages so the new text is painted before the method returns.
        Application.DoEvents();
    }

    /// <summary>
    /// Gets the text on the "OK" button.
    /// </summary>
    public string GetCancelText()
    {
        return this.okButton.Text;
    }

    /// <summary>
    /// Sets the text on the "OK" button and hides it.
    /// </summary>
    public void SetCancelTextAndHide(string value)
    {
        this.okButton.Text = value;
        // Hiding the button removes the only control wired to OkButton_Click.
        this.okButton.Visible = false;
    }

    /// <summary>
    /// When true, shrinks the message box so it ends 20 pixels above keyPanel. When false, it
    /// leaves the height unchanged.
    /// </summary>
    public void ResizeKeyDisplay(bool value)
    {
        if (value)
        {
            this.keyTextBox.Height = this.keyPanel.Top - 20;
        }
    }

    /// <summary>
    /// Occurs when clicking on the "OK" button.
    /// </summary>
    /// <param name="sender">The Button.</param>
    /// <param name="e">The data associated with the event.</param>
    private void OkButton_Click(object sender, EventArgs e)
    {
        // Default message, shown at the end unless a branch returns first or replaces it.
        var text = StringDecoder.Lookup(-1691904921);

        // An all-empty entry (after trimming) just closes the form. The boxes are not
        // length-limited, so only the joined length matters later.
        string text2 = keyPart1TextBox.Text.Trim() + keyPart2TextBox.Text.Trim() + keyPart3TextBox.Text.Trim() + keyPart4TextBox.Text.Trim();
        if (text2 == string.Empty)
        {
            Close();
            return;
        }
        // The boxes force upper case, so a typed 'o' also becomes 'O' here and is then read as the
        // digit zero.
        text2 = text2.Replace('O', '0');
        // The first 14 characters are the body and the last two are the check code compared below.
        if (text2.Length == 16)
        {
            // A match with the stored status text sets status 300 and closes without checking the
            // check code.
            if (text2 == AppSettings.StatusText)
            {
                AppHelpers.SetRegistrationStatus(300);
                Close();
                return;
            }
            bool checksumValid;
            if (AppHelpers.UseNewKeyFormat)
            {
                // In the new format only the 'true' check-code variant counts. A key that matches
                // only the 'false' variant gets a message and the form stays open.
                checksumValid = text2.Substring(14) == AppHelpers.ComputeCheckCode(true, text2.Substring(0, 14));
                if (!checksumValid && text2.Substring(14) == AppHelpers.ComputeCheckCode(false, text2.Substring(0, 14)))
                {
                    MessageBox.Show(StringDecoder.Lookup(-1691904997));
                    return;
                }
            }
            else
            {
                checksumValid = text2.Substring(14) == AppHelpers.ComputeCheckCode(false, text2.Substring(0, 14)) || text2.Substring(14) == AppHelpers.ComputeCheckCode(true, text2.Substring(0, 14));
            }
            // A passing check code is still rejected if the key contains the looked-up substring.
            // That falls through to the final message.
            if (checksumValid && text2.IndexOf(StringDecoder.Lookup(-1691904656)) <= -1)
            {
                // If either of the first two parts fails IsValidKeyPart, the final message shown
                // is replaced with a different one.
                if (!AppHelpers.IsValidKeyPart(keyPart1TextBox.Text.Trim()) || !AppHelpers.IsValidKeyPart(keyPart2TextBox.Text.Trim()))
                {
                    text = StringDecoder.Lookup(-1691904767);
                }
                else
                {
                    bool accepted = false;
                    // The length test guards Substring against a part 1 shorter than 3. With a
                    // matching prefix, a part-2 number below 5000 is saved directly.
                    if (keyPart1TextBox.Text.Length >= 3 && keyPart1TextBox.Text.Substring(0, 3) == StringDecoder.Lookup(-1691904551) && AppHelpers.ParseNumber(keyPart2TextBox.Text.Trim()) < 5000)
                    {
                        AppHelpers.SaveLicenseKey(text2);
                        accepted = true;
                    }
                    else if (keyPart1TextBox.Text.Length >= 3 && keyPart1TextBox.Text.Substring(0, 3) == StringDecoder.Lookup(-1691904551) && AppHelpers.ParseNumber(keyPart2TextBox.Text.Trim()) > 4999)
                    {
                        // Numbers of 5000 or more are saved only if a license already exists or a
                        // valid unlock code is entered.
                        if (AppHelpers.HasExistingLicense())
                        {
                            AppHelpers.SaveLicenseKey(text2);
                            accepted = true;
                        }
                        else
                        {
                            // Expands the panel to reveal the unlock row, which
                            // ActivationForm_Load hid.
                            keyPanel.Height = unlockPart1TextBox.Bottom + 10;
                            // More than one character in the first unlock box counts as an
                            // attempt. All four boxes must then hold exactly 4 characters.
                            if (unlockPart1TextBox.Text.Length > 1)
                            {
                                if (unlockPart1TextBox.Text.Length == 4 && unlockPart2TextBox.Text.Length == 4 && unlockPart3TextBox.Text.Length == 4 && unlockPart4TextBox.Text.Length == 4
                                    && this.IsValidUnlockCode(unlockPart1TextBox.Text + unlockPart2TextBox.Text + unlockPart3TextBox.Text + unlockPart4TextBox.Text))
                                {
                                    AppHelpers.SaveLicenseKey(text2);
                                    accepted = true;
                                }
                                else
                                {
                                    MessageBox.Show(StringDecoder.Lookup(-1691904557));
                                    return;
                                }
                            }
                            else
                            {
                                // Answering Yes leaves the form open so the user can type an
                                // unlock code. Any other answer sets status 1 and closes.
                                if (MessageBox.Show(StringDecoder.Lookup(-1691907472), string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
                                {
                                    AppHelpers.SetRegistrationStatus(1);
                                    Close();
                                }
                                return;
                            }
                        }
                    }
                    else if (AppHelpers.ParseNumber(text2.Substring(0, 4)) > 4999)
                    {
                        // Without the prefix, a leading number above 4999 requires characters
                        // 12–13 to equal the check code of AppSettings.MessageText. A mismatch
                        // sets status 0, a match sets 428, and the form closes either way.
                        if (!(text2.Substring(12, 2) == AppHelpers.ComputeCheckCode(false, AppSettings.MessageText)))
                        {
                            MessageBox.Show(StringDecoder.Lookup(-1691907178));
                            AppHelpers.SetRegistrationStatus(0);
                            Close();
                            return;
                        }
                        AppHelpers.SaveLicenseKey(text2);
                        AppHelpers.SetRegistrationStatus(428);
                        Close();
                        return;
                    }
                    if (accepted)
                    {
                        // Example: with the designer size, keyTextBox at (3,2) and 317×300 gives
                        // an indicator location of (3+158−20, 2+150−20) = (141, 132).
                        this.overlayPanel = new WebBrowserPanel(this);
                        Controls.Add(this.overlayPanel);
                        Point location = default(Point);
                        location = keyTextBox.Location;
                        location.X += keyTextBox.Width / 2 - 20;
                        location.Y += keyTextBox.Height / 2 - 20;
                        AppHelpers.ShowBusyIndicator(this, 5, location);
                        AppHelpers.SetRegistrationStatus(341);
                        // CloseTimer_Tick fires after 5 seconds and calls DismissOverlay, which
                        // closes the form.
                        closeTimer.Interval = 5000;
                        closeTimer.Enabled = true;
                        return;
                    }
                }
            }
        }
        else
        {
            // Only keys whose length is not 16 reach this branch. With a stored status text longer
            // than 10 characters, the boxes are cleared silently.
            if (AppSettings.StatusText.Length > 10)
            {
                keyPart1TextBox.Clear();
                keyPart2TextBox.Clear();
                keyPart3TextBox.Clear();
                keyPart4TextBox.Clear();
                return;
            }
            if (keyPart1TextBox.Text.IndexOf(StringDecoder.Lookup(-1691907987)) > -1)
            {
                // A positive message code shows a message, adding the days remaining when there
                // are more than 1, then closes.
                if (AppSettings.MessageCode > 0)
                {
                    string text3 = StringDecoder.Lookup(-1691907993);
                    if (AppHelpers.GetDaysRemaining() > 1)
                    {
                        text3 += StringDecoder.Lookup(-1691908047) + AppHelpers.GetDaysRemaining() + StringDecoder.Lookup(-1691907903);
                    }
                    MessageBox.Show(text3);
                    Close();
                    return;
                }
                // If TryExtendTrial fails, control falls through to the next substring check and
                // then to the final message.
                if (AppHelpers.TryExtendTrial(string.Empty))
                {
                    MessageBox.Show(StringDecoder.Lookup(-1691907867));
                    Close();
                    return;
                }
            }
            if (keyPart1TextBox.Text.IndexOf(StringDecoder.Lookup(-1691907944)) > -1)
            {
                // Passes the raw part-1 text. The method returns whether or not the extension
                // succeeds.
                if (AppHelpers.TryExtendTrial(keyPart1TextBox.Text))
                {
                    MessageBox.Show(StringDecoder.Lookup(-1691907867));
                    Close();
                }
                return;
            }
        }
        // Fewer than 31 remaining days appends the count to whichever message text is current.
        if (AppHelpers.GetDaysRemaining() < 31)
        {
            text = text + StringDecoder.Lookup(-1691908047) + AppHelpers.GetDaysRemaining() + StringDecoder.Lookup(-1691907950);
        }
        MessageBox.Show(text);
    }

    /// <summary>
    /// Checks the unlock code entered in the second row of boxes.
    /// </summary>
    /// <param name="code">The 16-character unlock code.</param>
    private bool IsValidUnlockCode(string code)
    {
        // Rejects a code whose first two groups of 4 are identical, before any decoding.
        if (code.Substring(0, 4) == code.Substring(4, 4))
        {
            return false;
        }
        // Rejects a code that equals the entered key, compared untrimmed.
        if (keyPart1TextBox.Text + keyPart2TextBox.Text + keyPart3TextBox.Text + keyPart4TextBox.Text == code)
        {
            return false;
        }
        // Only the first 8 characters are decoded. Letters Z to T map to the characters just after
        // '9' in ASCII (':' to '@'), and S and R map to 'O' and 'I'.
        string shifted = code.Substring(0, 8);
        shifted = shifted.Replace('Z', ':');
        shifted = shifted.Replace('Y', ';');
        shifted = shifted.Replace('X', '<');
        shifted = shifted.Replace('W', '=');
        shifted = shifted.Replace('V', '>');
        shifted = shifted.Replace('U', '?');
        shifted = shifted.Replace('T', '@');
        shifted = shifted.Replace('S', 'O');
        shifted = shifted.Replace('R', 'I');
        // Each position's character code is lowered by its offset. For example, 'Z' becomes ':'
        // (58), and 58 − 7 = 51, which is '3'.
        int[] offsets = new int[] { 7, 1, 2, 1, 4, 5, 3, 4 };
        string decoded = string.Empty;
        for (int i = 0; i < offsets.Length; i++)
        {
            decoded += (char)(shifted[i] - offsets[i]);
        }
        // Equal decoded halves are accepted. Because the raw halves were already required to
        // differ, this needs different raw characters that decode alike.
        if (decoded.Substring(0, 4) == decoded.Substring(4, 4))
        {
            return true;
        }
        // Otherwise the code passes if its last two characters match either check-code variant of
        // its first 14.
        return code.Substring(14) == AppHelpers.ComputeCheckCode(false, code.Substring(0, 14))
            || code.Substring(14) == AppHelpers.ComputeCheckCode(true, code.Substring(0, 14));
    }

    /// <summary>
    /// Removes the overlay and closes the form.
    /// </summary>
    public void DismissOverlay()
    {
        // Reached through closeTimer's tick after an accepted key, which is the path that creates
        // overlayPanel.
        this.closeTimer.Enabled = false;
        this.Controls.Remove(this.overlayPanel);
        this.overlayPanel.Dispose();
        Close();
    }

    /// <summary>
    /// Occurs on clicking on the close button.
    /// </summary>
    /// <param name="sender">The Button.</param>
    /// <param name="e">The data associated with the event.</param>
    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Occurs when loading the form.
    /// </summary>
    /// <param name="sender">The Form.</param>
    /// <param name="e">The data associated with the event.</param>
    private void ActivationForm_Load(object sender, EventArgs e)
    {
        // Runs once before the form is shown.
        this.BackColor = AppHelpers.FormBackColor;
        this.keyTextBox.BringToFront();
        // Collapses the panel to just below the key row, hiding the unlock row until
        // OkButton_Click expands it.
        this.keyPanel.Height = this.keyPart1TextBox.Bottom + 10;
        this.TopMost = true;
        this.homepageLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Underline);
        // Uses the same status-text length test as OkButton_Click's non-16-character branch.
        if (AppSettings.StatusText.Length > 10)
        {
            this.closeButton.Text = StringDecoder.Lookup(-1692031490);
        }
    }

    /// <summary>
    /// Occurs when the user clicks on it to go to the homepage.
    /// </summary>
    /// <param name="sender">The Label.</param>
    /// <param name="e">The data associated with the event.</param>
    private void HomepageLabel_Click(object sender, EventArgs e)
    {
        // The form closes right after opening the page.
        AppHelpers.OpenWebPage(StringDecoder.Lookup(-1691884724));
        Close();
    }

    /// <summary>
    /// Occurs when the timer ticks.
    /// </summary>
    /// <param name="sender">The Timer.</param>
    /// <param name="e">The data associated with the event.</param>
    private void CloseTimer_Tick(object sender, EventArgs e)
    {
        // Disabled first so the timer does not fire again while the form is closing.
        this.closeTimer.Enabled = false;
        this.DismissOverlay();
    }

    /// <summary>
    /// Clean up any resources used.
    /// </summary>
    /// <param name="disposing">
    /// True to release both managed and unmanaged resources; false to release only unmanaged resources.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        // The designer container holds closeTimer. Controls added to the form are released by
        // base.Dispose.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The InitializeComponent.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.keyTextBox = new System.Windows.Forms.TextBox();
        this.okButton = new System.Windows.Forms.Button();
        this.keyPart1TextBox = new System.Windows.Forms.TextBox();
        this.keyPart2TextBox = new System.Windows.Forms.TextBox();
        this.keyPart3TextBox = new System.Windows.Forms.TextBox();
        this.keyPart4TextBox = new System.Windows.Forms.TextBox();
        this.keyLabel = new System.Windows.Forms.Label();
        this.homepageLabel = new System.Windows.Forms.Label();
        this.keyPanel = new System.Windows.Forms.Panel();
        this.unlockLabel = new System.Windows.Forms.Label();
        this.unlockPart1TextBox = new System.Windows.Forms.TextBox();
        this.unlockPart4TextBox = new System.Windows.Forms.TextBox();
        this.unlockPart3TextBox = new System.Windows.Forms.TextBox();
        this.unlockPart2TextBox = new System.Windows.Forms.TextBox();
        this.closeTimer = new System.Windows.Forms.Timer(this.components);
        this.closeButton = new System.Windows.Forms.Button();
        this.keyPanel.SuspendLayout();
        this.SuspendLayout();
        this.keyTextBox.BackColor = System.Drawing.Color.White;
        this.keyTextBox.ForeColor = System.Drawing.Color.Black;
        this.keyTextBox.Location = new System.Drawing.Point(3, 2);
        this.keyTextBox.Multiline = true;
        this.keyTextBox.Name = StringDecoder.Lookup(-1692131916);
        this.keyTextBox.ReadOnly = true;
        this.keyTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.keyTextBox.Size = new System.Drawing.Size(317, 300);
        this.keyTextBox.TabIndex = 999;
        this.keyTextBox.TabStop = false;
        this.okButton.Location = new System.Drawing.Point(204, 267);
        this.okButton.Name = StringDecoder.Lookup(-1691907912);
        this.okButton.Size = new System.Drawing.Size(78, 26);
        this.okButton.TabIndex = 1;
        this.okButton.Text = StringDecoder.Lookup(-1692029806);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.OkButton_Click);
        this.keyPart1TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.keyPart1TextBox.Location = new System.Drawing.Point(12, 17);
        this.keyPart1TextBox.Name = StringDecoder.Lookup(-1691907768);
        this.keyPart1TextBox.Size = new System.Drawing.Size(60, 20);
        this.keyPart1TextBox.TabIndex = 39;
        this.keyPart2TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.keyPart2TextBox.Location = new System.Drawing.Point(78, 17);
        this.keyPart2TextBox.Name = StringDecoder.Lookup(-1691907773);
        this.keyPart2TextBox.Size = new System.Drawing.Size(60, 20);
        this.keyPart2TextBox.TabIndex = 40;
        this.keyPart3TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.keyPart3TextBox.Location = new System.Drawing.Point(144, 17);
        this.keyPart3TextBox.Name = StringDecoder.Lookup(-1691907750);
        this.keyPart3TextBox.Size = new System.Drawing.Size(60, 20);
        this.keyPart3TextBox.TabIndex = 41;
        this.keyPart4TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.keyPart4TextBox.Location = new System.Drawing.Point(210, 17);
        this.keyPart4TextBox.Name = StringDecoder.Lookup(-1691907731);
        this.keyPart4TextBox.Size = new System.Drawing.Size(60, 20);
        this.keyPart4TextBox.TabIndex = 42;
        this.keyLabel.AutoSize = true;
        this.keyLabel.Location = new System.Drawing.Point(9, 1);
        this.keyLabel.Name = StringDecoder.Lookup(-1692008847);
        this.keyLabel.Size = new System.Drawing.Size(134, 13);
        this.keyLabel.TabIndex = 43;
        this.keyLabel.Text = StringDecoder.Lookup(-1691907740);
        this.homepageLabel.AutoSize = true;
        this.homepageLabel.Cursor = System.Windows.Forms.Cursors.Hand;
        this.homepageLabel.ForeColor = System.Drawing.Color.Blue;
        this.homepageLabel.Location = new System.Drawing.Point(24, 280);
        this.homepageLabel.Name = StringDecoder.Lookup(-1692008896);
        this.homepageLabel.Size = new System.Drawing.Size(50, 13);
        this.homepageLabel.TabIndex = 44;
        this.homepageLabel.Text = StringDecoder.Lookup(-1691882030);
        this.homepageLabel.Click += new System.EventHandler(this.HomepageLabel_Click);
        this.keyPanel.Controls.Add(this.unlockLabel);
        this.keyPanel.Controls.Add(this.unlockPart1TextBox);
        this.keyPanel.Controls.Add(this.unlockPart4TextBox);
        this.keyPanel.Controls.Add(this.unlockPart3TextBox);
        this.keyPanel.Controls.Add(this.unlockPart2TextBox);
        this.keyPanel.Controls.Add(this.keyPart1TextBox);
        this.keyPanel.Controls.Add(this.keyPart4TextBox);
        this.keyPanel.Controls.Add(this.keyPart3TextBox);
        this.keyPanel.Controls.Add(this.keyLabel);
        this.keyPanel.Controls.Add(this.keyPart2TextBox);
        this.keyPanel.Location = new System.Drawing.Point(12, 173);
        this.keyPanel.Name = StringDecoder.Lookup(-1692022898);
        this.keyPanel.Size = new System.Drawing.Size(282, 92);
        this.keyPanel.TabIndex = 1001;
        this.unlockLabel.AutoSize = true;
        this.unlockLabel.Location = new System.Drawing.Point(12, 49);
        this.unlockLabel.Name = StringDecoder.Lookup(-1692023371);
        this.unlockLabel.Size = new System.Drawing.Size(260, 13);
        this.unlockLabel.TabIndex = 48;
        this.unlockLabel.Text = StringDecoder.Lookup(-1691907834);
        this.unlockPart1TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.unlockPart1TextBox.Location = new System.Drawing.Point(12, 63);
        this.unlockPart1TextBox.Name = StringDecoder.Lookup(-1691907643);
        this.unlockPart1TextBox.Size = new System.Drawing.Size(60, 20);
        this.unlockPart1TextBox.TabIndex = 44;
        this.unlockPart4TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.unlockPart4TextBox.Location = new System.Drawing.Point(210, 63);
        this.unlockPart4TextBox.Name = StringDecoder.Lookup(-1691907617);
        this.unlockPart4TextBox.Size = new System.Drawing.Size(60, 20);
        this.unlockPart4TextBox.TabIndex = 47;
        this.unlockPart3TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.unlockPart3TextBox.Location = new System.Drawing.Point(144, 63);
        this.unlockPart3TextBox.Name = StringDecoder.Lookup(-1691907631);
        this.unlockPart3TextBox.Size = new System.Drawing.Size(60, 20);
        this.unlockPart3TextBox.TabIndex = 46;
        this.unlockPart2TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.unlockPart2TextBox.Location = new System.Drawing.Point(78, 63);
        this.unlockPart2TextBox.Name = StringDecoder.Lookup(-1691907605);
        this.unlockPart2TextBox.Size = new System.Drawing.Size(60, 20);
        this.unlockPart2TextBox.TabIndex = 45;
        this.closeTimer.Interval = 5000;
        this.closeTimer.Tick += new System.EventHandler(this.CloseTimer_Tick);
        this.closeButton.Location = new System.Drawing.Point(102, 267);
        this.closeButton.Name = StringDecoder.Lookup(-1692023385);
        this.closeButton.Size = new System.Drawing.Size(96, 26);
        this.closeButton.TabIndex = 1000;
        this.closeButton.Text = StringDecoder.Lookup(-1691907587);
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(324, 306);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.keyPanel);
        this.Controls.Add(this.homepageLabel);
        this.Controls.Add(this.keyTextBox);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringDecoder.Lookup(-1692104470);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringDecoder.Lookup(-1691907697);
        this.Load += new System.EventHandler(this.ActivationForm_Load);
        this.keyPanel.ResumeLayout(false);
        this.keyPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
