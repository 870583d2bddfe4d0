public sealed partial class CaptionBar : System.Windows.Forms.UserControl {
    /// <summary>
    /// closeHover and labelHover record whether the pointer is over the close button or the label.
    /// HideTimer_Tick reads both and keeps the close button shown while either one is true.
    /// </summary>
    private bool closeHover;
    private bool labelHover;
    public int SlotIndex;
    public System.Windows.Forms.Control TargetControl;
    public System.Windows.Forms.Form HostForm;
    /// <summary>
    /// Read only when the bar is deactivated in SetActive: HideWhenInactive hides TargetControl,
    /// and any other mode leaves it visible behind the grey bar.
    /// </summary>
    public CaptionBar.VisibilityMode TargetVisibility;
    /// <summary>
    /// mouseIsDown, dragStart and dragging hold the drag state. MouseDown records the start point,
    /// MouseMove turns the press into a drag once the pointer strays far enough, and MouseUp ends
    /// it.
    /// </summary>
    private bool mouseIsDown;
    private System.Drawing.Point dragStart;
    private bool active;
    private bool dragging;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label captionLabel;
    private System.Windows.Forms.Timer hideTimer;
    private System.Windows.Forms.Button closeButton;
    // Variables
    private string caption = string.Empty;
    public CaptionBar()
    {
        InitializeComponent();
    }
    // Methods
    public string GetCaption()
    {
        return caption;
    }
    /// <summary>
    /// The full text goes into caption, so Text and GetCaption return it untruncated while the
    /// label may show a shortened copy. AutoSize is switched on first so that Width measures the
    /// whole text before any trimming.
    /// </summary>
    public void SetCaption(string a)
    {
        captionLabel.AutoSize = true;
        caption = a;
        captionLabel.Text = a;
        if (captionLabel.Width > closeButton.Left) {
            // Characters are removed one at a time until the label fits between its own Left and
            // the close button's Left, or the text is empty. For example, with Left 3 and the
            // button at 113, the text shrinks until it is at most 110 pixels wide.
            while (captionLabel.Width > closeButton.Left - captionLabel.Left & captionLabel.Text.Length > 0) {
                captionLabel.Text = captionLabel.Text.Substring(0, captionLabel.Text.Length - 1);
            }
            // A looked-up suffix is added to the shortened text to mark that it was cut.
            captionLabel.Text += StringDecoder.LookupString(-1691886418);
        }
        captionLabel.AutoSize = false;
        // The label is stretched to the bar's right edge. The close button was added to Controls
        // first, so it stays in front of the label where the two overlap.
        captionLabel.Width = Width - captionLabel.Left;
    }
    // Properties
    public override string Text {
        get {
            return GetCaption();
        }
        // Besides the bar's own caption, the full value is copied to HostForm's title when a host
        // form is set.
        set {
            SetCaption(value);
            if (HostForm != null) {
                HostForm.Text = value;
            }
        }
    }
    // Methods
    public bool GetActive()
    {
        return active;
    }
    /// <summary>
    /// Activating recolours the bar, shows the target and calls the activation method picked by the
    /// target's name. Every case returns, so the BringToFront fallback runs only for a null name or
    /// a name missing from the table. TargetControl must be non-null here.
    /// </summary>
    public void SetActive(bool a)
    {
        active = a;
        if (active) {
            this.BackColor = AppHelpers.ActiveCaptionColor;
            this.ForeColor = System.Drawing.Color.Black;
            TargetControl.Visible = true;
            string targetName;
            if ((targetName = TargetControl.Name) != null) {
                // The name-to-index table is built once, on the first activation, and shared
                // through LookupTables.CaptionTargetIndexes by every caption bar. Each target name must be a
                // distinct key, because Add throws on a duplicate.
                if (LookupTables.CaptionTargetIndexes == null) {
                    System.Collections.Generic.Dictionary<string, int> ids = new System.Collections.Generic.Dictionary<string, int>(15);
                    ids.Add(StringDecoder.LookupString(-1692022883), 0);
                    ids.Add(StringDecoder.LookupString(-1692068857), 1);
                    ids.Add(StringDecoder.LookupString(-1691886432), 2);
                    ids.Add(StringDecoder.LookupString(-1692068828), 3);
                    ids.Add(StringDecoder.LookupString(-1692120436), 4);
                    ids.Add(StringDecoder.LookupString(-1692068841), 5);
                    ids.Add(StringDecoder.LookupString(-1692074644), 6);
                    ids.Add(StringDecoder.LookupString(-1692015935), 7);
                    ids.Add(StringDecoder.LookupString(-1692024643), 8);
                    ids.Add(StringDecoder.LookupString(-1692067070), 9);
                    ids.Add(StringDecoder.LookupString(-1692055224), 10);
                    ids.Add(StringDecoder.LookupString(-1692032819), 11);
                    ids.Add(StringDecoder.LookupString(-1692012606), 12);
                    ids.Add(StringDecoder.LookupString(-1692008516), 13);
                    ids.Add(StringDecoder.LookupString(-1692010374), 14);
                    LookupTables.CaptionTargetIndexes = ids;
                }
                int targetIndex;
                // Each case casts TargetControl to the type that goes with its name. A control
                // whose name matches but whose type differs throws InvalidCastException.
                if (LookupTables.CaptionTargetIndexes.TryGetValue(targetName, out targetIndex)) {
                    switch (targetIndex) {
                        case 0:
                            ((newMRP.Items)TargetControl).ComeTofront();
                            return;
                        case 1:
                            ((RecordGridPanel3)TargetControl).CommitAndRefresh();
                            return;
                        case 2:
                            ((CsvImportView)TargetControl).ShowInParent();
                            return;
                        case 3:
                            ((CustomerHost)TargetControl).BringHostToFront();
                            return;
                        case 4:
                            ((RecordEditor)TargetControl).ActivateTab();
                            return;
                        case 5:
                            ((RecordGridPanel2)TargetControl).ActivateAndPressDefault();
                            return;
                        case 6:
                            ((RecordGridView)TargetControl).FinishHost();
                            return;
                        case 7:
                            ((ContainerView)TargetControl).ActivateView();
                            return;
                        case 8:
                            ((ItemEditor)TargetControl).ActivateAndOpen();
                            return;
                        case 9:
                            ((OrderEntryPanel)TargetControl).ActivateAndClickDefault();
                            return;
                        case 10:
                            ((EditPanel)TargetControl).ActivatePanel();
                            return;
                        case 11:
                            ((DisplayPanel)TargetControl).BringToFrontAndClick();
                            return;
                        case 12:
                            ((RecordGridPanel)TargetControl).ActivateDefault();
                            return;
                        case 13:
                            ((RecordEditor2)TargetControl).FocusAndClickDefault();
                            return;
                        case 14:
                            ((CsvImportPanel)TargetControl).BringToFrontAndRun();
                            return;
                    }
                }
            }
            TargetControl.BringToFront();
            return;
        }
        // Deactivation always greys the bar, whatever TargetVisibility is.
        this.BackColor = System.Drawing.Color.SlateGray;
        this.ForeColor = System.Drawing.Color.White;
        if (TargetVisibility == VisibilityMode.HideWhenInactive) {
            TargetControl.Visible = false;
        }
    }
    // Event Handling
    private void CaptionLabel_Click(object a, System.EventArgs e)
    {
        AppHelpers.MainForm.ActivateCaption(this);
    }
    private void CaptionLabel_MouseEnter(object a, System.EventArgs e)
    {
        labelHover = true;
        closeButton.BackColor = System.Drawing.Color.Transparent;
        closeButton.ForeColor = System.Drawing.Color.Black;
        closeButton.Visible = true;
    }
    /// <summary>
    /// The button is not hidden at once. The 200 ms timer lets the pointer move from the label onto
    /// the close button, setting closeHover before the tick decides.
    /// </summary>
    private void CaptionLabel_MouseLeave(object a, System.EventArgs e)
    {
        labelHover = false;
        hideTimer.Enabled = true;
    }
    private void CloseButton_MouseEnter(object a, System.EventArgs e)
    {
        closeHover = true;
        closeButton.BackColor = System.Drawing.Color.Red;
        closeButton.ForeColor = System.Drawing.Color.White;
        closeButton.Visible = true;
    }
    private void CloseButton_MouseLeave(object a, System.EventArgs e)
    {
        hideTimer.Enabled = true;
        closeHover = false;
    }
    /// <summary>
    /// The timer works as a one-shot and switches itself off on its first tick. If the pointer
    /// reached the label or the button in the meantime, the button stays shown.
    /// </summary>
    private void HideTimer_Tick(object a, System.EventArgs e)
    {
        hideTimer.Enabled = false;
        if (closeHover | labelHover) {
            return;
        }
        closeButton.BackColor = System.Drawing.Color.Transparent;
        closeButton.ForeColor = System.Drawing.Color.Black;
        closeButton.Visible = false;
    }
    /// <summary>
    /// The bar is closed only when MayClose agrees. Otherwise the click does nothing.
    /// </summary>
    private void CloseButton_Click(object a, System.EventArgs e)
    {
        if (AppHelpers.MainForm.MayClose(this)) {
            AppHelpers.MainForm.CloseCaption(this);
        }
    }
    private void CaptionLabel_MouseDown(object a, System.Windows.Forms.MouseEventArgs e)
    {
        mouseIsDown = true;
        // MousePosition is in screen coordinates, so the distance measured later does not depend
        // on where the label sits.
        dragStart = System.Windows.Forms.Control.MousePosition;
        dragging = false;
    }
    private void CaptionLabel_MouseMove(object a, System.Windows.Forms.MouseEventArgs e)
    {
        if (mouseIsDown) {
            int deltaX;
            int deltaY;
            System.Drawing.Point point = System.Windows.Forms.Control.MousePosition;
            deltaX = System.Math.Abs(point.X - dragStart.X);
            deltaY = System.Math.Abs(System.Windows.Forms.Control.MousePosition.Y - dragStart.Y);
            // A drag starts once the pointer moves more than 25 pixels on either axis. For
            // example, going from (100,100) to (120,126) gives deltaY 26, which starts it. After
            // that, every move reports Moving, even if the pointer comes back near the start.
            if (dragging | deltaX > 25 | deltaY > 25) {
                dragging = true;
                AppHelpers.MainForm.HandleCaptionDrag(this, DragPhase.Moving);
            }
        }
    }
    private void CaptionLabel_MouseUp(object a, System.Windows.Forms.MouseEventArgs e)
    {
        mouseIsDown = false;
        // A press that never passed the threshold sends no drag callbacks, so a plain click
        // reaches only CaptionLabel_Click.
        if (dragging) {
            dragging = false;
            AppHelpers.MainForm.HandleCaptionDrag(this, DragPhase.Dropped);
        }
    }
    /// <summary>
    /// TargetControl must be assigned before the control loads, because the font is applied to it
    /// here.
    /// </summary>
    private void CaptionBar_Load(object a, System.EventArgs e)
    {
        closeButton.BackColor = System.Drawing.Color.Transparent;
        closeButton.Visible = false;
        TargetControl.Font = AppHelpers.AppFont;
    }
    protected override void Dispose(bool a)
    {
        // hideTimer was created with components as its container, so disposing components also
        // stops and frees the timer.
        if (a & components != null) {
            components.Dispose();
        }
        base.Dispose(a);
    }
    /// <summary>
    /// The close button is anchored top and right, so it follows the bar's right edge when the bar
    /// is resized. The label is then stretched up to that edge by SetCaption.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        captionLabel = new System.Windows.Forms.Label();
        hideTimer = new System.Windows.Forms.Timer(components);
        closeButton = new System.Windows.Forms.Button();
        SuspendLayout();
        captionLabel.Location = new System.Drawing.Point(3, 3);
        captionLabel.Name = StringDecoder.LookupString(-1692018760);
        captionLabel.Size = new System.Drawing.Size(127, 22);
        captionLabel.TabIndex = 1;
        captionLabel.Text = StringDecoder.LookupString(-1691886415);
        captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        captionLabel.Click += new System.EventHandler(CaptionLabel_Click);
        captionLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(CaptionLabel_MouseDown);
        captionLabel.MouseEnter += new System.EventHandler(CaptionLabel_MouseEnter);
        captionLabel.MouseLeave += new System.EventHandler(CaptionLabel_MouseLeave);
        captionLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(CaptionLabel_MouseMove);
        captionLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(CaptionLabel_MouseUp);
        hideTimer.Interval = 200;
        hideTimer.Tick += new System.EventHandler(HideTimer_Tick);
        closeButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        closeButton.BackColor = System.Drawing.Color.FromArgb(224, 224, 225);
        closeButton.FlatAppearance.BorderSize = 0;
        closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        closeButton.Location = new System.Drawing.Point(113, -1);
        closeButton.Name = StringDecoder.LookupString(-1691887146);
        closeButton.Size = new System.Drawing.Size(21, 20);
        closeButton.TabIndex = 3;
        closeButton.Text = StringDecoder.LookupString(-1692020319);
        closeButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        closeButton.UseVisualStyleBackColor = false;
        closeButton.Click += new System.EventHandler(CloseButton_Click);
        closeButton.MouseEnter += new System.EventHandler(CloseButton_MouseEnter);
        closeButton.MouseLeave += new System.EventHandler(CloseButton_MouseLeave);
        AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
        BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        Controls.Add(closeButton);
        Controls.Add(captionLabel);
        Name = StringDecoder.LookupString(-1691886268);
        Size = new System.Drawing.Size(133, 42);
        Load += new System.EventHandler(CaptionBar_Load);
        ResumeLayout(false);
    }
}
