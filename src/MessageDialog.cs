/*
 * Builds a modal message box whose size fits its text, with one or two buttons and an optional
 * system icon. A constructor calls ShowMessage, which creates the controls, grows the form around
 * the message label, and picks button captions and the DialogResult each button returns. The click
 * handlers close the form with the stored result. The paint handler draws the icon chosen in
 * ShowMessage, and the Load handler keeps the form within the screen width and on top.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class MessageDialog : System.Windows.Forms.Form
{
    // Methods
    public MessageDialog(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
    {
        // Passing empty custom captions makes a YesNo request fall back to the looked-up default
        // captions.
        this.ShowMessage(text, caption, "", "", buttons, icon);
    }

    public MessageDialog(string text, string caption, string sEvetTxt, string sHayirTxt, System.Windows.Forms.MessageBoxIcon icon)
    {
        // This overload always uses YesNo, so the two caption strings replace the default Yes and
        // No texts unless they are empty.
        this.ShowMessage(text, caption, sEvetTxt, sHayirTxt, System.Windows.Forms.MessageBoxButtons.YesNo, icon);
    }

    /// <summary>
    /// ShowMessage runs InitializeComponent itself, so the controls exist only after this call, and
    /// calling it again on the same form would add a second set of controls.
    /// </summary>
    public void ShowMessage(string text, string caption, string sEvetTxt, string sHayirTxt, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
    {
        this.InitializeComponent();
        this.Font = AppHelpers.AppFont;
        this.dialogIcon = icon;
        // The button's starting top is kept so the form's height can change by exactly as much as
        // the buttons move.
        int top = this.firstButton.Top;
        this.Text = caption;
        this.messageLabel.Text = text;
        // Width follows the auto-sized label plus a 20-pixel margin, with the first button's right
        // edge as the minimum. A label ending at 400 gives a width of 420.
        this.Width = this.messageLabel.Right + 20;
        if (this.Width < (this.firstButton.Right + 20))
        {
            this.Width = this.firstButton.Right + 20;
        }
        this.firstButton.Top = this.messageLabel.Bottom + 20;
        this.secondButton.Top = this.firstButton.Top;
        // If the label ends at 100, the buttons move to 120 and the form grows by the difference
        // from the saved top. A short label can make it shrink instead.
        this.Height += this.firstButton.Top - top;
        if (buttons == ((System.Windows.Forms.MessageBoxButtons)(-1)))
        {
            this.firstButton.Text = sEvetTxt;
            this.firstResult = System.Windows.Forms.DialogResult.Yes;
            this.secondButton.Text = sHayirTxt;
            this.secondResult = System.Windows.Forms.DialogResult.No;
        }
        if (buttons == System.Windows.Forms.MessageBoxButtons.OKCancel)
        {
            this.firstButton.Text = StringDecoder.LookupString(-1692029806);
            this.firstResult = System.Windows.Forms.DialogResult.OK;
            this.secondButton.Text = StringDecoder.LookupString(-1692031490);
            this.secondResult = System.Windows.Forms.DialogResult.Cancel;
        }
        else if (buttons == System.Windows.Forms.MessageBoxButtons.YesNo)
        {
            if (sEvetTxt != "")
            {
                this.firstButton.Text = sEvetTxt;
            }
            else
            {
                this.firstButton.Text = StringDecoder.LookupString(-1692058237);
            }
            this.firstResult = System.Windows.Forms.DialogResult.Yes;
            if (sHayirTxt != "")
            {
                this.secondButton.Text = sHayirTxt;
            }
            else
            {
                this.secondButton.Text = StringDecoder.LookupString(-1692058202);
            }
            this.secondResult = System.Windows.Forms.DialogResult.No;
        }
        else
        {
            this.firstButton.Text = StringDecoder.LookupString(-1692029806);
            this.firstResult = System.Windows.Forms.DialogResult.OK;
            // The hidden second button returns None.
            this.secondResult = System.Windows.Forms.DialogResult.None;
            this.secondButton.Visible = false;
        }
    }

    private void FirstButton_Click(object sender, System.EventArgs e)
    {
        base.DialogResult = this.firstResult;
        base.Close();
    }

    private void SecondButton_Click(object sender, System.EventArgs e)
    {
        base.DialogResult = this.secondResult;
        base.Close();
    }

    private void IconPictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        if (this.dialogIcon == System.Windows.Forms.MessageBoxIcon.Exclamation)
        {
            e.Graphics.DrawIcon(SystemIcons.Exclamation, 0, 0);
        }
        else if (this.dialogIcon == System.Windows.Forms.MessageBoxIcon.Question)
        {
            e.Graphics.DrawIcon(SystemIcons.Question, 0, 0);
        }
        else if (this.dialogIcon == System.Windows.Forms.MessageBoxIcon.Asterisk)
        {
            e.Graphics.DrawIcon(SystemIcons.Information, 0, 0);
        }
        else
        {
            // The Error (Hand/Stop) value matches none of these branches, so it hides the icon
            // just as None does. Warning and Information share values with Exclamation and
            // Asterisk and are drawn.
            this.iconPictureBox.Visible = false;
        }
    }

    private void MessageDialog_Load(object sender, System.EventArgs e)
    {
        // Only the right edge is checked. The form moves left so that it ends at the screen width.
        if (this.Right > Screen.GetBounds(this).Width)
        {
            this.Left = System.Windows.Forms.Screen.GetBounds(this).Width - this.Width;
        }
        this.BringToFront();
        this.TopMost = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.firstButton = new System.Windows.Forms.Button();
        this.secondButton = new System.Windows.Forms.Button();
        this.messageLabel = new System.Windows.Forms.Label();
        this.iconPictureBox = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
        this.SuspendLayout();
        this.firstButton.Location = new System.Drawing.Point(206, 88);
        this.firstButton.Name = StringDecoder.LookupString(-1692023385);
        this.firstButton.Size = new System.Drawing.Size(124, 30);
        this.firstButton.TabIndex = 0;
        this.firstButton.Text = StringDecoder.LookupString(-1692023385);
        this.firstButton.UseVisualStyleBackColor = true;
        this.firstButton.Click += new System.EventHandler(this.FirstButton_Click);
        this.secondButton.Location = new System.Drawing.Point(75, 88);
        this.secondButton.Name = StringDecoder.LookupString(-1692010137);
        this.secondButton.Size = new System.Drawing.Size(124, 30);
        this.secondButton.TabIndex = 1;
        this.secondButton.Text = StringDecoder.LookupString(-1692010137);
        this.secondButton.UseVisualStyleBackColor = true;
        this.secondButton.Click += new System.EventHandler(this.SecondButton_Click);
        this.messageLabel.AutoSize = true;
        this.messageLabel.Location = new System.Drawing.Point(72, 23);
        this.messageLabel.Name = StringDecoder.LookupString(-1691908138);
        this.messageLabel.Size = new System.Drawing.Size(35, 13);
        this.messageLabel.TabIndex = 2;
        this.messageLabel.Text = StringDecoder.LookupString(-1692023371);
        this.iconPictureBox.Location = new System.Drawing.Point(12, 23);
        this.iconPictureBox.Name = StringDecoder.LookupString(-1691881812);
        this.iconPictureBox.Size = new System.Drawing.Size(49, 48);
        this.iconPictureBox.TabIndex = 3;
        this.iconPictureBox.TabStop = false;
        this.iconPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.IconPictureBox_Paint);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(342, 130);
        base.Controls.Add(this.iconPictureBox);
        base.Controls.Add(this.messageLabel);
        base.Controls.Add(this.secondButton);
        base.Controls.Add(this.firstButton);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringDecoder.LookupString(-1691908127);
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringDecoder.LookupString(-1691908111);
        this.TopMost = true;
        base.Load += new System.EventHandler(this.MessageDialog_Load);
        ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    // Fields
    private System.Windows.Forms.DialogResult firstResult;
    /// <summary>
    /// Set by ShowMessage and read by the click handler of the matching button.
    /// </summary>
    private System.Windows.Forms.DialogResult secondResult;
    /// <summary>
    /// Read at paint time, not when the dialog is built.
    /// </summary>
    private System.Windows.Forms.MessageBoxIcon dialogIcon;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button firstButton;
    private System.Windows.Forms.Button secondButton;
    private System.Windows.Forms.Label messageLabel;
    private System.Windows.Forms.PictureBox iconPictureBox;
}
