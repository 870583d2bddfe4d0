/*
 * A sidebar user control that stacks eight category buttons and opens a column of module buttons
 * under the chosen one. A category click records that button's Name, hides every panel, then lays
 * the buttons out again. LayoutButtons stacks the chosen button and those above it from the top
 * and packs the rest against the bottom edge, then places the matching panel in the gap between.
 * Module buttons compare a level in AppHelpers.UserPermissions before calling OpenModule, which
 * forwards a page number to AppHelpers.MainForm.ShowPage. Load has to run before layout gives
 * useful positions, because it sets buttonStep and the panel widths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public sealed class SidebarControl : UserControl
{
	/// <summary>
	/// Vertical distance between stacked category buttons, set in Load to menuButton1.Height - 1.
	/// With 23-pixel buttons that is 22, so neighbouring buttons overlap by one pixel. It stays 0
	/// until Load runs, so a layout before then puts every button at Top 0.
	/// </summary>
	private int buttonStep;

	/// <summary>
	/// Number of down-scroll steps applied to the open panel. LayoutButtons resets it to 0, and
	/// ScrollButton_Click moves it between 0 and maxScroll.
	/// </summary>
	private int scrollOffset;

	/// <summary>
	/// The Name of the last category button clicked. LayoutButtons and ScrollButton_Click map it
	/// through their lookup tables to choose the panel to show or move.
	/// </summary>
	private string selectedButtonName = string.Empty;

	/// <summary>
	/// True while the control is shifted left by SetSlidOut.
	/// </summary>
	private bool slidOut;

	/// <summary>
	/// Highest scrollOffset allowed for the open panel. LayoutButtons sets it to 1 or 2 per panel,
	/// and ScrollButton_Click hides scrollDownButton once scrollOffset reaches it.
	/// </summary>
	private int maxScroll = 3;

	/// <summary>
	/// Owns enableTimer and the three ContextMenuStrips, because InitializeComponent creates them
	/// with this container. Dispose releases them through it.
	/// </summary>
	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.Button menuButton1;

	private System.Windows.Forms.Button menuButton2;

	private System.Windows.Forms.Button menuButton4;

	private System.Windows.Forms.Button menuButton5;

	private System.Windows.Forms.Button menuButton6;

	private System.Windows.Forms.Panel menuPanel4;

	private System.Windows.Forms.Button panel4Button2;

	private System.Windows.Forms.Button panel4Button1;

	private System.Windows.Forms.Panel menuPanel1;

	private System.Windows.Forms.Button panel1Button4;

	private System.Windows.Forms.Button panel1Button3;

	private System.Windows.Forms.Button panel1Button2;

	private System.Windows.Forms.Button panel1Button1;

	private System.Windows.Forms.Panel menuPanel2;

	private System.Windows.Forms.Button panel3Button2;

	private System.Windows.Forms.Button panel8Button2;

	private System.Windows.Forms.Button panel2Button2;

	private System.Windows.Forms.Panel menuPanel5;

	private System.Windows.Forms.Button panel5Button3;

	private System.Windows.Forms.Button panel5Button2;

	private System.Windows.Forms.Button panel5Button1;

	private System.Windows.Forms.Panel menuPanel6;

	private System.Windows.Forms.Button panel6Button4;

	private System.Windows.Forms.Button panel6Button2;

	private System.Windows.Forms.Button panel6Button3;

	private System.Windows.Forms.Button panel8Button3;

	private System.Windows.Forms.Button panel4Button4;

	private System.Windows.Forms.Panel menuPanel8;

	private System.Windows.Forms.Button panel8Button1;

	private System.Windows.Forms.TextBox extraTextBox1;

	private System.Windows.Forms.TextBox extraTextBox2;

	private System.Windows.Forms.Button extraButton5;

	private System.Windows.Forms.Button panel5Button5;

	private System.Windows.Forms.Button menuButton8;

	private System.Windows.Forms.Button panel6Button1;

	/// <summary>
	/// Shown at Left 0 by LayoutButtons only when AppHelpers.GetInterfaceLevel() returns 1. Its
	/// buttons reuse the panel1 and quickButton5 handlers.
	/// </summary>
	private System.Windows.Forms.Panel quickPanel;

	private System.Windows.Forms.TextBox quickTextBox4;

	private System.Windows.Forms.TextBox quickTextBox3;

	private System.Windows.Forms.TextBox quickTextBox2;

	private System.Windows.Forms.TextBox quickTextBox1;

	private System.Windows.Forms.Button quickButton4;

	private System.Windows.Forms.Button quickButton3;

	private System.Windows.Forms.Button quickButton2;

	private System.Windows.Forms.Button quickButton1;

	private System.Windows.Forms.TextBox quickTextBox5;

	private System.Windows.Forms.Button quickButton5;

	private System.Windows.Forms.Button extraButton4;

	private System.Windows.Forms.Button menuButton7;

	private System.Windows.Forms.Panel menuPanel7;

	private System.Windows.Forms.Button panel7Button5;

	private System.Windows.Forms.Button panel7Button3;

	private System.Windows.Forms.Button panel7Button2;

	private System.Windows.Forms.Button panel7Button1;

	/// <summary>
	/// Its Name is what ScrollButton_Click compares the sender against to tell a down step from an
	/// up step.
	/// </summary>
	private System.Windows.Forms.Button scrollDownButton;

	private System.Windows.Forms.Button scrollUpButton;

	private System.Windows.Forms.Button panel4Button3;

	private System.Windows.Forms.Label extraLabel1;

	private System.Windows.Forms.Label panel4Label3;

	private System.Windows.Forms.Label panel4Label2;

	private System.Windows.Forms.Label panel4Label1;

	private System.Windows.Forms.Label panel1Label1;

	private System.Windows.Forms.Label panel1Label2;

	private System.Windows.Forms.Label panel1Label3;

	private System.Windows.Forms.Label panel1Label4;

	private System.Windows.Forms.Label panel2Label2;

	private System.Windows.Forms.Label panel3Label2;

	private System.Windows.Forms.Label panel5Label3;

	private System.Windows.Forms.Label panel5Label2;

	private System.Windows.Forms.Label panel5Label1;

	private System.Windows.Forms.Label panel6Label4;

	private System.Windows.Forms.Label panel6Label2;

	private System.Windows.Forms.Label panel6Label3;

	private System.Windows.Forms.Label panel6Label1;

	private System.Windows.Forms.Label panel8Label1;

	private System.Windows.Forms.Label panel7Label5;

	private System.Windows.Forms.Label panel7Label3;

	private System.Windows.Forms.Label panel7Label2;

	private System.Windows.Forms.Label panel7Label1;

	private System.Windows.Forms.Label extraLabel4;

	private System.Windows.Forms.Label panel3Label1;

	private System.Windows.Forms.Button panel3Button1;

	private System.Windows.Forms.Label panel7Label4;

	private System.Windows.Forms.Button panel7Button4;

	/// <summary>
	/// Runs for 500 ms after each OpenModule call and then re-enables the control.
	/// </summary>
	private System.Windows.Forms.Timer enableTimer;

	private System.Windows.Forms.Label panel1Label5;

	private System.Windows.Forms.Button panel1Button5;

	private System.Windows.Forms.Label panel8Label2;

	private System.Windows.Forms.Label panel3Label3;

	private System.Windows.Forms.Button panel3Button3;

	private System.Windows.Forms.Label panel8Label4;

	private System.Windows.Forms.Button panel8Button4;

	private System.Windows.Forms.Label panel8Label3;

	private System.Windows.Forms.Label panel6Label5;

	private System.Windows.Forms.Button panel6Button5;

	private System.Windows.Forms.Button extraButton3;

	private System.Windows.Forms.Label panel4Label4;

	private System.Windows.Forms.Button panel5Button4;

	private System.Windows.Forms.Label panel5Label4;

	private System.Windows.Forms.Label extraLabel2;

	private System.Windows.Forms.Button extraButton2;

	private System.Windows.Forms.Label panel2Label3;

	private System.Windows.Forms.Button panel2Button3;

	private System.Windows.Forms.Label panel2Label1;

	private System.Windows.Forms.Button panel2Button1;

	private System.Windows.Forms.Panel menuPanel3;

	private System.Windows.Forms.Button menuButton3;

	private System.Windows.Forms.ContextMenuStrip panel6Menu;

	private System.Windows.Forms.ToolStripMenuItem panel6MenuItem2;

	private System.Windows.Forms.ToolStripMenuItem panel6MenuItem1;

	private System.Windows.Forms.ToolStripMenuItem panel6MenuItem4;

	private System.Windows.Forms.Label extraLabel3;

	private System.Windows.Forms.Button extraButton1;

	private System.Windows.Forms.ToolStripMenuItem panel6MenuItem3;

	private System.Windows.Forms.Label panel5Label5;

	private System.Windows.Forms.ContextMenuStrip panel5Menu;

	private System.Windows.Forms.ToolStripMenuItem panel5MenuItem1;

	private System.Windows.Forms.ToolStripMenuItem panel5MenuItem2;

	private System.Windows.Forms.Label panel2Label4;

	private System.Windows.Forms.Button panel2Button4;

	private System.Windows.Forms.Button panel4Button5;

	private System.Windows.Forms.Label panel4Label5;

	private System.Windows.Forms.ContextMenuStrip panel4Menu;

	private System.Windows.Forms.ToolStripMenuItem panel4MenuItem1;

	private System.Windows.Forms.ToolStripMenuItem panel4MenuItem2;

	/// <summary>
	/// Only builds the child controls. Positions, widths and buttonStep are set later, when Load
	/// runs.
	/// </summary>
	public SidebarControl()
	{
		InitializeComponent();
	}

	public bool IsSlidOut()
	{
		return slidOut;
	}

	/// <summary>
	/// Slides the control horizontally in 10-pixel steps, calling DoEvents after each step so the
	/// form repaints between them. A call with the current state does nothing. The number of steps
	/// is Width divided by 10, rounded up. For a Width of 112 that is 12 steps, a 120-pixel shift.
	/// Sliding back uses the same count, so the control returns to its start if Width has not
	/// changed.
	/// </summary>
	public void SetSlidOut(bool a)
	{
		if (slidOut != a)
		{
			slidOut = a;
			int num = 0;
			// Sliding out moves the control left, and sliding back moves it right.
			if (slidOut)
			{
				for (num = 0; num < base.Width; num += 10)
				{
					base.Left -= 10;
					System.Windows.Forms.Application.DoEvents();
				}
			}
			else
			{
				for (num = 0; num < base.Width; num += 10)
				{
					base.Left += 10;
					System.Windows.Forms.Application.DoEvents();
				}
			}
		}
	}

	/// <summary>
	/// The first cast throws InvalidCastException for a sender that is not a Button. The EventArgs
	/// argument is never read.
	/// </summary>
	private void MenuButton_Click(object a, EventArgs e)
	{
		// Compares against menuButton8's Text. That category is refused with a message while
		// AppHelpers.MainForm.CaptionBars still holds items, and the current selection and layout are left
		// unchanged.
		if (((Button)a).Text == StringDecoder.LookupString(-1691917967) && AppHelpers.MainForm.CaptionBars.Count > 0)
		{
			MessageBox.Show(StringDecoder.LookupString(-1691918077), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		else
		{
			// AppHelpers.MainButton receives the clicked button before the layout runs.
			AppHelpers.MainButton = (Button)a;
			// The stored Name drives both the layout below and later scroll clicks.
			selectedButtonName = ((Button)a).Name;
			// LayoutButtons only ever makes one panel visible and never hides the others. Hiding
			// them all first is what stops the previous panel from staying on screen.
			HidePanels();
			LayoutButtons();
		}
	}

	/// <summary>
	/// Lets other code select a category as though its button had been clicked. The refusal check
	/// and the layout run exactly as for a real click.
	/// </summary>
	public void OnMenuButtonClick(object a)
	{
		MenuButton_Click(a, null);
	}

	/// <summary>
	/// Recomputes every category button's Top and shows the panel that belongs to
	/// selectedButtonName. It also runs on Resize, so any scrolling is undone whenever the control
	/// changes size.
	/// </summary>
	private void LayoutButtons()
	{
		// At interface level 1 only quickPanel is moved. Button positions, scroll state and panel
		// visibility are left as they were.
		if (AppHelpers.GetInterfaceLevel() == 1)
		{
			quickPanel.Left = 0;
			return;
		}
		// Each layout restarts with the panel unscrolled and both scroll arrows hidden. Individual
		// cases turn scrollDownButton back on when needed.
		scrollOffset = 0;
		scrollDownButton.Visible = false;
		scrollUpButton.Visible = false;
		// Height left for an open panel once all eight buttons are stacked. For example, 673 - 8 ×
		// 22 = 497.
		int num = base.Height - 8 * buttonStep;
		menuButton1.Top = 0;
		int value = -1;
		string text;
		if ((text = selectedButtonName) != null)
		{
			// The keys are the Names of menuButton1 to menuButton7 and the values are their
			// 0-based positions. The table is built once and kept in the static
			// LookupTables.MenuButtonIndexes.
			if (LookupTables.MenuButtonIndexes == null)
			{
				Dictionary<string, int> dictionary = new Dictionary<string, int>(7);
				dictionary.Add(StringDecoder.LookupString(-1691917871), 0);
				dictionary.Add(StringDecoder.LookupString(-1691917854), 1);
				dictionary.Add(StringDecoder.LookupString(-1691917938), 2);
				dictionary.Add(StringDecoder.LookupString(-1691917923), 3);
				dictionary.Add(StringDecoder.LookupString(-1691917911), 4);
				dictionary.Add(StringDecoder.LookupString(-1691917896), 5);
				dictionary.Add(StringDecoder.LookupString(-1691916726), 6);
				LookupTables.MenuButtonIndexes = dictionary;
			}
			// A Name that is not in the table leaves value at -1 and takes the default case.
			if (!LookupTables.MenuButtonIndexes.TryGetValue(text, out value))
			{
				value = -1;
			}
		}
		switch (value)
		{
		case 0:
			// The last button sits so that its bottom meets the control's bottom edge. With Height
			// 673 and buttonStep 22 its Top is 650, and the buttons after the chosen one climb in
			// 22-pixel steps: 628, 606, and so on.
			menuButton8.Top = base.Height - (buttonStep + 1);
			menuButton7.Top = menuButton8.Top - buttonStep;
			menuButton6.Top = menuButton7.Top - buttonStep;
			menuButton5.Top = menuButton6.Top - buttonStep;
			menuButton4.Top = menuButton5.Top - buttonStep;
			menuButton3.Top = menuButton4.Top - buttonStep;
			menuButton2.Top = menuButton3.Top - buttonStep;
			menuPanel1.Visible = true;
			// The panel starts just below the chosen button and the up arrow shares its Top. For
			// menuButton1 at 0 that is 22.
			menuPanel1.Top = menuButton1.Top + buttonStep;
			scrollUpButton.Top = menuPanel1.Top;
			// The down arrow is offered only when the panel is taller than the free gap. With the
			// figures above, menuPanel1's designer height of 406 fits in 497, so the arrow stays
			// hidden.
			if (num < menuPanel1.Height)
			{
				scrollDownButton.Visible = true;
			}
			else
			{
				scrollDownButton.Visible = false;
			}
			// Each case sets maxScroll to 1 or 2, which caps how many down steps
			// ScrollButton_Click allows for this panel.
			maxScroll = 2;
			break;
		case 1:
			menuButton2.Top = menuButton1.Top + buttonStep;
			menuButton8.Top = base.Height - (buttonStep + 1);
			menuButton7.Top = menuButton8.Top - buttonStep;
			menuButton6.Top = menuButton7.Top - buttonStep;
			menuButton5.Top = menuButton6.Top - buttonStep;
			menuButton4.Top = menuButton5.Top - buttonStep;
			menuButton3.Top = menuButton4.Top - buttonStep;
			menuPanel2.Visible = true;
			menuPanel2.Top = menuButton2.Top + buttonStep;
			scrollUpButton.Top = menuPanel2.Top;
			if (num < menuPanel2.Height)
			{
				scrollDownButton.Visible = true;
			}
			else
			{
				scrollDownButton.Visible = false;
			}
			maxScroll = 1;
			break;
		case 2:
			menuButton2.Top = menuButton1.Top + buttonStep;
			menuButton3.Top = menuButton2.Top + buttonStep;
			menuButton8.Top = base.Height - (buttonStep + 1);
			menuButton7.Top = menuButton8.Top - buttonStep;
			menuButton6.Top = menuButton7.Top - buttonStep;
			menuButton5.Top = menuButton6.Top - buttonStep;
			menuButton4.Top = menuButton5.Top - buttonStep;
			menuPanel3.Visible = true;
			menuPanel3.Top = menuButton3.Top + buttonStep;
			scrollUpButton.Top = menuPanel3.Top;
			if (num < menuPanel3.Height)
			{
				scrollDownButton.Visible = true;
			}
			else
			{
				scrollDownButton.Visible = false;
			}
			maxScroll = 1;
			break;
		case 3:
			menuButton2.Top = menuButton1.Top + buttonStep;
			menuButton3.Top = menuButton2.Top + buttonStep;
			menuButton4.Top = menuButton3.Top + buttonStep;
			menuButton8.Top = base.Height - (buttonStep + 1);
			menuButton7.Top = menuButton8.Top - buttonStep;
			menuButton6.Top = menuButton7.Top - buttonStep;
			menuButton5.Top = menuButton6.Top - buttonStep;
			menuPanel4.Visible = true;
			menuPanel4.Top = menuButton4.Top + buttonStep;
			scrollUpButton.Top = menuPanel4.Top;
			if (num < menuPanel4.Height)
			{
				scrollDownButton.Visible = true;
			}
			else
			{
				scrollDownButton.Visible = false;
			}
			maxScroll = 2;
			break;
		case 4:
			menuButton2.Top = menuButton1.Top + buttonStep;
			menuButton3.Top = menuButton2.Top + buttonStep;
			menuButton4.Top = menuButton3.Top + buttonStep;
			menuButton5.Top = menuButton4.Top + buttonStep;
			menuButton8.Top = base.Height - (buttonStep + 1);
			menuButton7.Top = menuButton8.Top - buttonStep;
			menuButton6.Top = menuButton7.Top - buttonStep;
			menuPanel5.Visible = true;
			menuPanel5.Top = menuButton5.Top + buttonStep;
			scrollUpButton.Top = menuPanel5.Top;
			if (num < menuPanel5.Height)
			{
				scrollDownButton.Visible = true;
			}
			else
			{
				scrollDownButton.Visible = false;
			}
			maxScroll = 2;
			break;
		case 5:
			menuButton2.Top = menuButton1.Top + buttonStep;
			menuButton3.Top = menuButton2.Top + buttonStep;
			menuButton4.Top = menuButton3.Top + buttonStep;
			menuButton5.Top = menuButton4.Top + buttonStep;
			menuButton6.Top = menuButton5.Top + buttonStep;
			menuButton8.Top = base.Height - (buttonStep + 1);
			menuButton7.Top = menuButton8.Top - buttonStep;
			menuPanel6.Visible = true;
			menuPanel6.Top = menuButton6.Top + buttonStep;
			scrollUpButton.Top = menuPanel6.Top;
			if (num < menuPanel6.Height)
			{
				scrollDownButton.Visible = true;
			}
			else
			{
				scrollDownButton.Visible = false;
			}
			maxScroll = 2;
			break;
		case 6:
			menuButton2.Top = menuButton1.Top + buttonStep;
			menuButton3.Top = menuButton2.Top + buttonStep;
			menuButton4.Top = menuButton3.Top + buttonStep;
			menuButton5.Top = menuButton4.Top + buttonStep;
			menuButton6.Top = menuButton5.Top + buttonStep;
			menuButton7.Top = menuButton6.Top + buttonStep;
			menuButton8.Top = base.Height - (buttonStep + 1);
			menuPanel7.Visible = true;
			menuPanel7.Top = menuButton7.Top + buttonStep;
			scrollUpButton.Top = menuPanel7.Top;
			if (num < menuPanel7.Height)
			{
				scrollDownButton.Visible = true;
			}
			else
			{
				scrollDownButton.Visible = false;
			}
			maxScroll = 1;
			break;
		// Here all buttons stack from the top. menuPanel8 opens below menuButton8 only when
		// menuButton8's own Name is selected; otherwise no panel is shown and maxScroll keeps its
		// previous value.
		default:
			menuButton2.Top = menuButton1.Top + buttonStep;
			menuButton3.Top = menuButton2.Top + buttonStep;
			menuButton4.Top = menuButton3.Top + buttonStep;
			menuButton5.Top = menuButton4.Top + buttonStep;
			menuButton6.Top = menuButton5.Top + buttonStep;
			menuButton7.Top = menuButton6.Top + buttonStep;
			menuButton8.Top = menuButton7.Top + buttonStep;
			if (selectedButtonName == StringDecoder.LookupString(-1691916715))
			{
				menuPanel8.Visible = true;
				menuPanel8.Top = menuButton8.Top + buttonStep;
				scrollUpButton.Top = menuPanel8.Top;
				if (num < menuPanel8.Height)
				{
					scrollDownButton.Visible = true;
				}
				else
				{
					scrollDownButton.Visible = false;
				}
				maxScroll = 1;
			}
			break;
		}
		// Places the down arrow at the bottom of the free gap below the panel's top. In the
		// menuPanel1 example it lands at 22 + 497 - 18 = 501, ending at 519, one pixel into
		// menuButton2 at 518. In the default case with no panel open, scrollUpButton.Top keeps its
		// earlier value, but the arrow was hidden above.
		scrollDownButton.Top = scrollUpButton.Top + num - scrollDownButton.Height;
	}

	/// <summary>
	/// When AppHelpers.cwa is false, two panel8 entries and extraButton2 with its label are hidden.
	/// Otherwise the second and third panel8 entries swap places, and for a non-Access provider
	/// panel8Label2 gets a different text.
	/// </summary>
	private void SidebarControl_Load(object a, EventArgs e)
	{
		if (!AppHelpers.cwa)
		{
			panel8Button4.Visible = false;
			panel8Label4.Visible = false;
			panel8Button3.Visible = false;
			panel8Label3.Visible = false;
			extraLabel2.Visible = false;
			extraButton2.Visible = false;
		}
		else
		{
			// The old Tops are saved first because the button and label positions are exchanged
			// pairwise.
			int top = panel8Button3.Top;
			int top2 = panel8Label3.Top;
			panel8Button3.Top = panel8Button2.Top;
			panel8Label3.Top = panel8Label2.Top;
			panel8Button2.Top = top;
			panel8Label2.Top = top2;
			if (DatabaseHelper.Provider != DatabaseKind.Access)
			{
				panel8Label2.Text = StringDecoder.LookupString(-1691916694);
			}
		}
		// Everything below depends on the button size: the control narrows to one button's width,
		// and each panel is pulled to Left 0 at that width. Children placed further right, such as
		// quickPanel at 1025, stay outside the visible area until something moves them.
		buttonStep = menuButton1.Height - 1;
		base.Width = menuButton1.Width;
		menuPanel1.Left = 0;
		menuPanel1.Width = base.Width;
		menuPanel2.Left = 0;
		menuPanel2.Width = base.Width;
		menuPanel3.Left = 0;
		menuPanel3.Width = base.Width;
		menuPanel4.Left = 0;
		menuPanel4.Width = base.Width;
		menuPanel7.Left = 0;
		menuPanel7.Width = base.Width;
		menuPanel5.Left = 0;
		menuPanel5.Width = base.Width;
		menuPanel6.Left = 0;
		menuPanel6.Width = base.Width;
		menuPanel8.Left = 0;
		menuPanel8.Width = base.Width;
		// This is the first layout with a real buttonStep. ApplyTheme is then called with the
		// fully arranged control.
		LayoutButtons();
		AppHelpers.ApplyTheme(this);
	}

	private void HidePanels()
	{
		menuPanel1.Visible = false;
		menuPanel2.Visible = false;
		menuPanel3.Visible = false;
		menuPanel4.Visible = false;
		menuPanel7.Visible = false;
		menuPanel5.Visible = false;
		menuPanel6.Visible = false;
		menuPanel8.Visible = false;
	}

	/// <summary>
	/// Disables the whole control before handing the page number to MainForm.ShowPage, so clicks in
	/// the sidebar are ignored until enableTimer fires about 500 ms later.
	/// </summary>
	private void OpenModule(int a)
	{
		Enabled = false;
		enableTimer.Enabled = true;
		AppHelpers.MainForm.ShowPage(a);
	}

	/// <summary>
	/// Each module button checks a level field of AppHelpers.UserPermissions against a threshold. Below it, ShowAccessDenied
	/// is called with the button's parent and location instead of opening the module. The quick
	/// buttons reuse these handlers, so they face the same checks.
	/// </summary>
	private void panel1Button1_Click(object a, EventArgs e)
	{
		// This level-2 check also guards quickButton1, which shares this handler.
		if (AppHelpers.UserPermissions.ItemsLevel < 2)
		{
			AppHelpers.ShowAccessDenied(panel1Button1.Parent, 2, panel1Button1.Location);
		}
		else
		{
			OpenModule(1);
		}
	}

	private void panel1Button2_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.ItemsLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel1Button2.Parent, 2, panel1Button2.Location);
		}
		else
		{
			OpenModule(2);
		}
	}

	private void panel2Button2_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.PurchasingLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel2Button2.Parent, 2, panel2Button2.Location);
		}
		else
		{
			OpenModule(7);
		}
	}

	private void panel4Button1_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.JobsLevel < 2)
		{
			AppHelpers.ShowAccessDenied(panel4Button1.Parent, 2, panel4Button1.Location);
		}
		else
		{
			OpenModule(21);
		}
	}

	private void panel5Button1_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.OrdersAndSlipsLevel < 2)
		{
			AppHelpers.ShowAccessDenied(panel5Button1.Parent, 2, panel5Button1.Location);
		}
		else
		{
			OpenModule(31);
		}
	}

	private void panel6Button1_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.MasterListsLevel < 2)
		{
			AppHelpers.ShowAccessDenied(panel6Button1.Parent, 2, panel6Button1.Location);
		}
		else
		{
			// Instead of opening a module, this button pops up panel6Menu at the mouse position.
			// Its items open their pages without checking MasterListsLevel again.
			panel6Menu.Show(Control.MousePosition);
		}
	}

	private void panel6Button3_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.MasterListsLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel6Button3.Parent, 2, panel6Button3.Location);
		}
		else
		{
			OpenModule(46);
		}
	}

	private void panel6Button2_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.MasterListsLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel6Button2.Parent, 2, panel6Button2.Location);
		}
		else
		{
			OpenModule(45);
		}
	}

	private void panel6Button4_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.MasterListsLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel6Button4.Parent, 2, panel6Button4.Location);
		}
		else
		{
			OpenModule(49);
		}
	}

	private void panel1Button3_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.ItemsLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel1Button3.Parent, 2, panel1Button3.Location);
		}
		else
		{
			OpenModule(3);
		}
	}

	private void panel8Button3_Click(object a, EventArgs e)
	{
		// Here any nonzero SettingsLevel is enough, not a minimum of 1 or 2.
		if (AppHelpers.UserPermissions.SettingsLevel == 0)
		{
			AppHelpers.ShowAccessDenied(panel8Button3.Parent, 2, panel8Button3.Location);
		}
		else
		{
			OpenModule(48);
		}
	}

	private void panel1Button4_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.ItemsLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel1Button4.Parent, 2, panel1Button4.Location);
		}
		else
		{
			OpenModule(4);
		}
	}

	private void panel8Button1_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.SettingsLevel == 0)
		{
			AppHelpers.ShowAccessDenied(panel8Button1.Parent, 2, panel8Button1.Location);
		}
		else
		{
			OpenModule(62);
		}
	}

	private void panel4Button2_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.JobsLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel4Button2.Parent, 2, panel4Button2.Location);
		}
		else
		{
			OpenModule(22);
		}
	}

	private void panel5Button2_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.OrdersAndSlipsLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel5Button2.Parent, 2, panel5Button2.Location);
		}
		else
		{
			OpenModule(32);
		}
	}

	private void panel5Button3_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.OrdersAndSlipsLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel5Button3.Parent, 2, panel5Button3.Location);
		}
		else
		{
			OpenModule(33);
		}
	}

	private void panel5Button5_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.OrdersAndSlipsLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel5Button5.Parent, 2, panel5Button5.Location);
		}
		else
		{
			// Opens panel5Menu at the mouse position. Its two items repeat a level check, and the
			// first one needs level 2 even though this button needs only 1.
			panel5Menu.Show(Control.MousePosition);
		}
	}

	private void quickButton5_Click(object a, EventArgs e)
	{
		// No permission check here. extraButton4 shares this handler too, so both open page 65 for
		// any user.
		OpenModule(65);
	}

	/// <summary>
	/// This is the only check that passes 1 to ShowAccessDenied instead of 2, and it reads ReceiptsLevel
	/// rather than JobsLevel like its neighbours.
	/// </summary>
	private void panel4Button4_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.ReceiptsLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel4Button4.Parent, 1, panel4Button4.Location);
		}
		else
		{
			OpenModule(24);
		}
	}

	private void panel7Button1_Click(object a, EventArgs e)
	{
		// The five panel7 handlers all test the dln field against 1 and differ only in the page
		// they open.
		if (AppHelpers.UserPermissions.dln < 1)
		{
			AppHelpers.ShowAccessDenied(panel7Button1.Parent, 2, panel7Button1.Location);
		}
		else
		{
			OpenModule(51);
		}
	}

	private void panel7Button2_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.dln < 1)
		{
			AppHelpers.ShowAccessDenied(panel7Button2.Parent, 2, panel7Button2.Location);
		}
		else
		{
			OpenModule(52);
		}
	}

	private void panel7Button3_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.dln < 1)
		{
			AppHelpers.ShowAccessDenied(panel7Button3.Parent, 2, panel7Button3.Location);
		}
		else
		{
			OpenModule(53);
		}
	}

	private void panel7Button5_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.dln < 1)
		{
			AppHelpers.ShowAccessDenied(panel7Button5.Parent, 2, panel7Button5.Location);
		}
		else
		{
			OpenModule(54);
		}
	}

	private void panel3Button2_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.ProductionOrdersLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel3Button2.Parent, 2, panel3Button2.Location);
		}
		else
		{
			OpenModule(12);
		}
	}

	/// <summary>
	/// Moves the open panel vertically by one step. The step size is twice the gap between
	/// panel1Button1 and panel1Button2: with the designer Tops of 22 and 95 that is 146, plus 20
	/// when leaving or returning to the unscrolled position. The loop moves the panel one pixel
	/// less than that value, so each step is 145 or 165 pixels, and up steps mirror down steps
	/// exactly.
	/// </summary>
	private void ScrollButton_Click(object a, EventArgs e)
	{
		int num = 0;
		int num2 = 0;
		int num3 = (panel1Button2.Top - panel1Button1.Top) * 2;
		Panel panel = new Panel();
		// The table is built only when there is a selected Name. With a null Name the condition on
		// the next lookup short-circuits, so the table is never read while null.
		if (selectedButtonName != null && LookupTables.ScrollPanelIndexes == null)
		{
			Dictionary<string, int> dictionary = new Dictionary<string, int>(7);
			dictionary.Add(StringDecoder.LookupString(-1691917871), 0);
			dictionary.Add(StringDecoder.LookupString(-1691917854), 1);
			dictionary.Add(StringDecoder.LookupString(-1691917938), 2);
			dictionary.Add(StringDecoder.LookupString(-1691917923), 3);
			dictionary.Add(StringDecoder.LookupString(-1691917911), 4);
			dictionary.Add(StringDecoder.LookupString(-1691917896), 5);
			dictionary.Add(StringDecoder.LookupString(-1691916726), 6);
			LookupTables.ScrollPanelIndexes = dictionary;
		}
		string text;
		int value;
		if ((text = selectedButtonName) != null && LookupTables.ScrollPanelIndexes.TryGetValue(text, out value))
		{
			switch (value)
			{
			case 0:
				panel = menuPanel1;
				break;
			case 1:
				panel = menuPanel2;
				break;
			case 2:
				panel = menuPanel3;
				break;
			case 3:
				panel = menuPanel4;
				break;
			case 4:
				panel = menuPanel5;
				break;
			case 5:
				panel = menuPanel6;
				break;
			case 6:
				panel = menuPanel7;
				break;
			default:
				panel = menuPanel8;
				break;
			}
		}
		else
		{
			// A Name not found in the table, such as one not among the seven keys, scrolls
			// menuPanel8.
			panel = menuPanel8;
		}
		// A match with scrollDownButton's Name means a down step, which moves the panel up. For
		// example, going down from offset 0 gives 146 + 20 = 166, a 165-pixel move.
		if (((Button)a).Name == StringDecoder.LookupString(-1691916684))
		{
			if (scrollOffset == 0)
			{
				num3 += 20;
			}
			num2 = -1;
			scrollOffset++;
			// Reaching maxScroll hides the down arrow. The up arrow is shown after any down step.
			if (scrollOffset == maxScroll)
			{
				scrollDownButton.Visible = false;
			}
			scrollUpButton.Visible = true;
		}
		else
		{
			// Stepping up from offset 1 returns to the top, so it adds the same extra 20 that the
			// first down step added.
			if (scrollOffset == 1)
			{
				num3 += 20;
			}
			num2 = 1;
			scrollOffset--;
			if (scrollOffset == 0)
			{
				scrollUpButton.Visible = false;
			}
			scrollDownButton.Visible = true;
		}
		num = 1;
		while (num < num3)
		{
			panel.Top += num2;
			num++;
		}
	}

	private void SidebarControl_Resize(object a, EventArgs e)
	{
		LayoutButtons();
	}

	private void panel4Button3_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.JobsLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel4Button3.Parent, 2, panel4Button3.Location);
		}
		else
		{
			OpenModule(23);
		}
	}

	private void panel3Button1_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.ProductionOrdersLevel < 2)
		{
			AppHelpers.ShowAccessDenied(panel3Button1.Parent, 2, panel3Button1.Location);
		}
		else
		{
			OpenModule(11);
		}
	}

	/// <summary>
	/// Stops the timer on its first tick, so every OpenModule call re-enables the control exactly
	/// once.
	/// </summary>
	private void enableTimer_Tick(object a, EventArgs e)
	{
		enableTimer.Enabled = false;
		Enabled = true;
	}

	private void panel7Button4_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.dln < 1)
		{
			AppHelpers.ShowAccessDenied(panel7Button4.Parent, 2, panel7Button4.Location);
		}
		else
		{
			OpenModule(56);
		}
	}

	private void panel1Button5_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.ItemsLevel < 2)
		{
			AppHelpers.ShowAccessDenied(panel1Button5.Parent, 2, panel1Button5.Location);
		}
		else
		{
			OpenModule(63);
		}
	}

	private void panel5Button4_Click(object a, EventArgs e)
	{
		// Unlike the other panel5 buttons, this one reads the dll field.
		if (AppHelpers.UserPermissions.dll < 1)
		{
			AppHelpers.ShowAccessDenied(panel5Button4.Parent, 2, panel5Button4.Location);
		}
		else
		{
			OpenModule(35);
		}
	}

	private void panel8Button2_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.SettingsLevel == 0)
		{
			AppHelpers.ShowAccessDenied(panel8Button2.Parent, 2, panel8Button2.Location);
		}
		else if (DatabaseHelper.Provider == DatabaseKind.Access)
		{
			// With an Access database this button opens a page. Any other provider goes to the
			// Yes/No prompt below, and answering No does nothing.
			OpenModule(64);
		}
		else if (MessageBox.Show(StringDecoder.LookupString(-1691916792), string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
		{
			// The parent form stays topmost while BackupDatabase runs, with SetWaitCursor(true) and SetWaitCursor(false) around
			// the call. TopMost is cleared again afterwards.
			base.ParentForm.TopMost = true;
			AppHelpers.SetWaitCursor(true);
			string text = AppHelpers.BackupDatabase();
			AppHelpers.SetWaitCursor(false);
			// A message appears only when BackupDatabase returns a nonempty string.
			if (text != string.Empty)
			{
				MessageBox.Show(base.ParentForm, text);
			}
			base.ParentForm.TopMost = false;
		}
	}

	private void panel3Button3_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.ProductionOrdersLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel3Button3.Parent, 2, panel3Button3.Location);
		}
		else
		{
			OpenModule(13);
		}
	}

	private void panel8Button4_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.SettingsLevel == 0)
		{
			AppHelpers.ShowAccessDenied(panel8Button4.Parent, 2, panel8Button4.Location);
		}
		else
		{
			OpenModule(60);
		}
	}

	private void panel6Button5_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.MasterListsLevel < 2)
		{
			AppHelpers.ShowAccessDenied(panel6Button5.Parent, 2, panel6Button5.Location);
		}
		else
		{
			OpenModule(50);
		}
	}

	private void panel2Button3_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.PurchasingLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel2Button3.Parent, 2, panel2Button3.Location);
		}
		else
		{
			OpenModule(8);
		}
	}

	private void extraButton2_Click(object a, EventArgs e)
	{
		// Opens its page without a permission check. Load hides this button when AppHelpers.cwa is
		// false.
		OpenModule(9);
	}

	private void panel2Button1_Click(object a, EventArgs e)
	{
		// This button needs PurchasingLevel to be exactly 2, so a higher level is also refused.
		if (AppHelpers.UserPermissions.PurchasingLevel != 2)
		{
			AppHelpers.ShowAccessDenied(panel2Button1.Parent, 2, panel2Button1.Location);
		}
		else
		{
			OpenModule(6);
		}
	}

	private void extraButton3_Click(object a, EventArgs e)
	{
	}

	private void panel6MenuItem2_Click(object a, EventArgs e)
	{
		// The panel6Menu items open their pages directly, because panel6Button1 already required
		// MasterListsLevel 2 before showing the menu. The designer starts panel6MenuItem3 hidden.
		OpenModule(41);
	}

	private void panel6MenuItem1_Click(object a, EventArgs e)
	{
		OpenModule(40);
	}

	private void panel6MenuItem4_Click(object a, EventArgs e)
	{
		OpenModule(44);
	}

	private void panel6MenuItem3_Click(object a, EventArgs e)
	{
		OpenModule(42);
	}

	private void extraButton1_Click(object a, EventArgs e)
	{
		OpenModule(47);
	}

	/// <summary>
	/// The submenu items check the level again. They point ShowAccessDenied at panel5Button5's location, since a
	/// menu item has no place in the panel.
	/// </summary>
	private void panel5MenuItem1_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.OrdersAndSlipsLevel < 2)
		{
			AppHelpers.ShowAccessDenied(panel5Button5.Parent, 2, panel5Button5.Location);
		}
		else
		{
			OpenModule(36);
		}
	}

	private void panel5MenuItem2_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.OrdersAndSlipsLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel5Button5.Parent, 2, panel5Button5.Location);
		}
		else
		{
			OpenModule(37);
		}
	}

	private void panel2Button4_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.PurchasingLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel2Button4.Parent, 2, panel2Button4.Location);
		}
		else
		{
			OpenModule(10);
		}
	}

	private void panel4Button5_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.JobsLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel4Button5.Parent, 2, panel4Button5.Location);
		}
		else
		{
			// A user at JobsLevel 1 can open this menu, but panel4MenuItem1 below then refuses
			// them because it needs level 2.
			panel4Menu.Show(Control.MousePosition);
		}
	}

	private void panel4MenuItem1_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.JobsLevel < 2)
		{
			AppHelpers.ShowAccessDenied(panel4Button5.Parent, 2, panel4Button5.Location);
		}
		else
		{
			OpenModule(26);
		}
	}

	private void panel4MenuItem2_Click(object a, EventArgs e)
	{
		if (AppHelpers.UserPermissions.JobsLevel < 1)
		{
			AppHelpers.ShowAccessDenied(panel4Button5.Parent, 2, panel4Button5.Location);
		}
		else
		{
			OpenModule(27);
		}
	}

	/// <summary>
	/// Disposing the container releases enableTimer and the three context menus. The child controls
	/// are released by the base class.
	/// </summary>
	protected override void Dispose(bool a)
	{
		if (a && components != null)
		{
			components.Dispose();
		}
		base.Dispose(a);
	}

	/// <summary>
	/// Builds all controls with their designer sizes. The control and button Names come from
	/// StringDecoder.LookupString, and the lookup tables in LayoutButtons and ScrollButton_Click,
	/// as well as the comparisons in MenuButton_Click and ScrollButton_Click, reuse the same ids.
	/// Changing an id here breaks those matches. The designer Left and Top of the menu panels are
	/// overwritten by Load and LayoutButtons. The Load and Resize handlers are attached after the
	/// control's own Size is set.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		menuButton1 = new System.Windows.Forms.Button();
		menuButton2 = new System.Windows.Forms.Button();
		menuButton4 = new System.Windows.Forms.Button();
		menuButton5 = new System.Windows.Forms.Button();
		menuButton6 = new System.Windows.Forms.Button();
		menuPanel4 = new System.Windows.Forms.Panel();
		panel4Label5 = new System.Windows.Forms.Label();
		panel4Button5 = new System.Windows.Forms.Button();
		panel4Label3 = new System.Windows.Forms.Label();
		panel4Label2 = new System.Windows.Forms.Label();
		panel4Label1 = new System.Windows.Forms.Label();
		panel4Button4 = new System.Windows.Forms.Button();
		panel4Button3 = new System.Windows.Forms.Button();
		panel4Button1 = new System.Windows.Forms.Button();
		panel4Label4 = new System.Windows.Forms.Label();
		panel4Button2 = new System.Windows.Forms.Button();
		extraLabel1 = new System.Windows.Forms.Label();
		menuPanel1 = new System.Windows.Forms.Panel();
		panel1Label5 = new System.Windows.Forms.Label();
		panel1Label1 = new System.Windows.Forms.Label();
		panel1Button5 = new System.Windows.Forms.Button();
		panel1Label2 = new System.Windows.Forms.Label();
		panel1Label3 = new System.Windows.Forms.Label();
		panel1Label4 = new System.Windows.Forms.Label();
		panel1Button4 = new System.Windows.Forms.Button();
		panel1Button3 = new System.Windows.Forms.Button();
		panel1Button2 = new System.Windows.Forms.Button();
		panel1Button1 = new System.Windows.Forms.Button();
		panel2Label2 = new System.Windows.Forms.Label();
		menuPanel2 = new System.Windows.Forms.Panel();
		panel2Label4 = new System.Windows.Forms.Label();
		panel2Button4 = new System.Windows.Forms.Button();
		panel2Label3 = new System.Windows.Forms.Label();
		panel2Button3 = new System.Windows.Forms.Button();
		panel2Label1 = new System.Windows.Forms.Label();
		panel2Button1 = new System.Windows.Forms.Button();
		panel2Button2 = new System.Windows.Forms.Button();
		extraLabel2 = new System.Windows.Forms.Label();
		panel3Label3 = new System.Windows.Forms.Label();
		panel3Label2 = new System.Windows.Forms.Label();
		panel3Label1 = new System.Windows.Forms.Label();
		menuPanel5 = new System.Windows.Forms.Panel();
		panel5Label5 = new System.Windows.Forms.Label();
		panel5Label3 = new System.Windows.Forms.Label();
		panel5Button4 = new System.Windows.Forms.Button();
		panel5Label4 = new System.Windows.Forms.Label();
		panel5Label2 = new System.Windows.Forms.Label();
		panel5Label1 = new System.Windows.Forms.Label();
		panel5Button3 = new System.Windows.Forms.Button();
		panel5Button2 = new System.Windows.Forms.Button();
		panel5Button1 = new System.Windows.Forms.Button();
		panel5Button5 = new System.Windows.Forms.Button();
		menuPanel6 = new System.Windows.Forms.Panel();
		panel6Label5 = new System.Windows.Forms.Label();
		panel6Button5 = new System.Windows.Forms.Button();
		panel6Label4 = new System.Windows.Forms.Label();
		panel6Label2 = new System.Windows.Forms.Label();
		panel6Label3 = new System.Windows.Forms.Label();
		panel6Label1 = new System.Windows.Forms.Label();
		panel6Button1 = new System.Windows.Forms.Button();
		panel6Button4 = new System.Windows.Forms.Button();
		panel6Button2 = new System.Windows.Forms.Button();
		panel6Button3 = new System.Windows.Forms.Button();
		extraLabel3 = new System.Windows.Forms.Label();
		panel8Label3 = new System.Windows.Forms.Label();
		menuPanel8 = new System.Windows.Forms.Panel();
		panel8Label4 = new System.Windows.Forms.Label();
		panel8Button4 = new System.Windows.Forms.Button();
		panel8Label2 = new System.Windows.Forms.Label();
		panel8Label1 = new System.Windows.Forms.Label();
		panel8Button1 = new System.Windows.Forms.Button();
		panel8Button3 = new System.Windows.Forms.Button();
		panel8Button2 = new System.Windows.Forms.Button();
		extraLabel4 = new System.Windows.Forms.Label();
		extraTextBox1 = new System.Windows.Forms.TextBox();
		extraTextBox2 = new System.Windows.Forms.TextBox();
		menuButton8 = new System.Windows.Forms.Button();
		quickPanel = new System.Windows.Forms.Panel();
		quickTextBox5 = new System.Windows.Forms.TextBox();
		quickButton5 = new System.Windows.Forms.Button();
		quickTextBox4 = new System.Windows.Forms.TextBox();
		quickTextBox3 = new System.Windows.Forms.TextBox();
		quickTextBox2 = new System.Windows.Forms.TextBox();
		quickTextBox1 = new System.Windows.Forms.TextBox();
		quickButton4 = new System.Windows.Forms.Button();
		quickButton3 = new System.Windows.Forms.Button();
		quickButton2 = new System.Windows.Forms.Button();
		quickButton1 = new System.Windows.Forms.Button();
		menuButton7 = new System.Windows.Forms.Button();
		menuPanel7 = new System.Windows.Forms.Panel();
		panel7Label4 = new System.Windows.Forms.Label();
		panel7Button4 = new System.Windows.Forms.Button();
		panel7Label5 = new System.Windows.Forms.Label();
		panel7Label3 = new System.Windows.Forms.Label();
		panel7Label2 = new System.Windows.Forms.Label();
		panel7Label1 = new System.Windows.Forms.Label();
		panel7Button1 = new System.Windows.Forms.Button();
		panel7Button5 = new System.Windows.Forms.Button();
		panel7Button3 = new System.Windows.Forms.Button();
		panel7Button2 = new System.Windows.Forms.Button();
		enableTimer = new System.Windows.Forms.Timer(components);
		menuPanel3 = new System.Windows.Forms.Panel();
		panel3Button1 = new System.Windows.Forms.Button();
		panel3Button3 = new System.Windows.Forms.Button();
		panel3Button2 = new System.Windows.Forms.Button();
		menuButton3 = new System.Windows.Forms.Button();
		panel6Menu = new System.Windows.Forms.ContextMenuStrip(components);
		panel6MenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
		panel6MenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
		panel6MenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
		panel6MenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
		panel5Menu = new System.Windows.Forms.ContextMenuStrip(components);
		panel5MenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
		panel5MenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
		panel4Menu = new System.Windows.Forms.ContextMenuStrip(components);
		panel4MenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
		panel4MenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
		extraButton1 = new System.Windows.Forms.Button();
		extraButton2 = new System.Windows.Forms.Button();
		scrollUpButton = new System.Windows.Forms.Button();
		extraButton3 = new System.Windows.Forms.Button();
		scrollDownButton = new System.Windows.Forms.Button();
		extraButton4 = new System.Windows.Forms.Button();
		extraButton5 = new System.Windows.Forms.Button();
		menuPanel4.SuspendLayout();
		menuPanel1.SuspendLayout();
		menuPanel2.SuspendLayout();
		menuPanel5.SuspendLayout();
		menuPanel6.SuspendLayout();
		menuPanel8.SuspendLayout();
		quickPanel.SuspendLayout();
		menuPanel7.SuspendLayout();
		menuPanel3.SuspendLayout();
		panel6Menu.SuspendLayout();
		panel5Menu.SuspendLayout();
		panel4Menu.SuspendLayout();
		SuspendLayout();
		menuButton1.Location = new System.Drawing.Point(0, 0);
		menuButton1.Name = StringDecoder.LookupString(-1691917871);
		menuButton1.Size = new System.Drawing.Size(112, 23);
		menuButton1.TabIndex = 5;
		menuButton1.Text = StringDecoder.LookupString(-1692132202);
		menuButton1.UseVisualStyleBackColor = true;
		menuButton1.Click += new System.EventHandler(MenuButton_Click);
		menuButton2.Location = new System.Drawing.Point(0, 23);
		menuButton2.Name = StringDecoder.LookupString(-1691917854);
		menuButton2.Size = new System.Drawing.Size(112, 23);
		menuButton2.TabIndex = 9;
		menuButton2.Text = StringDecoder.LookupString(-1692132217);
		menuButton2.UseVisualStyleBackColor = true;
		menuButton2.Click += new System.EventHandler(MenuButton_Click);
		menuButton4.Location = new System.Drawing.Point(0, 69);
		menuButton4.Name = StringDecoder.LookupString(-1691917923);
		menuButton4.Size = new System.Drawing.Size(112, 23);
		menuButton4.TabIndex = 8;
		menuButton4.Text = StringDecoder.LookupString(-1692072578);
		menuButton4.UseVisualStyleBackColor = true;
		menuButton4.Click += new System.EventHandler(MenuButton_Click);
		menuButton5.Location = new System.Drawing.Point(0, 92);
		menuButton5.Name = StringDecoder.LookupString(-1691917911);
		menuButton5.Size = new System.Drawing.Size(112, 23);
		menuButton5.TabIndex = 7;
		menuButton5.Text = StringDecoder.LookupString(-1691917067);
		menuButton5.UseVisualStyleBackColor = true;
		menuButton5.Click += new System.EventHandler(MenuButton_Click);
		menuButton6.Location = new System.Drawing.Point(0, 115);
		menuButton6.Name = StringDecoder.LookupString(-1691917896);
		menuButton6.Size = new System.Drawing.Size(112, 23);
		menuButton6.TabIndex = 6;
		menuButton6.Text = StringDecoder.LookupString(-1692127048);
		menuButton6.UseVisualStyleBackColor = true;
		menuButton6.Click += new System.EventHandler(MenuButton_Click);
		menuPanel4.Controls.Add(panel4Label5);
		menuPanel4.Controls.Add(panel4Button5);
		menuPanel4.Controls.Add(panel4Label3);
		menuPanel4.Controls.Add(panel4Label2);
		menuPanel4.Controls.Add(panel4Label1);
		menuPanel4.Controls.Add(panel4Button4);
		menuPanel4.Controls.Add(panel4Button3);
		menuPanel4.Controls.Add(panel4Button1);
		menuPanel4.Controls.Add(panel4Label4);
		menuPanel4.Controls.Add(panel4Button2);
		menuPanel4.Location = new System.Drawing.Point(452, 92);
		menuPanel4.Name = StringDecoder.LookupString(-1691917180);
		menuPanel4.Size = new System.Drawing.Size(105, 398);
		menuPanel4.TabIndex = 10;
		menuPanel4.Visible = false;
		panel4Label5.Location = new System.Drawing.Point(2, 355);
		panel4Label5.Name = StringDecoder.LookupString(-1691917168);
		panel4Label5.Size = new System.Drawing.Size(100, 23);
		panel4Label5.TabIndex = 31;
		panel4Label5.Text = StringDecoder.LookupString(-1691917146);
		panel4Label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel4Button5.BackColor = System.Drawing.Color.White;
		panel4Button5.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
		panel4Button5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
		panel4Button5.Image = ImageResources.GetHumanSimple();
		panel4Button5.Location = new System.Drawing.Point(33, 317);
		panel4Button5.Name = StringDecoder.LookupString(-1691917131);
		panel4Button5.Size = new System.Drawing.Size(38, 38);
		panel4Button5.TabIndex = 28;
		panel4Button5.UseVisualStyleBackColor = false;
		panel4Button5.Click += new System.EventHandler(panel4Button5_Click);
		panel4Label3.Location = new System.Drawing.Point(1, 208);
		panel4Label3.Name = StringDecoder.LookupString(-1692010235);
		panel4Label3.Size = new System.Drawing.Size(103, 29);
		panel4Label3.TabIndex = 25;
		panel4Label3.Text = StringDecoder.LookupString(-1691916985);
		panel4Label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel4Label2.Location = new System.Drawing.Point(1, 134);
		panel4Label2.Name = StringDecoder.LookupString(-1692010276);
		panel4Label2.Size = new System.Drawing.Size(103, 29);
		panel4Label2.TabIndex = 24;
		panel4Label2.Text = StringDecoder.LookupString(-1691916956);
		panel4Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel4Label1.Location = new System.Drawing.Point(1, 61);
		panel4Label1.Name = StringDecoder.LookupString(-1692008904);
		panel4Label1.Size = new System.Drawing.Size(103, 29);
		panel4Label1.TabIndex = 23;
		panel4Label1.Text = StringDecoder.LookupString(-1691917048);
		panel4Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel4Button4.BackColor = System.Drawing.Color.White;
		panel4Button4.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
		panel4Button4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
		panel4Button4.Image = ImageResources.GetBackOn();
		panel4Button4.Location = new System.Drawing.Point(33, 243);
		panel4Button4.Name = StringDecoder.LookupString(-1691917013);
		panel4Button4.Size = new System.Drawing.Size(38, 38);
		panel4Button4.TabIndex = 2;
		panel4Button4.UseVisualStyleBackColor = false;
		panel4Button4.Click += new System.EventHandler(panel4Button4_Click);
		panel4Button3.BackColor = System.Drawing.Color.White;
		panel4Button3.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
		panel4Button3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
		panel4Button3.Image = ImageResources.GetBackOn();
		panel4Button3.Location = new System.Drawing.Point(33, 169);
		panel4Button3.Name = StringDecoder.LookupString(-1691916852);
		panel4Button3.Size = new System.Drawing.Size(38, 38);
		panel4Button3.TabIndex = 17;
		panel4Button3.UseVisualStyleBackColor = false;
		panel4Button3.Click += new System.EventHandler(panel4Button3_Click);
		panel4Button1.BackColor = System.Drawing.Color.White;
		panel4Button1.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
		panel4Button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
		panel4Button1.Image = ImageResources.GetFont();
		panel4Button1.Location = new System.Drawing.Point(33, 22);
		panel4Button1.Name = StringDecoder.LookupString(-1691916843);
		panel4Button1.Size = new System.Drawing.Size(38, 38);
		panel4Button1.TabIndex = 0;
		panel4Button1.UseVisualStyleBackColor = false;
		panel4Button1.Click += new System.EventHandler(panel4Button1_Click);
		panel4Label4.Location = new System.Drawing.Point(1, 282);
		panel4Label4.Name = StringDecoder.LookupString(-1691916826);
		panel4Label4.Size = new System.Drawing.Size(103, 29);
		panel4Label4.TabIndex = 27;
		panel4Label4.Text = StringDecoder.LookupString(-1691916812);
		panel4Label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel4Button2.BackColor = System.Drawing.Color.White;
		panel4Button2.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
		panel4Button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
		panel4Button2.Image = ImageResources.GetServerB();
		panel4Button2.Location = new System.Drawing.Point(33, 95);
		panel4Button2.Name = StringDecoder.LookupString(-1691916905);
		panel4Button2.Size = new System.Drawing.Size(38, 38);
		panel4Button2.TabIndex = 1;
		panel4Button2.UseVisualStyleBackColor = false;
		panel4Button2.Click += new System.EventHandler(panel4Button2_Click);
		extraLabel1.Location = new System.Drawing.Point(459, 530);
		extraLabel1.Name = StringDecoder.LookupString(-1692019072);
		extraLabel1.Size = new System.Drawing.Size(98, 29);
		extraLabel1.TabIndex = 26;
		extraLabel1.Text = StringDecoder.LookupString(-1691916868);
		extraLabel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		menuPanel1.Controls.Add(panel1Label5);
		menuPanel1.Controls.Add(panel1Label1);
		menuPanel1.Controls.Add(panel1Button5);
		menuPanel1.Controls.Add(panel1Label2);
		menuPanel1.Controls.Add(panel1Label3);
		menuPanel1.Controls.Add(panel1Label4);
		menuPanel1.Controls.Add(panel1Button4);
		menuPanel1.Controls.Add(panel1Button3);
		menuPanel1.Controls.Add(panel1Button2);
		menuPanel1.Controls.Add(panel1Button1);
		menuPanel1.Location = new System.Drawing.Point(122, 23);
		menuPanel1.Name = StringDecoder.LookupString(-1692133051);
		menuPanel1.Size = new System.Drawing.Size(105, 406);
		menuPanel1.TabIndex = 15;
		menuPanel1.Visible = false;
		panel1Label5.Location = new System.Drawing.Point(1, 355);
		panel1Label5.Name = StringDecoder.LookupString(-1691936191);
		panel1Label5.Size = new System.Drawing.Size(103, 29);
		panel1Label5.TabIndex = 28;
		panel1Label5.Text = StringDecoder.LookupString(-1691936169);
		panel1Label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel1Label1.Location = new System.Drawing.Point(1, 61);
		panel1Label1.Name = StringDecoder.LookupString(-1692008896);
		panel1Label1.Size = new System.Drawing.Size(103, 29);
		panel1Label1.TabIndex = 25;
		panel1Label1.Text = StringDecoder.LookupString(-1691936133);
		panel1Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel1Button5.BackColor = System.Drawing.Color.White;
		panel1Button5.Image = ImageResources.GetPulldownB();
		panel1Button5.Location = new System.Drawing.Point(33, 316);
		panel1Button5.Name = StringDecoder.LookupString(-1691936225);
		panel1Button5.Size = new System.Drawing.Size(38, 38);
		panel1Button5.TabIndex = 24;
		panel1Button5.UseVisualStyleBackColor = false;
		panel1Button5.Click += new System.EventHandler(panel1Button5_Click);
		panel1Label2.Location = new System.Drawing.Point(1, 134);
		panel1Label2.Name = StringDecoder.LookupString(-1692008847);
		panel1Label2.Size = new System.Drawing.Size(103, 29);
		panel1Label2.TabIndex = 24;
		panel1Label2.Text = StringDecoder.LookupString(-1691936216);
		panel1Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel1Label3.Location = new System.Drawing.Point(1, 208);
		panel1Label3.Name = StringDecoder.LookupString(-1692010112);
		panel1Label3.Size = new System.Drawing.Size(103, 29);
		panel1Label3.TabIndex = 22;
		panel1Label3.Text = StringDecoder.LookupString(-1691936202);
		panel1Label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel1Label4.Location = new System.Drawing.Point(1, 282);
		panel1Label4.Name = StringDecoder.LookupString(-1692009578);
		panel1Label4.Size = new System.Drawing.Size(103, 29);
		panel1Label4.TabIndex = 21;
		panel1Label4.Text = StringDecoder.LookupString(-1691936044);
		panel1Label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel1Button4.BackColor = System.Drawing.Color.White;
		panel1Button4.Image = ImageResources.GetEditB();
		panel1Button4.Location = new System.Drawing.Point(33, 243);
		panel1Button4.Name = StringDecoder.LookupString(-1691936006);
		panel1Button4.Size = new System.Drawing.Size(38, 38);
		panel1Button4.TabIndex = 16;
		panel1Button4.UseVisualStyleBackColor = false;
		panel1Button4.Click += new System.EventHandler(panel1Button4_Click);
		panel1Button3.BackColor = System.Drawing.Color.White;
		panel1Button3.Image = ImageResources.GetCreditCardVisa();
		panel1Button3.Location = new System.Drawing.Point(33, 169);
		panel1Button3.Name = StringDecoder.LookupString(-1691936125);
		panel1Button3.Size = new System.Drawing.Size(38, 38);
		panel1Button3.TabIndex = 2;
		panel1Button3.UseVisualStyleBackColor = false;
		panel1Button3.Click += new System.EventHandler(panel1Button3_Click);
		panel1Button2.BackColor = System.Drawing.Color.White;
		panel1Button2.Image = ImageResources.GetAswThree();
		panel1Button2.Location = new System.Drawing.Point(33, 95);
		panel1Button2.Name = StringDecoder.LookupString(-1691936088);
		panel1Button2.Size = new System.Drawing.Size(38, 38);
		panel1Button2.TabIndex = 1;
		panel1Button2.UseVisualStyleBackColor = false;
		panel1Button2.Click += new System.EventHandler(panel1Button2_Click);
		panel1Button1.BackColor = System.Drawing.Color.White;
		panel1Button1.Image = ImageResources.GetExit();
		panel1Button1.Location = new System.Drawing.Point(33, 22);
		panel1Button1.Name = StringDecoder.LookupString(-1691936073);
		panel1Button1.Size = new System.Drawing.Size(38, 38);
		panel1Button1.TabIndex = 0;
		panel1Button1.UseVisualStyleBackColor = false;
		panel1Button1.Click += new System.EventHandler(panel1Button1_Click);
		panel2Label2.Location = new System.Drawing.Point(1, 134);
		panel2Label2.Name = StringDecoder.LookupString(-1692023325);
		panel2Label2.Size = new System.Drawing.Size(103, 29);
		panel2Label2.TabIndex = 24;
		panel2Label2.Text = StringDecoder.LookupString(-1691935933);
		panel2Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		menuPanel2.Controls.Add(panel2Label4);
		menuPanel2.Controls.Add(panel2Button4);
		menuPanel2.Controls.Add(panel2Label3);
		menuPanel2.Controls.Add(panel2Button3);
		menuPanel2.Controls.Add(panel2Label1);
		menuPanel2.Controls.Add(panel2Button1);
		menuPanel2.Controls.Add(panel2Label2);
		menuPanel2.Controls.Add(panel2Button2);
		menuPanel2.Location = new System.Drawing.Point(232, 46);
		menuPanel2.Name = StringDecoder.LookupString(-1691935895);
		menuPanel2.Size = new System.Drawing.Size(105, 331);
		menuPanel2.TabIndex = 16;
		menuPanel2.Visible = false;
		panel2Label4.Location = new System.Drawing.Point(1, 282);
		panel2Label4.Name = StringDecoder.LookupString(-1692131990);
		panel2Label4.Size = new System.Drawing.Size(103, 29);
		panel2Label4.TabIndex = 30;
		panel2Label4.Text = StringDecoder.LookupString(-1691935883);
		panel2Label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel2Button4.BackColor = System.Drawing.Color.White;
		panel2Button4.Image = ImageResources.GetPulldownB();
		panel2Button4.Location = new System.Drawing.Point(33, 243);
		panel2Button4.Name = StringDecoder.LookupString(-1691935974);
		panel2Button4.Size = new System.Drawing.Size(38, 38);
		panel2Button4.TabIndex = 29;
		panel2Button4.UseVisualStyleBackColor = false;
		panel2Button4.Click += new System.EventHandler(panel2Button4_Click);
		panel2Label3.Location = new System.Drawing.Point(1, 208);
		panel2Label3.Name = StringDecoder.LookupString(-1691935939);
		panel2Label3.Size = new System.Drawing.Size(103, 29);
		panel2Label3.TabIndex = 28;
		panel2Label3.Text = StringDecoder.LookupString(-1691935949);
		panel2Label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel2Button3.BackColor = System.Drawing.Color.White;
		panel2Button3.Image = ImageResources.GetScale();
		panel2Button3.Location = new System.Drawing.Point(33, 169);
		panel2Button3.Name = StringDecoder.LookupString(-1691935791);
		panel2Button3.Size = new System.Drawing.Size(38, 38);
		panel2Button3.TabIndex = 27;
		panel2Button3.UseVisualStyleBackColor = false;
		panel2Button3.Click += new System.EventHandler(panel2Button3_Click);
		panel2Label1.Location = new System.Drawing.Point(1, 61);
		panel2Label1.Name = StringDecoder.LookupString(-1691935747);
		panel2Label1.Size = new System.Drawing.Size(103, 29);
		panel2Label1.TabIndex = 26;
		panel2Label1.Text = StringDecoder.LookupString(-1691935757);
		panel2Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel2Button1.BackColor = System.Drawing.Color.White;
		panel2Button1.Image = ImageResources.GetPulldownTouch3();
		panel2Button1.Location = new System.Drawing.Point(33, 22);
		panel2Button1.Name = StringDecoder.LookupString(-1691935852);
		panel2Button1.Size = new System.Drawing.Size(38, 38);
		panel2Button1.TabIndex = 25;
		panel2Button1.UseVisualStyleBackColor = false;
		panel2Button1.Click += new System.EventHandler(panel2Button1_Click);
		panel2Button2.BackColor = System.Drawing.Color.White;
		panel2Button2.Image = ImageResources.GetScale();
		panel2Button2.Location = new System.Drawing.Point(33, 95);
		panel2Button2.Name = StringDecoder.LookupString(-1691935833);
		panel2Button2.Size = new System.Drawing.Size(38, 38);
		panel2Button2.TabIndex = 0;
		panel2Button2.UseVisualStyleBackColor = false;
		panel2Button2.Click += new System.EventHandler(panel2Button2_Click);
		extraLabel2.Location = new System.Drawing.Point(220, 467);
		extraLabel2.Name = StringDecoder.LookupString(-1691935823);
		extraLabel2.Size = new System.Drawing.Size(98, 29);
		extraLabel2.TabIndex = 30;
		extraLabel2.Text = StringDecoder.LookupString(-1691936675);
		extraLabel2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel3Label3.Location = new System.Drawing.Point(1, 208);
		panel3Label3.Name = StringDecoder.LookupString(-1691936669);
		panel3Label3.Size = new System.Drawing.Size(103, 29);
		panel3Label3.TabIndex = 27;
		panel3Label3.Text = StringDecoder.LookupString(-1691936655);
		panel3Label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel3Label2.Location = new System.Drawing.Point(1, 134);
		panel3Label2.Name = StringDecoder.LookupString(-1692023371);
		panel3Label2.Size = new System.Drawing.Size(103, 29);
		panel3Label2.TabIndex = 23;
		panel3Label2.Text = StringDecoder.LookupString(-1691936752);
		panel3Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel3Label1.Location = new System.Drawing.Point(1, 61);
		panel3Label1.Name = StringDecoder.LookupString(-1691936714);
		panel3Label1.Size = new System.Drawing.Size(103, 29);
		panel3Label1.TabIndex = 25;
		panel3Label1.Text = StringDecoder.LookupString(-1691936572);
		panel3Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		menuPanel5.Controls.Add(panel5Label5);
		menuPanel5.Controls.Add(panel5Label3);
		menuPanel5.Controls.Add(panel5Button4);
		menuPanel5.Controls.Add(panel5Label4);
		menuPanel5.Controls.Add(panel5Label2);
		menuPanel5.Controls.Add(panel5Label1);
		menuPanel5.Controls.Add(panel5Button3);
		menuPanel5.Controls.Add(panel5Button2);
		menuPanel5.Controls.Add(panel5Button1);
		menuPanel5.Controls.Add(panel5Button5);
		menuPanel5.Location = new System.Drawing.Point(562, 114);
		menuPanel5.Name = StringDecoder.LookupString(-1691936534);
		menuPanel5.Size = new System.Drawing.Size(105, 400);
		menuPanel5.TabIndex = 17;
		menuPanel5.Visible = false;
		panel5Label5.Location = new System.Drawing.Point(1, 355);
		panel5Label5.Name = StringDecoder.LookupString(-1691936523);
		panel5Label5.Size = new System.Drawing.Size(103, 29);
		panel5Label5.TabIndex = 30;
		panel5Label5.Text = StringDecoder.LookupString(-1691936629);
		panel5Label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel5Label3.Location = new System.Drawing.Point(1, 208);
		panel5Label3.Name = StringDecoder.LookupString(-1692131450);
		panel5Label3.Size = new System.Drawing.Size(103, 29);
		panel5Label3.TabIndex = 25;
		panel5Label3.Text = StringDecoder.LookupString(-1691936612);
		panel5Label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel5Button4.BackColor = System.Drawing.Color.White;
		panel5Button4.Image = ImageResources.GetPulldownF();
		panel5Button4.Location = new System.Drawing.Point(33, 243);
		panel5Button4.Name = StringDecoder.LookupString(-1691936577);
		panel5Button4.Size = new System.Drawing.Size(38, 38);
		panel5Button4.TabIndex = 28;
		panel5Button4.UseVisualStyleBackColor = false;
		panel5Button4.Click += new System.EventHandler(panel5Button4_Click);
		panel5Label4.Location = new System.Drawing.Point(1, 282);
		panel5Label4.Name = StringDecoder.LookupString(-1691936435);
		panel5Label4.Size = new System.Drawing.Size(103, 29);
		panel5Label4.TabIndex = 29;
		panel5Label4.Text = StringDecoder.LookupString(-1691936445);
		panel5Label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel5Label2.Location = new System.Drawing.Point(1, 134);
		panel5Label2.Name = StringDecoder.LookupString(-1692010436);
		panel5Label2.Size = new System.Drawing.Size(103, 29);
		panel5Label2.TabIndex = 24;
		panel5Label2.Text = StringDecoder.LookupString(-1691936428);
		panel5Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel5Label1.Location = new System.Drawing.Point(1, 61);
		panel5Label1.Name = StringDecoder.LookupString(-1692010313);
		panel5Label1.Size = new System.Drawing.Size(103, 29);
		panel5Label1.TabIndex = 23;
		panel5Label1.Text = StringDecoder.LookupString(-1691936392);
		panel5Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel5Button3.BackColor = System.Drawing.Color.White;
		panel5Button3.Image = ImageResources.GetMoveright();
		panel5Button3.Location = new System.Drawing.Point(33, 169);
		panel5Button3.Name = StringDecoder.LookupString(-1691936485);
		panel5Button3.Size = new System.Drawing.Size(38, 38);
		panel5Button3.TabIndex = 16;
		panel5Button3.UseVisualStyleBackColor = false;
		panel5Button3.Click += new System.EventHandler(panel5Button3_Click);
		panel5Button2.BackColor = System.Drawing.Color.White;
		panel5Button2.Image = ImageResources.GetSetting();
		panel5Button2.Location = new System.Drawing.Point(33, 95);
		panel5Button2.Name = StringDecoder.LookupString(-1691936451);
		panel5Button2.Size = new System.Drawing.Size(38, 38);
		panel5Button2.TabIndex = 1;
		panel5Button2.UseVisualStyleBackColor = false;
		panel5Button2.Click += new System.EventHandler(panel5Button2_Click);
		panel5Button1.BackColor = System.Drawing.Color.White;
		panel5Button1.Image = ImageResources.GetMenu();
		panel5Button1.Location = new System.Drawing.Point(33, 22);
		panel5Button1.Name = StringDecoder.LookupString(-1691936312);
		panel5Button1.Size = new System.Drawing.Size(38, 38);
		panel5Button1.TabIndex = 0;
		panel5Button1.UseVisualStyleBackColor = false;
		panel5Button1.Click += new System.EventHandler(panel5Button1_Click);
		panel5Button5.BackColor = System.Drawing.Color.White;
		panel5Button5.Font = new System.Drawing.Font(StringDecoder.LookupString(-1692018941), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		panel5Button5.ForeColor = System.Drawing.Color.DarkSlateGray;
		panel5Button5.Image = ImageResources.GetMoveup();
		panel5Button5.Location = new System.Drawing.Point(33, 316);
		panel5Button5.Name = StringDecoder.LookupString(-1691936295);
		panel5Button5.Size = new System.Drawing.Size(38, 38);
		panel5Button5.TabIndex = 1;
		panel5Button5.Text = StringDecoder.LookupString(-1692018089);
		panel5Button5.TextAlign = System.Drawing.ContentAlignment.TopLeft;
		panel5Button5.UseVisualStyleBackColor = false;
		panel5Button5.Click += new System.EventHandler(panel5Button5_Click);
		menuPanel6.Controls.Add(panel6Label5);
		menuPanel6.Controls.Add(panel6Button5);
		menuPanel6.Controls.Add(panel6Label4);
		menuPanel6.Controls.Add(panel6Label2);
		menuPanel6.Controls.Add(panel6Label3);
		menuPanel6.Controls.Add(panel6Label1);
		menuPanel6.Controls.Add(panel6Button1);
		menuPanel6.Controls.Add(panel6Button4);
		menuPanel6.Controls.Add(panel6Button2);
		menuPanel6.Controls.Add(panel6Button3);
		menuPanel6.Location = new System.Drawing.Point(672, 136);
		menuPanel6.Name = StringDecoder.LookupString(-1691936276);
		menuPanel6.Size = new System.Drawing.Size(105, 410);
		menuPanel6.TabIndex = 18;
		menuPanel6.Visible = false;
		panel6Label5.Location = new System.Drawing.Point(1, 355);
		panel6Label5.Name = StringDecoder.LookupString(-1692023517);
		panel6Label5.Size = new System.Drawing.Size(103, 29);
		panel6Label5.TabIndex = 29;
		panel6Label5.Text = StringDecoder.LookupString(-1691936258);
		panel6Label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel6Button5.BackColor = System.Drawing.Color.White;
		panel6Button5.Image = ImageResources.GetPulldownB();
		panel6Button5.Location = new System.Drawing.Point(33, 316);
		panel6Button5.Name = StringDecoder.LookupString(-1691936381);
		panel6Button5.Size = new System.Drawing.Size(38, 38);
		panel6Button5.TabIndex = 27;
		panel6Button5.UseVisualStyleBackColor = false;
		panel6Button5.Click += new System.EventHandler(panel6Button5_Click);
		panel6Label4.Location = new System.Drawing.Point(1, 282);
		panel6Label4.Name = StringDecoder.LookupString(-1692058445);
		panel6Label4.Size = new System.Drawing.Size(103, 29);
		panel6Label4.TabIndex = 26;
		panel6Label4.Text = StringDecoder.LookupString(-1691936341);
		panel6Label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel6Label2.Location = new System.Drawing.Point(1, 134);
		panel6Label2.Name = StringDecoder.LookupString(-1692023570);
		panel6Label2.Size = new System.Drawing.Size(103, 29);
		panel6Label2.TabIndex = 25;
		panel6Label2.Text = StringDecoder.LookupString(-1692044832);
		panel6Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel6Label3.Location = new System.Drawing.Point(1, 208);
		panel6Label3.Name = StringDecoder.LookupString(-1692050790);
		panel6Label3.Size = new System.Drawing.Size(103, 29);
		panel6Label3.TabIndex = 24;
		panel6Label3.Text = StringDecoder.LookupString(-1692044816);
		panel6Label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel6Label1.Location = new System.Drawing.Point(1, 61);
		panel6Label1.Name = StringDecoder.LookupString(-1692058452);
		panel6Label1.Size = new System.Drawing.Size(103, 29);
		panel6Label1.TabIndex = 23;
		panel6Label1.Text = StringDecoder.LookupString(-1691936321);
		panel6Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel6Button1.BackColor = System.Drawing.Color.White;
		panel6Button1.Image = ImageResources.GetPulldownTouch2();
		panel6Button1.Location = new System.Drawing.Point(33, 22);
		panel6Button1.Name = StringDecoder.LookupString(-1691935158);
		panel6Button1.Size = new System.Drawing.Size(38, 38);
		panel6Button1.TabIndex = 18;
		panel6Button1.UseVisualStyleBackColor = false;
		panel6Button1.Click += new System.EventHandler(panel6Button1_Click);
		panel6Button4.BackColor = System.Drawing.Color.White;
		panel6Button4.Image = ImageResources.GetVehicle();
		panel6Button4.Location = new System.Drawing.Point(33, 243);
		panel6Button4.Name = StringDecoder.LookupString(-1691935146);
		panel6Button4.Size = new System.Drawing.Size(38, 38);
		panel6Button4.TabIndex = 16;
		panel6Button4.UseVisualStyleBackColor = false;
		panel6Button4.Click += new System.EventHandler(panel6Button4_Click);
		panel6Button2.BackColor = System.Drawing.Color.White;
		panel6Button2.Image = ImageResources.GetMoveleft();
		panel6Button2.Location = new System.Drawing.Point(33, 95);
		panel6Button2.Name = StringDecoder.LookupString(-1691935133);
		panel6Button2.Size = new System.Drawing.Size(38, 38);
		panel6Button2.TabIndex = 2;
		panel6Button2.UseVisualStyleBackColor = false;
		panel6Button2.Click += new System.EventHandler(panel6Button2_Click);
		panel6Button3.BackColor = System.Drawing.Color.White;
		panel6Button3.Image = ImageResources.GetMoveup();
		panel6Button3.Location = new System.Drawing.Point(33, 169);
		panel6Button3.Name = StringDecoder.LookupString(-1691935224);
		panel6Button3.Size = new System.Drawing.Size(38, 38);
		panel6Button3.TabIndex = 1;
		panel6Button3.UseVisualStyleBackColor = false;
		panel6Button3.Click += new System.EventHandler(panel6Button3_Click);
		extraLabel3.Location = new System.Drawing.Point(434, 621);
		extraLabel3.Name = StringDecoder.LookupString(-1692058885);
		extraLabel3.Size = new System.Drawing.Size(98, 29);
		extraLabel3.TabIndex = 31;
		extraLabel3.Text = StringDecoder.LookupString(-1691935209);
		extraLabel3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		extraLabel3.Visible = false;
		panel8Label3.Location = new System.Drawing.Point(1, 208);
		panel8Label3.Name = StringDecoder.LookupString(-1691935197);
		panel8Label3.Size = new System.Drawing.Size(103, 29);
		panel8Label3.TabIndex = 27;
		panel8Label3.Text = StringDecoder.LookupString(-1691935031);
		panel8Label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		menuPanel8.Controls.Add(panel8Label3);
		menuPanel8.Controls.Add(panel8Label4);
		menuPanel8.Controls.Add(panel8Button4);
		menuPanel8.Controls.Add(panel8Label2);
		menuPanel8.Controls.Add(panel8Label1);
		menuPanel8.Controls.Add(panel8Button1);
		menuPanel8.Controls.Add(panel8Button3);
		menuPanel8.Controls.Add(panel8Button2);
		menuPanel8.Location = new System.Drawing.Point(895, 182);
		menuPanel8.Name = StringDecoder.LookupString(-1691935018);
		menuPanel8.Size = new System.Drawing.Size(105, 332);
		menuPanel8.TabIndex = 19;
		menuPanel8.Visible = false;
		panel8Label4.Location = new System.Drawing.Point(1, 282);
		panel8Label4.Name = StringDecoder.LookupString(-1691935001);
		panel8Label4.Size = new System.Drawing.Size(103, 29);
		panel8Label4.TabIndex = 30;
		panel8Label4.Text = StringDecoder.LookupString(-1691934986);
		panel8Label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel8Button4.BackColor = System.Drawing.Color.White;
		panel8Button4.Image = ImageResources.GetFaq();
		panel8Button4.Location = new System.Drawing.Point(33, 243);
		panel8Button4.Name = StringDecoder.LookupString(-1691935076);
		panel8Button4.Size = new System.Drawing.Size(38, 38);
		panel8Button4.TabIndex = 29;
		panel8Button4.UseVisualStyleBackColor = false;
		panel8Button4.Click += new System.EventHandler(panel8Button4_Click);
		panel8Label2.Location = new System.Drawing.Point(1, 134);
		panel8Label2.Name = StringDecoder.LookupString(-1691935057);
		panel8Label2.Size = new System.Drawing.Size(103, 29);
		panel8Label2.TabIndex = 27;
		panel8Label2.Text = StringDecoder.LookupString(-1691935052);
		panel8Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel8Label1.Location = new System.Drawing.Point(1, 61);
		panel8Label1.Name = StringDecoder.LookupString(-1691934888);
		panel8Label1.Size = new System.Drawing.Size(103, 29);
		panel8Label1.TabIndex = 25;
		panel8Label1.Text = StringDecoder.LookupString(-1692134766);
		panel8Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel8Button1.BackColor = System.Drawing.Color.White;
		panel8Button1.Image = ImageResources.GetRegistrationE();
		panel8Button1.Location = new System.Drawing.Point(33, 22);
		panel8Button1.Name = StringDecoder.LookupString(-1691934866);
		panel8Button1.Size = new System.Drawing.Size(38, 38);
		panel8Button1.TabIndex = 16;
		panel8Button1.UseVisualStyleBackColor = false;
		panel8Button1.Click += new System.EventHandler(panel8Button1_Click);
		panel8Button3.BackColor = System.Drawing.Color.White;
		panel8Button3.Image = ImageResources.GetRegistrationB();
		panel8Button3.Location = new System.Drawing.Point(33, 169);
		panel8Button3.Name = StringDecoder.LookupString(-1691934863);
		panel8Button3.Size = new System.Drawing.Size(38, 38);
		panel8Button3.TabIndex = 0;
		panel8Button3.UseVisualStyleBackColor = false;
		panel8Button3.Click += new System.EventHandler(panel8Button3_Click);
		panel8Button2.BackColor = System.Drawing.Color.White;
		panel8Button2.Font = new System.Drawing.Font(StringDecoder.LookupString(-1692093933), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		panel8Button2.Image = ImageResources.GetCabinetsA();
		panel8Button2.Location = new System.Drawing.Point(33, 95);
		panel8Button2.Name = StringDecoder.LookupString(-1691934945);
		panel8Button2.Size = new System.Drawing.Size(38, 38);
		panel8Button2.TabIndex = 2;
		panel8Button2.UseVisualStyleBackColor = false;
		panel8Button2.Click += new System.EventHandler(panel8Button2_Click);
		extraLabel4.Location = new System.Drawing.Point(223, 595);
		extraLabel4.Name = StringDecoder.LookupString(-1692009815);
		extraLabel4.Size = new System.Drawing.Size(98, 16);
		extraLabel4.TabIndex = 26;
		extraLabel4.Text = StringDecoder.LookupString(-1691934940);
		extraLabel4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		extraTextBox1.BackColor = System.Drawing.Color.FromArgb(225, 225, 230);
		extraTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
		extraTextBox1.Location = new System.Drawing.Point(322, 521);
		extraTextBox1.Multiline = true;
		extraTextBox1.Name = StringDecoder.LookupString(-1691908977);
		extraTextBox1.Size = new System.Drawing.Size(73, 21);
		extraTextBox1.TabIndex = 15;
		extraTextBox1.Text = StringDecoder.LookupString(-1692044832);
		extraTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		extraTextBox2.BackColor = System.Drawing.Color.FromArgb(225, 225, 230);
		extraTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
		extraTextBox2.Location = new System.Drawing.Point(226, 530);
		extraTextBox2.Multiline = true;
		extraTextBox2.Name = StringDecoder.LookupString(-1691908961);
		extraTextBox2.Size = new System.Drawing.Size(98, 16);
		extraTextBox2.TabIndex = 14;
		extraTextBox2.Text = StringDecoder.LookupString(-1691934920);
		extraTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		menuButton8.Location = new System.Drawing.Point(0, 560);
		menuButton8.Name = StringDecoder.LookupString(-1691916715);
		menuButton8.Size = new System.Drawing.Size(112, 23);
		menuButton8.TabIndex = 20;
		menuButton8.Text = StringDecoder.LookupString(-1691917967);
		menuButton8.UseVisualStyleBackColor = true;
		menuButton8.Click += new System.EventHandler(MenuButton_Click);
		quickPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		quickPanel.Controls.Add(quickTextBox5);
		quickPanel.Controls.Add(quickButton5);
		quickPanel.Controls.Add(quickTextBox4);
		quickPanel.Controls.Add(quickTextBox3);
		quickPanel.Controls.Add(quickTextBox2);
		quickPanel.Controls.Add(quickTextBox1);
		quickPanel.Controls.Add(quickButton4);
		quickPanel.Controls.Add(quickButton3);
		quickPanel.Controls.Add(quickButton2);
		quickPanel.Controls.Add(quickButton1);
		quickPanel.Location = new System.Drawing.Point(1025, 0);
		quickPanel.Name = StringDecoder.LookupString(-1691934772);
		quickPanel.Size = new System.Drawing.Size(104, 673);
		quickPanel.TabIndex = 21;
		quickTextBox5.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
		quickTextBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
		quickTextBox5.Location = new System.Drawing.Point(6, 409);
		quickTextBox5.Multiline = true;
		quickTextBox5.Name = StringDecoder.LookupString(-1691934760);
		quickTextBox5.Size = new System.Drawing.Size(95, 20);
		quickTextBox5.TabIndex = 23;
		quickTextBox5.Text = StringDecoder.LookupString(-1691934940);
		quickTextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		quickButton5.Image = ImageResources.GetBook();
		quickButton5.Location = new System.Drawing.Point(32, 365);
		quickButton5.Name = StringDecoder.LookupString(-1691934744);
		quickButton5.Size = new System.Drawing.Size(45, 45);
		quickButton5.TabIndex = 22;
		quickButton5.UseVisualStyleBackColor = true;
		quickButton5.Click += new System.EventHandler(quickButton5_Click);
		quickTextBox4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
		quickTextBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
		quickTextBox4.Location = new System.Drawing.Point(20, 326);
		quickTextBox4.Multiline = true;
		quickTextBox4.Name = StringDecoder.LookupString(-1692032498);
		quickTextBox4.Size = new System.Drawing.Size(69, 33);
		quickTextBox4.TabIndex = 21;
		quickTextBox4.Text = StringDecoder.LookupString(-1691934728);
		quickTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		quickTextBox3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
		quickTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
		quickTextBox3.Location = new System.Drawing.Point(20, 241);
		quickTextBox3.Multiline = true;
		quickTextBox3.Name = StringDecoder.LookupString(-1691934845);
		quickTextBox3.Size = new System.Drawing.Size(70, 33);
		quickTextBox3.TabIndex = 20;
		quickTextBox3.Text = StringDecoder.LookupString(-1691934829);
		quickTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		quickTextBox2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
		quickTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
		quickTextBox2.Location = new System.Drawing.Point(7, 161);
		quickTextBox2.Multiline = true;
		quickTextBox2.Name = StringDecoder.LookupString(-1691934789);
		quickTextBox2.Size = new System.Drawing.Size(94, 33);
		quickTextBox2.TabIndex = 19;
		quickTextBox2.Text = StringDecoder.LookupString(-1692018776);
		quickTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		quickTextBox1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
		quickTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
		quickTextBox1.Location = new System.Drawing.Point(20, 81);
		quickTextBox1.Multiline = true;
		quickTextBox1.Name = StringDecoder.LookupString(-1691935669);
		quickTextBox1.Size = new System.Drawing.Size(70, 33);
		quickTextBox1.TabIndex = 18;
		quickTextBox1.Text = StringDecoder.LookupString(-1691935653);
		quickTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		quickButton4.Image = ImageResources.GetEditB();
		quickButton4.Location = new System.Drawing.Point(32, 280);
		quickButton4.Name = StringDecoder.LookupString(-1691935647);
		quickButton4.Size = new System.Drawing.Size(45, 44);
		quickButton4.TabIndex = 16;
		quickButton4.UseVisualStyleBackColor = true;
		quickButton4.Click += new System.EventHandler(panel1Button4_Click);
		quickButton3.Image = ImageResources.GetCreditCardVisa();
		quickButton3.Location = new System.Drawing.Point(32, 198);
		quickButton3.Name = StringDecoder.LookupString(-1691935626);
		quickButton3.Size = new System.Drawing.Size(45, 45);
		quickButton3.TabIndex = 2;
		quickButton3.UseVisualStyleBackColor = true;
		quickButton3.Click += new System.EventHandler(panel1Button3_Click);
		quickButton2.Font = new System.Drawing.Font(StringDecoder.LookupString(-1692018941), 8.25f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
		quickButton2.Image = ImageResources.GetAswThree();
		quickButton2.Location = new System.Drawing.Point(32, 116);
		quickButton2.Name = StringDecoder.LookupString(-1691935715);
		quickButton2.Size = new System.Drawing.Size(45, 45);
		quickButton2.TabIndex = 1;
		quickButton2.UseVisualStyleBackColor = true;
		quickButton2.Click += new System.EventHandler(panel1Button2_Click);
		quickButton1.Image = ImageResources.GetExit();
		quickButton1.Location = new System.Drawing.Point(32, 36);
		quickButton1.Name = StringDecoder.LookupString(-1691935698);
		quickButton1.Size = new System.Drawing.Size(45, 45);
		quickButton1.TabIndex = 0;
		quickButton1.UseVisualStyleBackColor = true;
		quickButton1.Click += new System.EventHandler(panel1Button1_Click);
		menuButton7.Location = new System.Drawing.Point(0, 138);
		menuButton7.Name = StringDecoder.LookupString(-1691916726);
		menuButton7.Size = new System.Drawing.Size(112, 23);
		menuButton7.TabIndex = 22;
		menuButton7.Text = StringDecoder.LookupString(-1692132093);
		menuButton7.UseVisualStyleBackColor = true;
		menuButton7.Click += new System.EventHandler(MenuButton_Click);
		menuPanel7.Controls.Add(panel7Label4);
		menuPanel7.Controls.Add(panel7Button4);
		menuPanel7.Controls.Add(panel7Label5);
		menuPanel7.Controls.Add(panel7Label3);
		menuPanel7.Controls.Add(panel7Label2);
		menuPanel7.Controls.Add(panel7Label1);
		menuPanel7.Controls.Add(panel7Button1);
		menuPanel7.Controls.Add(panel7Button5);
		menuPanel7.Controls.Add(panel7Button3);
		menuPanel7.Controls.Add(panel7Button2);
		menuPanel7.Location = new System.Drawing.Point(785, 159);
		menuPanel7.Name = StringDecoder.LookupString(-1691935688);
		menuPanel7.Size = new System.Drawing.Size(105, 406);
		menuPanel7.TabIndex = 23;
		menuPanel7.Visible = false;
		panel7Label4.Location = new System.Drawing.Point(1, 282);
		panel7Label4.Name = StringDecoder.LookupString(-1692009942);
		panel7Label4.Size = new System.Drawing.Size(103, 29);
		panel7Label4.TabIndex = 29;
		panel7Label4.Text = StringDecoder.LookupString(-1692012420);
		panel7Label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel7Button4.BackColor = System.Drawing.Color.White;
		panel7Button4.Image = ImageResources.GetBookmarks();
		panel7Button4.Location = new System.Drawing.Point(33, 243);
		panel7Button4.Name = StringDecoder.LookupString(-1691935541);
		panel7Button4.Size = new System.Drawing.Size(38, 38);
		panel7Button4.TabIndex = 28;
		panel7Button4.UseVisualStyleBackColor = false;
		panel7Button4.Click += new System.EventHandler(panel7Button4_Click);
		panel7Label5.Location = new System.Drawing.Point(1, 355);
		panel7Label5.Name = StringDecoder.LookupString(-1692009761);
		panel7Label5.Size = new System.Drawing.Size(103, 29);
		panel7Label5.TabIndex = 26;
		panel7Label5.Text = StringDecoder.LookupString(-1691935533);
		panel7Label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel7Label5.Visible = false;
		panel7Label3.Location = new System.Drawing.Point(1, 208);
		panel7Label3.Name = StringDecoder.LookupString(-1692058981);
		panel7Label3.Size = new System.Drawing.Size(103, 29);
		panel7Label3.TabIndex = 25;
		panel7Label3.Text = StringDecoder.LookupString(-1692012531);
		panel7Label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel7Label2.Location = new System.Drawing.Point(1, 134);
		panel7Label2.Name = StringDecoder.LookupString(-1692058976);
		panel7Label2.Size = new System.Drawing.Size(103, 29);
		panel7Label2.TabIndex = 24;
		panel7Label2.Text = StringDecoder.LookupString(-1692069032);
		panel7Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel7Label1.Location = new System.Drawing.Point(1, 61);
		panel7Label1.Name = StringDecoder.LookupString(-1692058531);
		panel7Label1.Size = new System.Drawing.Size(103, 29);
		panel7Label1.TabIndex = 23;
		panel7Label1.Text = StringDecoder.LookupString(-1692052212);
		panel7Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		panel7Button1.BackColor = System.Drawing.Color.White;
		panel7Button1.Image = ImageResources.GetAdd32();
		panel7Button1.Location = new System.Drawing.Point(33, 22);
		panel7Button1.Name = StringDecoder.LookupString(-1691935489);
		panel7Button1.Size = new System.Drawing.Size(38, 38);
		panel7Button1.TabIndex = 16;
		panel7Button1.UseVisualStyleBackColor = false;
		panel7Button1.Click += new System.EventHandler(panel7Button1_Click);
		panel7Button5.BackColor = System.Drawing.Color.White;
		panel7Button5.Enabled = false;
		panel7Button5.Image = ImageResources.GetUpdate32();
		panel7Button5.Location = new System.Drawing.Point(33, 316);
		panel7Button5.Name = StringDecoder.LookupString(-1691935610);
		panel7Button5.Size = new System.Drawing.Size(38, 38);
		panel7Button5.TabIndex = 2;
		panel7Button5.UseVisualStyleBackColor = false;
		panel7Button5.Visible = false;
		panel7Button5.Click += new System.EventHandler(panel7Button5_Click);
		panel7Button3.BackColor = System.Drawing.Color.White;
		panel7Button3.Image = ImageResources.GetPrinter32();
		panel7Button3.Location = new System.Drawing.Point(33, 169);
		panel7Button3.Name = StringDecoder.LookupString(-1691935576);
		panel7Button3.Size = new System.Drawing.Size(38, 38);
		panel7Button3.TabIndex = 1;
		panel7Button3.UseVisualStyleBackColor = false;
		panel7Button3.Click += new System.EventHandler(panel7Button3_Click);
		panel7Button2.BackColor = System.Drawing.Color.White;
		panel7Button2.Image = ImageResources.GetDel32();
		panel7Button2.Location = new System.Drawing.Point(33, 95);
		panel7Button2.Name = StringDecoder.LookupString(-1691935567);
		panel7Button2.Size = new System.Drawing.Size(38, 38);
		panel7Button2.TabIndex = 0;
		panel7Button2.UseVisualStyleBackColor = false;
		panel7Button2.Click += new System.EventHandler(panel7Button2_Click);
		enableTimer.Interval = 500;
		enableTimer.Tick += new System.EventHandler(enableTimer_Tick);
		menuPanel3.Controls.Add(panel3Label3);
		menuPanel3.Controls.Add(panel3Button1);
		menuPanel3.Controls.Add(panel3Button3);
		menuPanel3.Controls.Add(panel3Label1);
		menuPanel3.Controls.Add(panel3Button2);
		menuPanel3.Controls.Add(panel3Label2);
		menuPanel3.Location = new System.Drawing.Point(342, 68);
		menuPanel3.Name = StringDecoder.LookupString(-1691935400);
		menuPanel3.Size = new System.Drawing.Size(105, 256);
		menuPanel3.TabIndex = 28;
		menuPanel3.Visible = false;
		panel3Button1.BackColor = System.Drawing.Color.White;
		panel3Button1.Image = ImageResources.GetServerA();
		panel3Button1.Location = new System.Drawing.Point(33, 22);
		panel3Button1.Name = StringDecoder.LookupString(-1691935377);
		panel3Button1.Size = new System.Drawing.Size(38, 38);
		panel3Button1.TabIndex = 24;
		panel3Button1.UseVisualStyleBackColor = false;
		panel3Button1.Click += new System.EventHandler(panel3Button1_Click);
		panel3Button3.BackColor = System.Drawing.Color.White;
		panel3Button3.Image = ImageResources.GetSearch();
		panel3Button3.Location = new System.Drawing.Point(33, 169);
		panel3Button3.Name = StringDecoder.LookupString(-1691935364);
		panel3Button3.Size = new System.Drawing.Size(38, 38);
		panel3Button3.TabIndex = 26;
		panel3Button3.UseVisualStyleBackColor = false;
		panel3Button3.Click += new System.EventHandler(panel3Button3_Click);
		panel3Button2.BackColor = System.Drawing.Color.White;
		panel3Button2.Image = ImageResources.GetSearch();
		panel3Button2.Location = new System.Drawing.Point(33, 95);
		panel3Button2.Name = StringDecoder.LookupString(-1691935480);
		panel3Button2.Size = new System.Drawing.Size(38, 38);
		panel3Button2.TabIndex = 16;
		panel3Button2.UseVisualStyleBackColor = false;
		panel3Button2.Click += new System.EventHandler(panel3Button2_Click);
		menuButton3.Location = new System.Drawing.Point(0, 46);
		menuButton3.Name = StringDecoder.LookupString(-1691917938);
		menuButton3.Size = new System.Drawing.Size(112, 23);
		menuButton3.TabIndex = 29;
		menuButton3.Text = StringDecoder.LookupString(-1691935468);
		menuButton3.UseVisualStyleBackColor = true;
		menuButton3.Click += new System.EventHandler(MenuButton_Click);
		panel6Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[4] { panel6MenuItem1, panel6MenuItem2, panel6MenuItem3, panel6MenuItem4 });
		panel6Menu.Name = StringDecoder.LookupString(-1692008566);
		panel6Menu.Size = new System.Drawing.Size(174, 92);
		panel6MenuItem1.Name = StringDecoder.LookupString(-1691935453);
		panel6MenuItem1.Size = new System.Drawing.Size(173, 22);
		panel6MenuItem1.Text = StringDecoder.LookupString(-1691879910);
		panel6MenuItem1.Click += new System.EventHandler(panel6MenuItem1_Click);
		panel6MenuItem2.Name = StringDecoder.LookupString(-1691935437);
		panel6MenuItem2.Size = new System.Drawing.Size(173, 22);
		panel6MenuItem2.Text = StringDecoder.LookupString(-1691879927);
		panel6MenuItem2.Click += new System.EventHandler(panel6MenuItem2_Click);
		panel6MenuItem3.Name = StringDecoder.LookupString(-1691935293);
		panel6MenuItem3.Size = new System.Drawing.Size(173, 22);
		panel6MenuItem3.Text = StringDecoder.LookupString(-1691879897);
		panel6MenuItem3.Visible = false;
		panel6MenuItem3.Click += new System.EventHandler(panel6MenuItem3_Click);
		panel6MenuItem4.Name = StringDecoder.LookupString(-1691935277);
		panel6MenuItem4.Size = new System.Drawing.Size(173, 22);
		panel6MenuItem4.Text = StringDecoder.LookupString(-1691935262);
		panel6MenuItem4.Click += new System.EventHandler(panel6MenuItem4_Click);
		panel5Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[2] { panel5MenuItem1, panel5MenuItem2 });
		panel5Menu.Name = StringDecoder.LookupString(-1692008566);
		panel5Menu.Size = new System.Drawing.Size(170, 48);
		panel5MenuItem1.Name = StringDecoder.LookupString(-1691935349);
		panel5MenuItem1.Size = new System.Drawing.Size(169, 22);
		panel5MenuItem1.Text = StringDecoder.LookupString(-1692092712);
		panel5MenuItem1.Click += new System.EventHandler(panel5MenuItem1_Click);
		panel5MenuItem2.Name = StringDecoder.LookupString(-1691935333);
		panel5MenuItem2.Size = new System.Drawing.Size(169, 22);
		panel5MenuItem2.Text = StringDecoder.LookupString(-1691935323);
		panel5MenuItem2.Click += new System.EventHandler(panel5MenuItem2_Click);
		panel4Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[2] { panel4MenuItem1, panel4MenuItem2 });
		panel4Menu.Name = StringDecoder.LookupString(-1692008566);
		panel4Menu.Size = new System.Drawing.Size(135, 48);
		panel4MenuItem1.Name = StringDecoder.LookupString(-1691938227);
		panel4MenuItem1.Size = new System.Drawing.Size(134, 22);
		panel4MenuItem1.Text = StringDecoder.LookupString(-1691879853);
		panel4MenuItem1.Click += new System.EventHandler(panel4MenuItem1_Click);
		panel4MenuItem2.Name = StringDecoder.LookupString(-1691938209);
		panel4MenuItem2.Size = new System.Drawing.Size(134, 22);
		panel4MenuItem2.Text = StringDecoder.LookupString(-1691938197);
		panel4MenuItem2.Click += new System.EventHandler(panel4MenuItem2_Click);
		extraButton1.BackColor = System.Drawing.Color.White;
		extraButton1.BackgroundImage = ImageResources.GetPulldownC();
		extraButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		extraButton1.Location = new System.Drawing.Point(465, 565);
		extraButton1.Name = StringDecoder.LookupString(-1691938187);
		extraButton1.Size = new System.Drawing.Size(44, 44);
		extraButton1.TabIndex = 30;
		extraButton1.UseVisualStyleBackColor = false;
		extraButton1.Visible = false;
		extraButton1.Click += new System.EventHandler(extraButton1_Click);
		extraButton2.BackColor = System.Drawing.Color.White;
		extraButton2.Image = ImageResources.GetEditA();
		extraButton2.Location = new System.Drawing.Point(245, 422);
		extraButton2.Name = StringDecoder.LookupString(-1691938274);
		extraButton2.Size = new System.Drawing.Size(44, 44);
		extraButton2.TabIndex = 29;
		extraButton2.UseVisualStyleBackColor = false;
		extraButton2.Click += new System.EventHandler(extraButton2_Click);
		scrollUpButton.Image = ImageResources.GetFaqA();
		scrollUpButton.Location = new System.Drawing.Point(93, 186);
		scrollUpButton.Name = StringDecoder.LookupString(-1691938262);
		scrollUpButton.Size = new System.Drawing.Size(19, 18);
		scrollUpButton.TabIndex = 17;
		scrollUpButton.UseVisualStyleBackColor = true;
		scrollUpButton.Visible = false;
		scrollUpButton.Click += new System.EventHandler(ScrollButton_Click);
		extraButton3.BackColor = System.Drawing.Color.White;
		extraButton3.Image = ImageResources.GetUp();
		extraButton3.Location = new System.Drawing.Point(923, 13);
		extraButton3.Name = StringDecoder.LookupString(-1691938242);
		extraButton3.Size = new System.Drawing.Size(44, 44);
		extraButton3.TabIndex = 26;
		extraButton3.UseVisualStyleBackColor = false;
		extraButton3.Click += new System.EventHandler(extraButton3_Click);
		scrollDownButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		scrollDownButton.Font = new System.Drawing.Font(StringDecoder.LookupString(-1692018941), 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		scrollDownButton.Image = ImageResources.GetPrinterA();
		scrollDownButton.Location = new System.Drawing.Point(93, 632);
		scrollDownButton.Name = StringDecoder.LookupString(-1691916684);
		scrollDownButton.Size = new System.Drawing.Size(19, 18);
		scrollDownButton.TabIndex = 22;
		scrollDownButton.UseVisualStyleBackColor = true;
		scrollDownButton.Visible = false;
		scrollDownButton.Click += new System.EventHandler(ScrollButton_Click);
		extraButton4.BackColor = System.Drawing.Color.White;
		extraButton4.Image = ImageResources.GetBook();
		extraButton4.Location = new System.Drawing.Point(245, 546);
		extraButton4.Name = StringDecoder.LookupString(-1691938103);
		extraButton4.Size = new System.Drawing.Size(44, 44);
		extraButton4.TabIndex = 23;
		extraButton4.UseVisualStyleBackColor = false;
		extraButton4.Click += new System.EventHandler(quickButton5_Click);
		extraButton5.Image = ImageResources.GetMoveleft();
		extraButton5.Location = new System.Drawing.Point(336, 476);
		extraButton5.Name = StringDecoder.LookupString(-1691938082);
		extraButton5.Size = new System.Drawing.Size(44, 44);
		extraButton5.TabIndex = 2;
		extraButton5.UseVisualStyleBackColor = true;
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		Controls.Add(menuButton1);
		Controls.Add(menuButton2);
		Controls.Add(menuButton3);
		Controls.Add(menuButton4);
		Controls.Add(menuButton5);
		Controls.Add(menuButton6);
		Controls.Add(menuButton7);
		Controls.Add(menuButton8);
		Controls.Add(extraButton1);
		Controls.Add(extraLabel3);
		Controls.Add(extraLabel2);
		Controls.Add(extraLabel1);
		Controls.Add(extraButton2);
		Controls.Add(scrollUpButton);
		Controls.Add(extraButton3);
		Controls.Add(scrollDownButton);
		Controls.Add(extraLabel4);
		Controls.Add(extraButton4);
		Controls.Add(extraTextBox1);
		Controls.Add(extraButton5);
		Controls.Add(extraTextBox2);
		Controls.Add(menuPanel7);
		Controls.Add(quickPanel);
		Controls.Add(menuPanel8);
		Controls.Add(menuPanel1);
		Controls.Add(menuPanel4);
		Controls.Add(menuPanel5);
		Controls.Add(menuPanel6);
		Controls.Add(menuPanel2);
		Controls.Add(menuPanel3);
		Name = StringDecoder.LookupString(-1691938065);
		base.Size = new System.Drawing.Size(1186, 673);
		base.Load += new System.EventHandler(SidebarControl_Load);
		base.Resize += new System.EventHandler(SidebarControl_Resize);
		menuPanel4.ResumeLayout(false);
		menuPanel1.ResumeLayout(false);
		menuPanel2.ResumeLayout(false);
		menuPanel5.ResumeLayout(false);
		menuPanel6.ResumeLayout(false);
		menuPanel8.ResumeLayout(false);
		quickPanel.ResumeLayout(false);
		quickPanel.PerformLayout();
		menuPanel7.ResumeLayout(false);
		menuPanel3.ResumeLayout(false);
		panel6Menu.ResumeLayout(false);
		panel5Menu.ResumeLayout(false);
		panel4Menu.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
}
