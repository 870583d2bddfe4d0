/*
 * Checks the main window's caption bars: each module id in MainForm's private static ModuleTable
 * must open a page under an active bar, and bars must activate, close, reorder by drag and fit
 * inside the strip. Sidebar buttons must open their own module and refuse users below the required
 * level. Each test starts from NewMainWindow, which points the database at the test server, joins
 * the error handler and clicks the first sidebar category. Dialogs, including the one the window
 * shows when it first appears, are answered through Ui.AnsweringDialogs, and changed permission
 * levels are restored in finally blocks.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class MainWindowTests
{
    private static List<int> Modules()
    {
        // ModuleTable is read by reflection and its keys are taken as int module ids.
        var table = (IDictionary)typeof(MainForm).GetField("ModuleTable", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        var modules = new List<int>();
        foreach (int module in table.Keys)
        {
            modules.Add(module);
        }
        return modules;
    }

    /// <summary>A new main window whose first category button has been clicked, as a user starts.</summary>
    private static MainForm NewMainWindow()
    {
        Db.Use();
        Ui.JoinErrorHandler();
        var form = new MainForm();
        var sidebar = Ui.Field<SidebarControl>(form, "sidebar");
        Ui.Call(sidebar, "MenuButton_Click", Ui.Field<Button>(sidebar, "menuButton1"), System.EventArgs.Empty);
        return form;
    }

    [Fact]
    public void EveryModuleOpensItsScreenUnderACaptionBar()
    {
        using (var form = NewMainWindow())
        {
            foreach (int module in Modules())
            {
                // The count may stay the same when a module's page is already open, but it must
                // never drop.
                int before = form.CaptionBars.Count;
                Ui.AnsweringDialogs(() => form.ShowPage(module));
                Assert.True(form.CaptionBars.Count >= before, "module " + module);
                // The last bar, new or reused, must be the active one and its control still alive.
                CaptionBar bar = form.CaptionBars[form.CaptionBars.Count - 1];
                Assert.True(bar.GetActive(), "module " + module);
                Assert.False(bar.TargetControl.IsDisposed, "module " + module);
            }
        }
    }

    [Fact]
    public void BarsActivateCloseAndReorder()
    {
        using (var form = NewMainWindow())
        {
            // The licence dialog that the shown window opens is answered too.
            Ui.AnsweringDialogs(() => { form.Show(); form.ShowPage(40); form.ShowPage(41); form.ShowPage(44); });
            var first = form.CaptionBars[0];
            var second = form.CaptionBars[1];
            var third = form.CaptionBars[2];

            // Activating the first bar deactivates the others and hides their controls.
            form.ActivateCaption(first);
            Assert.True(first.GetActive());
            Assert.False(second.GetActive() || third.GetActive());
            Assert.True(first.TargetControl.Visible);
            Assert.False(second.TargetControl.Visible);

            // A module already open is activated, not opened twice.
            form.ShowPage(41);
            Assert.Equal(3, form.CaptionBars.Count);
            Assert.True(second.GetActive());

            Control closed = second.TargetControl;
            // Closing removes the bar from the list and detaches its control from its parent.
            form.CloseCaption(second);
            Assert.Equal(new[] { first, third }, form.CaptionBars);
            Assert.Null(closed.Parent);

            // The cursor is put 2 pixels inside the strip's top-left corner, so the drop moves the
            // third bar to the front.
            Cursor.Position = third.Parent.PointToScreen(new Point(2, 2));
            form.HandleCaptionDrag(third, DragPhase.Dropped);
            Assert.Equal(new[] { third, first }, form.CaptionBars);
        }
    }

    [Fact]
    public void TheSettingsCategoryShowsItsPanelAfterAnotherOne()
    {
        using (var form = NewMainWindow())
        {
            var sidebar = Ui.Field<SidebarControl>(form, "sidebar");
            Ui.AnsweringDialogs(() => form.Show());
            // menuButton8 opens the settings category's panel.
            Ui.Call(sidebar, "MenuButton_Click", Ui.Field<Button>(sidebar, "menuButton8"), System.EventArgs.Empty);
            Assert.True(Ui.Field<Panel>(sidebar, "menuPanel8").Visible);

            Ui.AnsweringDialogs(() => Ui.Call(sidebar, "panel8Button1_Click", null, System.EventArgs.Empty));
            // panel8Button1 opens a CacheSettingsPanel as the only bar.
            Assert.IsType<CacheSettingsPanel>(Assert.Single(form.CaptionBars).TargetControl);
        }
    }

    [Fact]
    public void SidebarButtonsOpenTheirOwnModuleAndRefuseBelowTheirLevel()
    {
        int level = AppHelpers.UserPermissions.SettingsLevel;
        try
        {
            using (var form = NewMainWindow())
            {
                var sidebar = Ui.Field<SidebarControl>(form, "sidebar");
                // The quick button with the first panel's fourth icon opens that button's item list.
                Ui.AnsweringDialogs(() => Ui.Call(Ui.Field<Button>(sidebar, "quickButton4"), "OnClick", System.EventArgs.Empty));
                Assert.Equal(2, Assert.IsType<newMRP.Items>(Assert.Single(form.CaptionBars).TargetControl).GridMode);

                // With SettingsLevel 0, panel8Button4 is refused and no second bar opens.
                AppHelpers.UserPermissions.SettingsLevel = 0;
                Ui.AnsweringDialogs(() => Ui.Call(sidebar, "panel8Button4_Click", null, System.EventArgs.Empty));
                Assert.Single(form.CaptionBars);
            }
        }
        finally
        {
            AppHelpers.UserPermissions.SettingsLevel = level;
        }
    }

    [Fact]
    public void ASettingsScreenWithAChangeIsClosedOnlyOnYes()
    {
        using (var form = NewMainWindow())
        {
            Ui.AnsweringDialogs(() => { form.Show(); form.ShowPage(62); });
            CaptionBar bar = form.CaptionBars[0];
            // Its load (hidden SQL) fails here; the timer is stopped before it runs into the questions.
            Record.Exception(() => Ui.Call(bar.TargetControl, "LoadTimer_Tick", null, System.EventArgs.Empty));
            Ui.Field<TextBox>(bar.TargetControl, "companyNameTextBox").Text = "changed";

            // Answering No to the unsaved-change question shows exactly one dialog and keeps the
            // bar open; closing the window with No keeps it visible too.
            Assert.Single(Ui.AnsweringDialogs(DialogResult.No, () => Ui.Call(bar, "CloseButton_Click", null, System.EventArgs.Empty)));
            Assert.Equal(new[] { bar }, form.CaptionBars);
            Ui.AnsweringDialogs(DialogResult.No, () => form.Close());
            Assert.True(form.Visible);

            Ui.AnsweringDialogs(DialogResult.Yes, () => Ui.Call(bar, "CloseButton_Click", null, System.EventArgs.Empty));
            Assert.Empty(form.CaptionBars);
        }
    }

    [Fact]
    public void BarsShareTheStripWhenTheyDontFit()
    {
        using (var form = NewMainWindow())
        {
            Ui.AnsweringDialogs(() => { form.Show(); for (int i = 0; i < 10; i++) form.ShowItem(0, i, i.ToString(), string.Empty, false); });
            Panel strip = Ui.Field<Panel>(form, "captionStrip");
            // Ten bars at 152 pixels each would overflow the strip, yet each bar must lie within
            // the strip's client width.
            Assert.True(form.CaptionBars.Count * 152 > strip.ClientSize.Width);
            foreach (CaptionBar bar in form.CaptionBars)
            {
                Assert.True(bar.Left >= 0 && bar.Right <= strip.ClientSize.Width, bar.Bounds + " in " + strip.ClientSize.Width);
            }
        }
    }

    [Fact]
    public void AClosedSlipDocumentGivesTheListItsCaptionBack()
    {
        using (var form = NewMainWindow())
        {
            Ui.AnsweringDialogs(() => { form.Show(); form.ShowPage(31); });
            CaptionBar bar = form.CaptionBars[0];
            string caption = bar.Text;
            var panel = new EditPanel(7, 0, false);
            bar.TargetControl.Controls.Add(panel);
            // The list takes the slip's caption, and FindOpenItem finds it at index 0.
            AppHelpers.SetCaption(bar.TargetControl, "伝票No：7");
            Assert.Equal(0, form.FindOpenItem("伝票No：7"));

            Ui.AnsweringDialogs(() => Ui.Call(panel, "CloseButton_Click", null, System.EventArgs.Empty));
            // Closing the slip's panel gives the bar back the list's own caption.
            Assert.Equal(caption, bar.Text);
        }
    }

    [Fact]
    public void ClosingTheMainWindowWritesTheSettings()
    {
        // The config file is deleted first, so the text found afterwards can only have been
        // written when the window closed.
        System.IO.File.Delete(AppHelpers.UserConfigPath);
        var form = NewMainWindow();
        SettingsStore.SetValue("closing", "kept");
        Ui.AnsweringDialogs(() => { form.Show(); form.Close(); });
        Assert.Contains("closing = kept", System.IO.File.ReadAllText(AppHelpers.UserConfigPath));
    }
}
