using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

/// <summary>
/// Prints a grid as a list. A screen adds it to its Controls (hidden) and calls PrintGrid, which takes
/// a copy of the grid's visible columns and rows, then shows the print preview or sends the list
/// to a printer. When the job is over the control takes itself out of the screen and is disposed.
/// </summary>
public class PrintPreviewForm : UserControl
{
	private sealed class PrintColumn
	{
		public string Header;
		public float Width;
		public StringAlignment Alignment;
	}

	private readonly List<PrintColumn> columns = new List<PrintColumn>();
	private readonly List<object[]> rows = new List<object[]>();
	private string title = string.Empty;
	private string subtitle = string.Empty;
	private bool fitToWidth;
	private int nextRow;
	private int pageNumber;
	private Font titleFont;
	private Font textFont;
	private Font headerFont;

	/// <summary>Previews or prints the grid in portrait (see the six-argument form).</summary>
	public void PrintGrid(DataGridView grid, string title, string subtitle, bool fitToWidth, bool preview)
	{
		PrintGrid(grid, title, subtitle, fitToWidth, preview, false);
	}

	/// <summary>
	/// Prints the visible columns and rows of the grid under the title and the subtitle (the
	/// subtitle line is left out when empty). With fitToWidth the columns are scaled to the
	/// page width, otherwise columns that do not fit are left off. With preview the list is shown
	/// in the print preview, from which it can be printed; otherwise the print dialog is shown and
	/// the list is printed. landscape turns the page.
	/// </summary>
	public void PrintGrid(DataGridView grid, string title, string subtitle, bool fitToWidth, bool preview, bool landscape)
	{
		this.title = title ?? string.Empty;
		this.subtitle = subtitle ?? string.Empty;
		this.fitToWidth = fitToWidth;
		TakeGrid(grid);

		Font gridFont = grid.Font ?? Control.DefaultFont;
		titleFont = new Font(gridFont.FontFamily, 12f, FontStyle.Bold);
		textFont = new Font(gridFont.FontFamily, 8f, FontStyle.Regular);
		headerFont = new Font(gridFont.FontFamily, 8f, FontStyle.Bold);

		PrintDocument document = new PrintDocument();
		document.DocumentName = this.title;
		document.DefaultPageSettings.Landscape = landscape;
		document.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
		document.BeginPrint += Document_BeginPrint;
		document.PrintPage += Document_PrintPage;
		try
		{
			if (preview)
			{
				using (PrintPreviewDialog dialog = new PrintPreviewDialog())
				{
					dialog.Document = document;
					dialog.Text = this.title;
					dialog.WindowState = FormWindowState.Maximized;
					dialog.ShowDialog(FindForm());
				}
			}
			else
			{
				using (PrintDialog dialog = new PrintDialog())
				{
					dialog.Document = document;
					dialog.UseEXDialog = true;
					if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
					{
						document.Print();
					}
				}
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, this.title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		finally
		{
			document.Dispose();
			titleFont.Dispose();
			textFont.Dispose();
			headerFont.Dispose();
			if (Parent != null)
			{
				Parent.Controls.Remove(this);
			}
			Dispose();
		}
	}

	/// <summary>Copies the visible columns (in display order) and the visible rows.</summary>
	private void TakeGrid(DataGridView grid)
	{
		columns.Clear();
		rows.Clear();
		// Mono's GetFirstColumn/GetNextColumn return null, so the visible columns are sorted here.
		List<DataGridViewColumn> visible = new List<DataGridViewColumn>();
		foreach (DataGridViewColumn column in grid.Columns)
		{
			if (column.Visible)
			{
				visible.Add(column);
			}
		}
		visible.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
		foreach (DataGridViewColumn c in visible)
		{
			PrintColumn printColumn = new PrintColumn();
			printColumn.Header = c.HeaderText;
			printColumn.Width = c.Width;
			printColumn.Alignment = ToStringAlignment(c.DefaultCellStyle.Alignment);
			columns.Add(printColumn);
		}
		foreach (DataGridViewRow row in grid.Rows)
		{
			if (!row.Visible || row.IsNewRow)
			{
				continue;
			}
			object[] values = new object[visible.Count];
			for (int i = 0; i < visible.Count; i++)
			{
				DataGridViewCell cell = row.Cells[visible[i].Index];
				object value = cell.FormattedValue;
				if (value is Image)
				{
					values[i] = value;
				}
				else
				{
					values[i] = Convert.ToString(value);
				}
			}
			rows.Add(values);
		}
	}

	private static StringAlignment ToStringAlignment(DataGridViewContentAlignment alignment)
	{
		switch (alignment)
		{
			case DataGridViewContentAlignment.TopRight:
			case DataGridViewContentAlignment.MiddleRight:
			case DataGridViewContentAlignment.BottomRight:
				return StringAlignment.Far;
			case DataGridViewContentAlignment.TopCenter:
			case DataGridViewContentAlignment.MiddleCenter:
			case DataGridViewContentAlignment.BottomCenter:
				return StringAlignment.Center;
			default:
				return StringAlignment.Near;
		}
	}

	private void Document_BeginPrint(object sender, PrintEventArgs e)
	{
		nextRow = 0;
		pageNumber = 0;
	}

	private void Document_PrintPage(object sender, PrintPageEventArgs e)
	{
		Graphics g = e.Graphics;
		RectangleF area = e.MarginBounds;
		float y = area.Top;
		pageNumber++;

		g.DrawString(title, titleFont, Brushes.Black, new RectangleF(area.Left, y, area.Width, titleFont.GetHeight(g) * 2));
		y += g.MeasureString(title, titleFont, (int)area.Width).Height + 2;
		if (subtitle.Length > 0)
		{
			SizeF subtitleSize = g.MeasureString(subtitle, textFont, (int)area.Width);
			g.DrawString(subtitle, textFont, Brushes.Black, new RectangleF(area.Left, y, area.Width, subtitleSize.Height));
			y += subtitleSize.Height + 2;
		}
		y += 4;

		// Column widths on paper: scaled to the page width, or as on screen up to the last column
		// that still fits.
		float total = 0;
		foreach (PrintColumn c in columns)
		{
			total += c.Width;
		}
		float scale = 1f;
		if (fitToWidth && total > 0)
		{
			scale = area.Width / total;
		}
		List<float> widths = new List<float>();
		float used = 0;
		foreach (PrintColumn c in columns)
		{
			float w = c.Width * scale;
			if (!fitToWidth && used + w > area.Width)
			{
				break;
			}
			widths.Add(w);
			used += w;
		}

		StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
		format.Trimming = StringTrimming.EllipsisCharacter;
		format.LineAlignment = StringAlignment.Center;
		float rowHeight = textFont.GetHeight(g) + 6;
		float headerHeight = headerFont.GetHeight(g) + 8;

		float x = area.Left;
		for (int i = 0; i < widths.Count; i++)
		{
			RectangleF cellArea = new RectangleF(x, y, widths[i], headerHeight);
			g.FillRectangle(Brushes.Gainsboro, cellArea);
			g.DrawRectangle(Pens.Gray, cellArea.X, cellArea.Y, cellArea.Width, cellArea.Height);
			format.Alignment = columns[i].Alignment;
			g.DrawString(columns[i].Header, headerFont, Brushes.Black, RectangleF.Inflate(cellArea, -2, 0), format);
			x += widths[i];
		}
		y += headerHeight;

		float bottom = area.Bottom - rowHeight;
		while (nextRow < rows.Count && y + rowHeight <= bottom)
		{
			object[] values = rows[nextRow];
			x = area.Left;
			for (int i = 0; i < widths.Count; i++)
			{
				RectangleF cellArea = new RectangleF(x, y, widths[i], rowHeight);
				g.DrawRectangle(Pens.LightGray, cellArea.X, cellArea.Y, cellArea.Width, cellArea.Height);
				Image image = values[i] as Image;
				if (image != null)
				{
					float side = Math.Min(rowHeight - 2, cellArea.Width - 2);
					if (side > 0)
					{
						g.DrawImage(image, cellArea.X + (cellArea.Width - side) / 2, cellArea.Y + 1, side, side);
					}
				}
				else
				{
					format.Alignment = columns[i].Alignment;
					g.DrawString((string)values[i], textFont, Brushes.Black, RectangleF.Inflate(cellArea, -2, 0), format);
				}
				x += widths[i];
			}
			y += rowHeight;
			nextRow++;
		}

		StringFormat footer = new StringFormat();
		footer.Alignment = StringAlignment.Far;
		g.DrawString(pageNumber.ToString(), textFont, Brushes.Black, new RectangleF(area.Left, area.Bottom, area.Width, rowHeight), footer);

		e.HasMorePages = nextRow < rows.Count;
		if (!e.HasMorePages)
		{
			// Ready for the next run of the same document (the preview's print button prints it
			// again).
			nextRow = 0;
			pageNumber = 0;
		}
	}
}
