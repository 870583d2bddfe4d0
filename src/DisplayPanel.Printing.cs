/*
 * Prints the rows of itemsGrid as a paged report and switches the panel between an edit view and a
 * customer view. The print framework calls PrintReportPage once per page. Two fields carry state
 * between those calls: printRowIndex holds the next grid row to print and lastRowCount holds the
 * page number. Page one gets the profile header, the logo and four label/value boxes, and later
 * pages get a compact three-box header; after the last page both fields go back to zero.
 * EnterEditMode and ExitEditMode change column visibility, row visibility, panels and the editMode
 * flag, and the print handler reads that flag to choose its captions and profile.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

public sealed partial class DisplayPanel : UserControl
{
    /// <summary>
    /// Draws one page per call and sets HasMorePages to ask for another. Before the first call,
    /// lastRowCount must be 0 so that this call counts as page 1, and printRowIndex must be the
    /// first row to print. Columns 0, 3, 4 and 5 are hidden while the page is laid out and set
    /// visible again at the end of every call.
    /// </summary>
    private void PrintReportPage(object sender, PrintPageEventArgs e)
      {
        // Read once here and used as the reference value in the mode 5 header boxes on both kinds
        // of page.
        var referenceText = amountBox.Text;
        
        // GetFooter fills this through its out parameter. Edit mode prints the footer's Note and
        // the other modes print its Value; an empty result means no footer line is drawn and no
        // space is kept for one.
        Tagged footer = default(Tagged);
        AppHelpers.GetFooter(out footer);
        string footerText = footer.Value;
        if ((editMode)) {
          footerText = footer.Note;
        }
        
        
        // All four print fonts use AppHelpers.PrintFontName and differ only in size: 14 for the
        // title, 12 for headers and boxes, 10 for item rows and remarks, 8 used only as a spacing
        // step between rows.
        Font titleFont = new Font(AppHelpers.PrintFontName, 14);
        Font headerFont = new Font(AppHelpers.PrintFontName, 12);
        Font bodyFont = new Font(AppHelpers.PrintFontName, 10);
        Font smallFont = new Font(AppHelpers.PrintFontName, 8);
        // Edit mode prints the header from profile 1. Both remaining branches load the profile of
        // userId.
        Profile profile = default(Profile);
        if ((editMode)) {
          profile = AppHelpers.GetProfile(1);
        } else if ((GetMode() == 5)) {
          profile = AppHelpers.GetProfile(userId);
        } else {
          profile = AppHelpers.GetProfile(userId);
        }
        
        
        
        
        string label = string.Empty;
        // Page geometry, in the page's graphics units. For example, PageBounds of 850 by 1100
        // gives printWidth 750, rightEdge 800, printHeight 1005, bottomEdge 1050 and footerY 1035.
        int topMargin = 45;
        int bottomMargin = 50;
        int leftMargin = 50;
        int rightMargin = 50;
        int printWidth;
        int printHeight;
        int rightEdge;
        int bottomEdge;
        int footerY;
        printWidth = ((e.PageBounds.Width - leftMargin) 
                    - rightMargin);
        printHeight = ((e.PageBounds.Height - topMargin) 
                    - bottomMargin);
        rightEdge = (leftMargin + printWidth);
        bottomEdge = (topMargin + printHeight);
        footerY = (bottomEdge - 15);
        // The column loops below skip hidden columns, so hiding 3 and 4 here keeps them out of the
        // printed table. The visibility of columns 0 and 5 is saved first so it can be restored
        // after drawing.
        itemsGrid.Columns[3].Visible = false;
        itemsGrid.Columns[4].Visible = false;
        bool column0Visible;
        column0Visible = itemsGrid.Columns[0].Visible;
        itemsGrid.Columns[0].Visible = false;
        bool column5Visible;
        column5Visible = itemsGrid.Columns[5].Visible;
        itemsGrid.Columns[5].Visible = false;
        
        
        int rowHeight = 0;
        int y = 0;
        Pen pen = new Pen(Color.Black, 1F);
        Point lineStart = new Point(0, 0);
        Point lineEnd = new Point(0, 0);
        int col = 0;
        int x = 0;
        string prefix = string.Empty;
        // Page counter. It is incremented before anything is drawn, so the first call of a print
        // job sees 1 and the checks for page one compare against 1.
        lastRowCount = (lastRowCount + 1);
        StringFormat format = new StringFormat(StringFormat.GenericTypographic);
        StringFormat leftFormat = new StringFormat(StringFormat.GenericTypographic);
        StringFormat rightFormat = new StringFormat(StringFormat.GenericTypographic);
        StringFormat centerFormat = new StringFormat(StringFormat.GenericTypographic);
        // Both rectangles are 500 wide and end at rightEdge, so right-aligned text in them lines
        // up with the right margin.
        Rectangle titleRect = new Rectangle((rightEdge - 500), topMargin, 500, 30);
        Rectangle addressRect = new Rectangle((rightEdge - 500), (topMargin + 25), 500, 170);
        // The print timestamp appears only on the first page and only when AppHelpers.MainSeriesPrintTimestamp is set.
        if (((lastRowCount == 1) 
                    && AppHelpers.MainSeriesPrintTimestamp)) {
          // Drawn at y 5, above the top margin, from the local clock's short date and short time.
          e.Graphics.DrawString(("Imprim (s) " + (DateTime.Now.ToShortDateString() + ("  "
                    + DateTime.Now.ToShortTimeString()))), headerFont, Brushes.Black, leftMargin, 5, format);
        }
        
        
        // Page one only: the profile label is drawn right-aligned in titleRect. Below it, the
        // address fields are joined into one string that wraps inside addressRect.
        if ((lastRowCount == 1)) {
            rightFormat.Alignment = StringAlignment.Far;
            e.Graphics.DrawString(profile.Label, titleFont, Brushes.Black, titleRect,
                        rightFormat);
          // Each field is followed by a single space even when it is empty, so missing parts leave
          // extra spaces rather than gaps in the order.
          var address = string.Empty;
          address = (address + (profile.Description + " "));
          address = (address + (profile.Street + " "));
          address = (address + (profile.City + " "));
          address = (address + (profile.Region + " "));
          address = (address + (profile.PostalCode + " "));
          address = (address + (profile.Country + " "));
          address = (address + (profile.Phone + " "));
          address = (address + profile.Email);
          e.Graphics.DrawString(address, headerFont, Brushes.Black, addressRect, rightFormat);
        }
        // Only the X and Y of this rectangle are used, as the point where the logo is drawn. Its
        // 380 by 140 size sets no limit on the image.
        Rectangle logoRect = new Rectangle(leftMargin, topMargin, 380, 140);
        // On page one the rest of the layout is pushed down by 35 when the profile has a phone, or
        // by 17 when it has only a country, to clear the longer address block. Rectangles built
        // from topMargin after this point move with it; titleRect, addressRect and logoRect do
        // not.
        if ((lastRowCount == 1)) {
          if ((profile.Phone != string.Empty)) {
            topMargin = (topMargin + 35);
          } else if ((profile.Country != string.Empty)) {
            topMargin = (topMargin + 17);
          }
          
        }
        
        // Four label/value pairs stacked 33 apart under the heading. Labels are 150 wide and
        // values 170, ending at rightEdge; with rightEdge 800, labels span 480 to 630 and values
        // 630 to 800.
        Rectangle headingRect = new Rectangle((rightEdge - 320), (topMargin + 160), 320, 36);
        Rectangle box1Label = new Rectangle((rightEdge - 320), (topMargin + 207), 150, 33);
        Rectangle box1Value = new Rectangle((rightEdge - 170), (topMargin + 207), 170, 33);
        Rectangle box2Label = new Rectangle((rightEdge - 320), (topMargin + 240), 150, 33);
        Rectangle box2Value = new Rectangle((rightEdge - 170), (topMargin + 240), 170, 33);
        Rectangle box3Label = new Rectangle((rightEdge - 320), (topMargin + 273), 150, 33);
        Rectangle box3Value = new Rectangle((rightEdge - 170), (topMargin + 273), 170, 33);
        Rectangle box4Label = new Rectangle((rightEdge - 320), (topMargin + 306), 150, 33);
        Rectangle box4Value = new Rectangle((rightEdge - 170), (topMargin + 306), 170, 33);
        Rectangle partyRect = new Rectangle(leftMargin, (topMargin + 160), 380, 180);
        // With a footer, the totals block is lifted by 25 so it clears the footer line. footerY
        // was computed from bottomEdge before this shift and does not move.
        if ((footerText != string.Empty)) {
          bottomEdge = (bottomEdge - 25);
        }
        
        // The totals block is five rows, each 25 high, stacked upward from bottomEdge. With
        // bottomEdge 1050 the rows start at 1025 (total), 1000 (tax), 975 (subtotal), 950 (extra)
        // and 925 (note and sum). sumRect.Top also marks the lowest point item rows may reach.
        Rectangle totalLabelRect = new Rectangle((rightEdge - 270), (bottomEdge - 25), 170, 25);
        Rectangle totalValueRect = new Rectangle((rightEdge - 100), (bottomEdge - 25), 100, 25);
        Rectangle taxRateRect = new Rectangle((rightEdge - 270), (bottomEdge - 50), 50, 25);
        Rectangle taxBaseRect = new Rectangle((rightEdge - 220), (bottomEdge - 50), 120, 25);
        Rectangle taxValueRect = new Rectangle((rightEdge - 100), (bottomEdge - 50), 100, 25);
        Rectangle subtotalLabelRect = new Rectangle((rightEdge - 270), (bottomEdge - 75), 170, 25);
        Rectangle subtotalValueRect = new Rectangle((rightEdge - 100), (bottomEdge - 75), 100, 25);
        Rectangle extraRateRect = new Rectangle((rightEdge - 270), (bottomEdge - 100), 50, 25);
        Rectangle extraCurrencyRect = new Rectangle((rightEdge - 220), (bottomEdge - 100), 120, 25);
        Rectangle extraValueRect = new Rectangle((rightEdge - 100), (bottomEdge - 100), 100, 25);
        Rectangle noteRect = new Rectangle((rightEdge - 270), (bottomEdge - 125), 170, 25);
        Rectangle sumRect = new Rectangle((rightEdge - 100), (bottomEdge - 125), 100, 25);
        // Remarks area at the bottom left, 450 by 110, starting 108 above bottomEdge so it sits
        // beside the totals block.
        Rectangle remarksRect = new Rectangle(leftMargin, (bottomEdge - 108), 450, 110);
        // One rectangle per grid column, indexed the same way as the columns. Indexes 6 and 7 are
        // used directly below, so the grid must have at least eight columns.
        var columnRects = new Rectangle[itemsGrid.ColumnCount];
        string docKind;
        // The caption word used in headings and labels. Modes 8 and 9 use the second fixed text
        // instead of the first.
        docKind = "ÇÍÑËÈÇ";
        if (((GetMode() == 8) 
                    || (GetMode() == 9))) {
          docKind = "ÆÎÑÛÊÎÉ";
        }
        
        
        // Pages after the first get a compact header: a title line with the page number, then
        // three label/value boxes at the top margin. The text in the boxes depends on GetMode and
        // editMode.
        if ((lastRowCount > 1)) {
            leftFormat.Alignment = StringAlignment.Near;
            leftFormat.LineAlignment = StringAlignment.Center;
            centerFormat.Alignment = StringAlignment.Center;
            centerFormat.LineAlignment = StringAlignment.Center;
            rightFormat.LineAlignment = StringAlignment.Center;
          string headerTitle;
          string label1;
          string value1;
          string label2;
          string value2;
          string label3;
          string value3;
          headerTitle = string.Empty;
          label1 = string.Empty;
          value1 = string.Empty;
          label2 = string.Empty;
          value2 = string.Empty;
          label3 = string.Empty;
          value3 = string.Empty;
          // Mode 5 takes its prefix from personNameBox and uses the reference and date fields.
          // Every other mode takes it from altNameBox and uses codeBox with dateStartPicker.
          switch (GetMode()) {
          case 5:
                if (((personNameBox.Visible 
                            && (personNameBox.Text != string.Empty)))) {
                  prefix = (personNameBox.Text + " ");
                }
                
                // When AppHelpers.MainSeriesCompanyPrefix is false the name prefix is replaced by a single space.
                if ((AppHelpers.MainSeriesCompanyPrefix == false)) {
                  prefix = " ";
                }
                
                // In edit mode the boxes show, in order, nameBox, the due date, and the prefixed
                // reference. Otherwise they show the prefixed reference, the entry date and the
                // customer name.
                if ((editMode == true)) {
                  headerTitle = "ÇÍÀ×ÈÒÅË";
                  label1 = "ÄÀÒÀ";
                  value1 = nameBox.Text;
                  label2 = "ÇÀÊÀÇ";
                  value2 = dueDatePicker.Value.ToShortDateString();
                  label3 = (AppHelpers.ContactCaption + "/ÊÀÍÖ.ÇÀÊÀÇ");
                  value3 = (prefix + referenceText);
                } else {
                  headerTitle = (AppHelpers.ContactCaption + " ");
                  label1 = "/ÊÀÍÖ.ÇÀÊÀÇ";
                  value1 = (prefix + referenceText);
                  label2 = "ÇÀÊÀÇ";
                  value2 = entryDatePicker.Value.ToShortDateString();
                  label3 = "ÏÎÊÓÏÀÒÅËÜ";
                  value3 = customerNameBox.Text;
                }
                
                break;
          default:
                if (((altNameBox.Visible 
                            && (altNameBox.Text != string.Empty)))) {
                  prefix = (altNameBox.Text + " ");
                }
                
                if ((AppHelpers.MainSeriesCompanyPrefix == false)) {
                  prefix = " ";
                }
                
                headerTitle = (("ÍÀ×ÈÒÅË ËÈÑÒÊÈ " + docKind) + " ");
                label1 = ("ÒÎ×ÊÀ ÂÛÄÀ×È " + docKind + "Í ÑÊËÀÄ" );
                // Codes shorter than four characters are zero-padded on the left, so "42" prints
                // as "0042". Longer codes are printed unchanged.
                value1 = (prefix + codeBox.Text.PadLeft(4, '0'));
                label2 = (docKind + " ÄÀÒÀ");
                value2 = dateStartPicker.Value.ToShortDateString();
                // Only the third label changes for modes 8 and 9; its value is the customer name
                // in every non-5 mode.
                if (((GetMode() == 8) 
                            || (GetMode() == 9))) {
                  label3 = "ÏÐÈ×ÈÍÀ ÇÀÊÀÇ À";
                } else {
                  label3 = "ÏÎÊÓÏÀÒÅËÜ";
                }
                
                value3 = customerNameBox.Text;
                break;
          }
          // The title line joins the header title, the category text, a fixed caption and the
          // current page number, drawn at the top-left corner of the margins.
          e.Graphics.DrawString((headerTitle + " " 
                        + (categoryBox.Text + (" ÂÅÐÑÈß " + lastRowCount))), headerFont, Brushes.Black, leftMargin, topMargin, format);
          // On continuation pages the first three box pairs move up to start at topMargin and sit
          // 33 apart. They replace the page-one offsets of 207, 240 and 273; box 4 is not drawn on
          // these pages.
          box1Label.Y = topMargin;
          box1Value.Y = topMargin;
          box2Label.Y = (topMargin + 33);
          box2Value.Y = (topMargin + 33);
          box3Label.Y = (topMargin + 66);
          box3Value.Y = (topMargin + 66);
          e.Graphics.DrawRectangle(pen, box1Label);
          e.Graphics.DrawRectangle(pen, box2Label);
          e.Graphics.DrawRectangle(pen, box3Label);
          format.Alignment = StringAlignment.Near;
          e.Graphics.DrawString((" " + label1), headerFont, Brushes.Black, box1Label, leftFormat);
          e.Graphics.DrawString((" " + label2), headerFont, Brushes.Black, box2Label, leftFormat);
          e.Graphics.DrawString((" " + label3), headerFont, Brushes.Black, box3Label, leftFormat);
          e.Graphics.DrawRectangle(pen, box1Value);
          e.Graphics.DrawRectangle(pen, box2Value);
          e.Graphics.DrawRectangle(pen, box3Value);
          format.Alignment = StringAlignment.Center;
          e.Graphics.DrawString((" " + value1), headerFont, Brushes.Black, box1Value, leftFormat);
          e.Graphics.DrawString((" " + value2), headerFont, Brushes.Black, box2Value, leftFormat);
          e.Graphics.DrawString((" " + value3), headerFont, Brushes.Black, box3Value, leftFormat);
          // The column header rule is placed 50 below the top of the third value box.
          y = (box3Value.Y + 50);
        } else {
          // GetLogo returns a path and a flag. When the flag is set, a copy of the image has its
          // resolution forced to 96 dpi before drawing. DrawImage at a point sizes the image by
          // its resolution, so this makes the printed size follow the pixel count at 96 per inch.
          // An exception from loading or drawing is caught with no action, and the page is printed
          // without a logo.
          var logoInfo = AppHelpers.GetLogo();
          string logoPath = logoInfo.Item1;
          bool fixResolution = logoInfo.Item2;
          try {
            if (fixResolution) {
              System.Drawing.Bitmap logo = new System.Drawing.Bitmap(System.Drawing.Image.FromFile(logoPath));
              logo.SetResolution(96.0F, 96.0F);
              e.Graphics.DrawImage(logo, logoRect.X, logoRect.Y);
            } else {
              e.Graphics.DrawImage(Image.FromFile(logoPath), logoRect.X, logoRect.Y);
            }
          }
          catch {
          }
          e.Graphics.DrawRectangle(pen, headingRect);
          leftFormat.Alignment = StringAlignment.Near;
          leftFormat.LineAlignment = StringAlignment.Center;
          centerFormat.Alignment = StringAlignment.Center;
          centerFormat.LineAlignment = StringAlignment.Center;
          rightFormat.LineAlignment = StringAlignment.Center;
          // The heading is centered in headingRect. Box 3 is filled only in mode 5 with edit mode
          // on, or in the other modes when extraDateMenu is checked; otherwise it is left as an
          // empty frame.
          switch (GetMode()) {
          case 5:
                            if (((personNameBox.Visible 
                                        && (personNameBox.Text != string.Empty)))) {
                              // This path trims the person name, which the continuation-page
                              // header does not.
                              prefix = (personNameBox.Text.Trim() + " ");
                            }
                            
                            string heading = (" " + AppHelpers.ContactCaption);
                            if (editMode)
                            {
                                heading = " ÇÀÊÀÇ×ÈÊ";
                            }
                            format.Alignment = StringAlignment.Center;
                            e.Graphics.DrawString(heading, titleFont, Brushes.Black, headingRect, centerFormat);
                            format.Alignment = StringAlignment.Near;
                        if ((editMode == true)) {
                            e.Graphics.DrawString("ÄÀÒÀ", headerFont, Brushes.Black, box1Label, leftFormat);
                            e.Graphics.DrawString((" " + nameBox.Text), headerFont, Brushes.Black, box1Value, leftFormat);
                            e.Graphics.DrawString(" ÄÀÒÀ", headerFont, Brushes.Black, box2Label, leftFormat);
                            e.Graphics.DrawString((" " + dueDatePicker.Value.ToShortDateString()), headerFont, Brushes.Black, box2Value, leftFormat);
                            e.Graphics.DrawString((" " + (AppHelpers.ContactCaption + "/ÊÀÍÖ.ÇÀÊÀÇ")), headerFont, Brushes.Black, box3Label, leftFormat);
                            e.Graphics.DrawString((" " + (prefix + referenceText)), headerFont, Brushes.Black, box3Value, leftFormat);
                        } else {
                            e.Graphics.DrawString("/ÊÀÍÖ.ÇÀÊÀÇ", headerFont, Brushes.Black, box1Label, leftFormat);
                            e.Graphics.DrawString((" " + (prefix + referenceText)), headerFont, Brushes.Black, box1Value, leftFormat);
                            e.Graphics.DrawString(" ÄÀÒÀ", headerFont, Brushes.Black, box2Label, leftFormat);
                            e.Graphics.DrawString((" " + entryDatePicker.Value.ToShortDateString()), headerFont, Brushes.Black, box2Value, leftFormat);
                        }

                        break;
                    
          default:
                            if (((altNameBox.Visible 
                                        && (altNameBox.Text != string.Empty)))) {
                              prefix = (altNameBox.Text + " ");
                            }
                            format.Alignment = StringAlignment.Center;
                            e.Graphics.DrawString((" " + docKind), titleFont, Brushes.Black, headingRect, centerFormat);
                            format.Alignment = StringAlignment.Near;
                            e.Graphics.DrawString(("ÍÀ×ÈÒÅË " + (docKind + "Í ÑÊËÀÄ")), headerFont, Brushes.Black, box1Label, leftFormat);
                            e.Graphics.DrawString((" " + (prefix + codeBox.Text.PadLeft(4, '0'))), headerFont, Brushes.Black, box1Value, leftFormat);
                            e.Graphics.DrawString((" " + (docKind + " ÄÀÒÀ")), headerFont, Brushes.Black, box2Label, leftFormat);
                            e.Graphics.DrawString((" " + dateStartPicker.Value.ToShortDateString()), headerFont, Brushes.Black, box2Value, leftFormat);
                            if ((extraDateMenu.Checked == true))
                            {
                                e.Graphics.DrawString("ÑÄÀÒÜ", headerFont, Brushes.Black, box3Label, leftFormat);
                                e.Graphics.DrawString((" " + dueDatePicker2.Value.ToShortDateString()), headerFont, Brushes.Black, box3Value, leftFormat);
                            }
                            break;
         }

        // The box 4 label depends on the mode; its value is always the customer name.
        if (((GetMode() == 8) 
                    || (GetMode() == 9))) {
          e.Graphics.DrawString("ÑÒ.ÂÛÄÀ×È", headerFont, Brushes.Black, box4Label, leftFormat);
        } else {
          e.Graphics.DrawString("ÏÎÊÓÏÀÒÅËÜ", headerFont, Brushes.Black, box4Label, leftFormat);
        }
        
        e.Graphics.DrawString((" " + customerNameBox.Text), headerFont, Brushes.Black, box4Value, leftFormat);

        // Borders are drawn after the text, for all four pairs, whether or not a value was
        // written.
        e.Graphics.DrawRectangle(pen, box1Label);
        e.Graphics.DrawRectangle(pen, box1Value);
        e.Graphics.DrawRectangle(pen, box2Label);
        e.Graphics.DrawRectangle(pen, box2Value);
        e.Graphics.DrawRectangle(pen, box3Label);
        e.Graphics.DrawRectangle(pen, box3Value);
        e.Graphics.DrawRectangle(pen, box4Label);
        e.Graphics.DrawRectangle(pen, box4Value);
        format.LineAlignment = StringAlignment.Near;
        // The border is drawn at full size, then the rectangle is shrunk by 6 horizontally and 3
        // vertically, so the wrapped party text keeps a gap from the frame.
        e.Graphics.DrawRectangle(pen, partyRect);
        partyRect.Inflate(-6, -3);
        if (editMode) {
            label = "ÇÀÊÀÇ×ÈÊ: ";
        } else {
            label = AppHelpers.ContactCaption + ": ";
        }

        e.Graphics.DrawString((label + (anchorBox.Text 
                        + (" " + contactBox.Text))), headerFont, Brushes.Black, partyRect, format);
        // The header rule goes two line heights below the party box. Those heights come from the
        // control's own Font, not from a print font, and partyRect here is already the shrunk
        // rectangle.
        y = ((partyRect.Y 
                    + (partyRect.Height + this.Font.Height)));
        y = (y + this.Font.Height);
        }
        // A rule across the full print width separates the header from the table; column captions
        // start half a line below it.
        lineStart.X = leftMargin;
        lineEnd.X = rightEdge;
        lineStart.Y = y;
        lineEnd.Y = y;
        e.Graphics.DrawLine(pen, lineStart, lineEnd);
        y = (y + (this.Font.Height / 2));
        // Columns are laid out from right to left, starting 30 in from rightEdge and walking down
        // to column 1; column 0 is never placed. Visible columns 10, 11, 12, 13 and 15 get fixed
        // widths, other visible columns use their grid width, and hidden columns get 0. Each
        // rectangle's left edge is the running x after its width is subtracted. For example, with
        // rightEdge 800 and only columns 13 and 12 visible, column 13 spans 700 to 770 and column
        // 12 spans 600 to 700.
        x = (rightEdge - 30);
        col = (itemsGrid.ColumnCount - 1);
        for (; (col > 0); col = (col - 1)) {
            if (itemsGrid.Columns[col].Visible) {
              switch (col) {
              case 11:
                  columnRects[col].Width = 80;
                  break;
              case 12:
                  columnRects[col].Width = 100;
                  break;
              case 13:
                  columnRects[col].Width = 70;
                  break;
              case 10:
                  columnRects[col].Width = 80;
                  break;
              case 15:
                  columnRects[col].Width = 100;
                  break;
              default:
                  columnRects[col].Width = itemsGrid.Columns[col].Width;
                  break;
              }
              
            } else {
                columnRects[col].Width = 0;
            }

            // The 400 height only gives the caption text room. Row drawing later moves each
            // rectangle's Y and keeps this size.
            columnRects[col].Height = 400;
            x = (x - columnRects[col].Width);
            columnRects[col].Location = new Point(x, y);
        }

        // Column 6 is stretched from just inside the left margin to the right edge of column 7, so
        // it takes all space left of the numeric columns. For example, with leftMargin 50 and
        // column 7 ending at 400, its width is 345. If column 7 is hidden, its width is 0 and it
        // ends at its own left edge.
        columnRects[6].Location = new Point((leftMargin + 5), y);
        columnRects[6].Width = (columnRects[7].Right - columnRects[6].Left);

        columnRects[6].Height = 400;
        col = 0;
        // Captions are right-aligned except column 6, which is left-aligned. Column 7 gets an
        // empty caption because its values are printed inside column 6. Columns not named in the
        // switch use the grid's header text.
        for (; (col < itemsGrid.ColumnCount); col++) {
            format.Alignment = StringAlignment.Far;
            if (itemsGrid.Columns[col].Visible) {
              switch (col) {
              case 6:
                  label = "ÀÐÒÈÊÓË";
                  format.Alignment = StringAlignment.Near;
                  break;
              case 7:
                  label = string.Empty;
                  break;
              case 8:
                  label = "ÍÎ×Ì";
                  break;
              case 11:
                  label = "ÌÀÒÅÐÈÀË";
                  break;
              case 10:
                  label = "ØÒ. Ê×ÓÒ.";
                  break;
              case 15:
                  label = "ÊÎÍÒÐÀÊÒ";
                  break;
              case 12:
                  label = AppHelpers.ContactColumnHeader;
                  break;
              // Column 13's caption changes when actionState is 5, and edit mode overrides both.
              case 13:
                        label = "ÒÐÅÁÎÂÀÍÈÅ";
                        if ((actionState == 5)) {
                            label = "ÊËß×ÎÁÐÎÉ";
                        }
                        if ((editMode == true)) {
                            label = "×ÀÑÛ/ÌÈÍÓÒÛ";
                            break;
                        }

                        break;
              default:
                  label = itemsGrid.Columns[col].HeaderText ?? string.Empty;
                  break;
              }

            }

            if (itemsGrid.Columns[col].Visible) {
                e.Graphics.DrawString(label, headerFont, Brushes.Black, columnRects[col], format);
            }
        }

        // The table frame runs from three line heights below the caption row down to 10 above the
        // top of the totals block.
        y = (y + (this.Font.Height * 3));
        e.Graphics.DrawRectangle(pen, leftMargin, y, printWidth, ((sumRect.Top - y) - 10));

        // Item rows begin three line heights below the caption row.
        y = (columnRects[6].Y + this.Font.Height);
        y = (y + this.Font.Height);
        y = (y + this.Font.Height);
        int rowIndex;
        string suffix;
        bool morePages = false;
        rowIndex = 0;
        suffix = string.Empty;
        // The loop resumes at printRowIndex, so each page continues where the previous one
        // stopped. The body reads printRowIndex rather than rowIndex; both are advanced once per
        // pass and stay equal.
        rowIndex = printRowIndex;
        for (; (rowIndex < itemsGrid.RowCount); rowIndex++) {
            if (itemsGrid.Rows[printRowIndex].Visible) {
                // y moves down by the previous row's measured height plus one small-font line.
                // rowHeight starts at 0, so the first row on a page drops by only the small-font
                // step.
                y = (y + rowHeight);
                y = (y + smallFont.Height);
                // Column 3's value becomes a suffix on the article text. For example, "A1" becomes
                // "/ A1", while an empty or null value leaves no suffix.
                suffix = (" " + Convert.ToString(itemsGrid[3,printRowIndex].Value)).Trim();
                if ((suffix != string.Empty)) {
                    suffix = ("/ " + suffix);
                }
                
                // The height is measured for the combined text of columns 6 and 7 plus the suffix,
                // wrapped to column 6's width in the body font.
                rowHeight = ((int)(e.Graphics.MeasureString(((itemsGrid[6,printRowIndex].Value + ("  " + (itemsGrid[7,printRowIndex].Value + suffix)))), bodyFont, columnRects[6].Width).Height));
                // A row that does not fit above sumRect.Top minus 10 ends the page. printRowIndex
                // is not advanced, so that row starts the next page. For example, with sumRect.Top
                // 925 and y 900 there are 15 units of room, and a row measuring 16 breaks the
                // page.
                if ((rowHeight > ((sumRect.Top - y) 
                            - 10))) {
                    morePages = true;
                    break;
                }
                col = 0;
                for (; (col < itemsGrid.ColumnCount); col++) {
                    if (itemsGrid.Columns[col].Visible) {
                        // Only Y changes; each column keeps the X computed for the caption row.
                        columnRects[col].Location = new Point(columnRects[col].Left, y);
                        if ((col == 6)) {
                            label = string.Concat( itemsGrid[6,printRowIndex].Value, "  ", itemsGrid[7,printRowIndex].Value, suffix);
                            format.Alignment = StringAlignment.Near;
                        } else {
                          label = string.Concat( itemsGrid[col,printRowIndex].Value);
                          format.Alignment = StringAlignment.Far;
                        }
                        
                      // Columns 7 and 3 are not drawn on their own, because their values already
                      // appear in column 6's combined text.
                      if (col != 7 && col != 3)
                      {
                          e.Graphics.DrawString(label, bodyFont, Brushes.Black, columnRects[col], format);
                      }
                    }
                    
                }
                
            }
            
            // Advanced for hidden rows too, so rows hidden in edit mode are skipped rather than
            // printed later.
            printRowIndex += 1;
        }

      // Only the last page gets the totals block, remarks and footer, and it resets the paging
      // state.
      if (!morePages)
      {
      if ((detailPanel.Visible == true))
      {
        // When flagCheckBox is unchecked, the subtotal row and the tax row swap vertical
        // positions. The subtotal moves to the tax row's Y (bottomEdge minus 50) and the three tax
        // rectangles move to the subtotal's Y (bottomEdge minus 75).
        if ((flagCheckBox.Checked == false))
        {
            int upperY = taxValueRect.Y;
            int lowerY = subtotalValueRect.Y;

            subtotalLabelRect.Y = upperY;
            subtotalValueRect.Y = upperY;
            taxRateRect.Y = lowerY;
            taxBaseRect.Y = lowerY;
            taxValueRect.Y = lowerY;

        }

            e.Graphics.DrawRectangle(pen, sumRect);
            e.Graphics.DrawRectangle(pen, extraRateRect);
            e.Graphics.DrawRectangle(pen, extraCurrencyRect);
            e.Graphics.DrawRectangle(pen, extraValueRect);
            e.Graphics.DrawRectangle(pen, subtotalLabelRect);
            e.Graphics.DrawRectangle(pen, subtotalValueRect);
            e.Graphics.DrawRectangle(pen, taxRateRect);
            e.Graphics.DrawRectangle(pen, taxBaseRect);
            e.Graphics.DrawRectangle(pen, taxValueRect);
            e.Graphics.DrawRectangle(pen, totalLabelRect);
            e.Graphics.DrawRectangle(pen, totalValueRect);
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Center;
            // The note box is drawn only when categoryNoteBox has text, with a fixed prefix in
            // front of the note.
            if ((categoryNoteBox.Text != string.Empty)) {
                e.Graphics.DrawRectangle(pen, noteRect);
                noteRect.Inflate(-5, 0);
                e.Graphics.DrawString(("ÈË. N" + (categoryNoteBox.Text 
                                + " ")), bodyFont, Brushes.Black, noteRect, format);
            }
            
            extraCurrencyRect.Inflate(-5, 0);
            extraRateRect.Inflate(-5, 0);
            // Amounts are compared through ParseNumber, so text that parses to 0 leaves its cell
            // empty.
            if ((AppHelpers.ParseNumber(amountBox3.Text) != 0)) {
                e.Graphics.DrawString((amountBox3.Text + " ÑÒÐ"), headerFont, Brushes.Black, extraRateRect, format);
            }
            
            // The currency is drawn whenever the balance is nonzero. A negative balance is drawn
            // here in the extra value rectangle before it is inset; a positive one is drawn
            // further down after the rectangle is inset by 5.
            if ((AppHelpers.ParseNumber(balanceBox.Text) != 0)) {
                e.Graphics.DrawString(currencyBox.Text, headerFont, Brushes.Black, extraCurrencyRect, format);
                if ((AppHelpers.ParseNumber(balanceBox.Text) < 0)) e.Graphics.DrawString(balanceBox.Text, headerFont, Brushes.Black, extraValueRect, format);
            }
            
            // Each rectangle is inset by 5 horizontally before its text is drawn, so right-aligned
            // values keep clear of the borders already drawn at full size.
            subtotalLabelRect.Inflate(-5, 0);
            e.Graphics.DrawString(descriptionBox2.Text, headerFont, Brushes.Black, subtotalLabelRect, format);
            taxBaseRect.Inflate(-5, 0);
            e.Graphics.DrawString(firstRowLabelBox.Text, headerFont, Brushes.Black, taxBaseRect, format);
            taxRateRect.Inflate(-5, 0);
            e.Graphics.DrawString((descriptionBox.Text + " ÑÒÐ"), headerFont, Brushes.Black, taxRateRect, format);
            totalLabelRect.Inflate(-5, 0);
            e.Graphics.DrawString("ÂÑÅÃÎ*", headerFont, Brushes.Black, totalLabelRect, format);
            format.Alignment = StringAlignment.Far;
            sumRect.Inflate(-5, 0);
            e.Graphics.DrawString(subtotalBox.Text, headerFont, Brushes.Black, sumRect, format);
            if ((AppHelpers.ParseNumber(balanceBox.Text) > 0)) {
                extraValueRect.Inflate(-5, 0);
                e.Graphics.DrawString(balanceBox.Text, headerFont, Brushes.Black, extraValueRect, format);
            }
            
            subtotalValueRect.Inflate(-5, 0);
            e.Graphics.DrawString(amountBox2.Text, headerFont, Brushes.Black, subtotalValueRect, format);
            taxValueRect.Inflate(-5, 0);
            e.Graphics.DrawString(firstRowBox.Text, headerFont, Brushes.Black, taxValueRect, format);
            totalValueRect.Inflate(-5, 0);
            e.Graphics.DrawString(footerNoteBox.Text, headerFont, Brushes.Black, totalValueRect, format);
        }
        
        // Remarks print only while remarksBox is visible, left-aligned and wrapped inside a frame
        // inset by 6 and 3.
        if ((remarksBox.Visible == true)) {
          
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Near;
            e.Graphics.DrawRectangle(pen, remarksRect);
            remarksRect.Inflate(-6, -3);
            e.Graphics.DrawString(remarksBox.Text, bodyFont, Brushes.Black, remarksRect, format);
        }
        
        format.LineAlignment = StringAlignment.Center;
        // The footer is drawn at footerY, which was fixed before bottomEdge was lifted for it.
        if ((footerText != string.Empty)) {
          e.Graphics.DrawString(footerText, headerFont, Brushes.Black, leftMargin, footerY, StringFormat.GenericTypographic);
        }
        
        // This ends the print job. Resetting both fields lets the next print start from row 0 and
        // page 1.
        e.HasMorePages = false;
        this.printRowIndex = 0;
        this.lastRowCount = 0;
      }
      else
      {
          // columnRects[0] is reused as a plain rectangle at bottomEdge to print a fixed prefix
          // and the next page number. Setting HasMorePages makes the framework call this handler
          // again for that page.
          columnRects[0].Y = bottomEdge;
          columnRects[0].X = leftMargin;
          columnRects[0].Width = 500;
          e.Graphics.DrawString(("Ñòð " + (lastRowCount + 1)), headerFont, Brushes.Black, 
                columnRects[0], StringFormat.GenericTypographic);
          e.HasMorePages = true;
      }
      // Runs after every page. Columns 3 and 4 are set visible, while 0 and 5 go back to the
      // values saved at the start of the call.
      itemsGrid.Columns[3].Visible = true;
      itemsGrid.Columns[4].Visible = true;
      itemsGrid.Columns[0].Visible = column0Visible;
      itemsGrid.Columns[5].Visible = column5Visible;


    }
    
    /// <summary>
    /// The warning text depends on whether IsArticleCode accepts the entered name.
    /// </summary>
    private void ShowNameWarning(object sender, EventArgs e) {
      // The message is shown in a message box; the sender and event arguments are not read, so
      // ValidateNameOnLeave can call this with nulls.
      string message = "ÍÅÒ ÑÒÀÒÓÑÀ ÀÐÒÈÊÓËÀ ÄËß ÁÀÐ-ÊÎÄÀ";
      if ((AppHelpers.IsArticleCode(nameBox.Text) == true)) {
        message = "ÍÅÒ ÔÀÉËÀ ÑÎ ÑÒÀÒÓÑÎÌ ÀÐÒÈÊÓËÀ";
      }
      
      MessageBox.Show(message);
    }
    
    /// <summary>
    /// Shows a fixed message in a message box; the arguments are not read.
    /// </summary>
    private void ShowHelpMessage(object sender, EventArgs e) {
      MessageBox.Show("ÄÀ-ÄÀ-äà");
    }
    
    /// <summary>
    /// Switches the panel to the edit view. It brings backdropPanel forward, hides columns 8, 9, 11
    /// and 12, shows 10 and 15, and makes column 13 read-only. It hides rows whose column 13 amount
    /// is 0, then shows the detail panel and recalculates the totals. editMode is set last, and
    /// PrintReportPage reads it to pick captions and the profile.
    /// </summary>
    private void EnterEditMode() {
      backdropPanel.BringToFront();
      this.HideWarning(null, null);
      approveButton.Enabled = false;
      itemsGrid.Columns[8].Visible = false;
      itemsGrid.Columns[9].Visible = false;
      itemsGrid.Columns[11].Visible = false;
      itemsGrid.Columns[12].Visible = false;
      itemsGrid.Columns[10].Visible = true;
      itemsGrid.Columns[15].Visible = true;
      itemsGrid.Columns[13].ReadOnly = true;
      itemsGrid.Columns[13].DefaultCellStyle.BackColor = Color.White;
      int i = 0;
      for (; (i < itemsGrid.RowCount); i++) {
        // ParseNumber decides what counts as 0 here. Hidden rows stay hidden until ExitEditMode,
        // and the print loop skips them.
        if ((AppHelpers.ParseNumber(Convert.ToString(itemsGrid[13,i].Value)) == 0)) {
          itemsGrid.Rows[i].Visible = false;
        }
        
      }
      
      detailPanel.Visible = true;
      subtotalBox.Visible = true;
      this.RecalculateTotals();
      // An empty name is replaced by the placeholder and locked. The remarks then keep their text,
      // because editViewRemarks is copied only for a real name.
      if ((nameBox.Text.Trim() == string.Empty)) {
        nameBox.Text = "00-00000/000";
        nameBox.ReadOnly = true;
      }
      
      if ((nameBox.Text != "00-00000/000")) {
        remarksBox.Text = editViewRemarks;
      }
      
      modeStatusBox.Text = "ÇÀÊÀÇ×ÈÊ: ";
      editMode = true;
    
    }
    
    /// <summary>
    /// Returns to the customer view. Columns 11, 9 and, when hasDifferences is set, 12 are shown;
    /// 10 and 15 are hidden, and column 13 becomes editable with a beige background. Every row is
    /// made visible again, customerViewRemarks is put back into remarksBox, and editMode is
    /// cleared.
    /// </summary>
    private void ExitEditMode() {
      formPanel.BringToFront();
      approveButton.Enabled = true;
        itemsGrid.Columns[11].Visible = true;
        if (hasDifferences == true)
        {
            itemsGrid.Columns[12].Visible = true;
        }
        
      itemsGrid.Columns[10].Visible = false;
      itemsGrid.Columns[15].Visible = false;
      itemsGrid.Columns[13].ReadOnly = false;
      itemsGrid.Columns[13].DefaultCellStyle.BackColor = Color.Beige;
      itemsGrid.Columns[9].Visible = true;
      int i = 0;
      // Makes visible again every row, including those hidden by EnterEditMode.
      for (; (i < itemsGrid.RowCount); i++) {
        itemsGrid.Rows[i].Visible = true;
      }
      
      detailPanel.Visible = false;
      subtotalBox.Visible = false;
      this.SetEditing(false);
      remarksBox.Text = customerViewRemarks;
      modeStatusBox.Text = AppHelpers.ContactCaption;
      editMode = false;
    }
    
    /// <summary>
    /// The name is trimmed in place first. The placeholder value, in any letter case, is accepted
    /// at once without validation.
    /// </summary>
    private void ValidateNameOnLeave(object sender, EventArgs e) {
      nameBox.Text = nameBox.Text.Trim();
      if ((nameBox.Text.ToUpper() 
                  == "00-00000/000")) {
      
      return;
      }
      
      // An empty name is allowed. Any other name that IsArticleCode rejects shows the warning and keeps
      // focus in the box.
      if ((((nameBox.Text != string.Empty) 
                  && (AppHelpers.IsArticleCode(nameBox.Text) == false)))) {
        this.ShowNameWarning(null, null);
        nameBox.Focus();
      }
      
    }
    
    /// <summary>
    /// Hands the switch to SetEditing with true; the event arguments are not used.
    /// </summary>
    private void ApplyViewMode(object sender, EventArgs e) {
      this.SetEditing(true);
    }
    
    /// <summary>
    /// Saves the new width under the column's header text. Resizes that happen while AppHelpers
    /// reports a layout load are not saved back.
    /// </summary>
    private void OnColumnResized(object sender, DataGridViewColumnEventArgs e) {
        if ((AppHelpers.IsLayoutLoading() == false)) {
            AppHelpers.SaveColumnWidth(this, ((DataGridView)(sender)), e.Column.HeaderText, e.Column.Width);
        }
    }
    
}
