/*
 * Saves a goods receipt against a purchase order in one database transaction and gets the item
 * grid ready for printing. SaveEntry checks the ordered, received and delivered quantity of each
 * grid row. When no row has a delivery it asks the user to confirm. It then inserts or updates the
 * header in _hr and writes one _dr row per grid row. Outside editing mode it also adjusts stock in
 * _sd, order quantities in _oc, history in _hst and order status in _oca. Any exception rolls all
 * of it back. The two print handlers hide some grid columns, reset the page counters lastRowCount
 * and printRowIndex that PrintReportPage reads, and restore the columns when the dialog closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;

public sealed partial class DisplayPanel : UserControl
{
	private bool SaveEntry()
	{
		// Captured once. Later steps use it to skip the allocation check, the stock, order and
		// history updates and the _oca status update for saves made in the editing view.
		bool wasEditing = this.editMode;
		bool fulfilled = false;
		double stock = 0.0;
		double ordered = 0.0;
		double received = 0.0;
		double delivered = 0.0;
		double pending = 0.0;
		bool hasDelivery = false;
		string relocation = string.Empty;
		// A userId below 1 falls back to 1. It is written as hr_depositoO and used as sd_deposito
		// for stock rows.
		if (this.userId < 1)
		{
			this.userId = 1;
		}
		// First pass, before any database work. Columns 11, 12 and 13 hold ordered, received and
		// delivered. Ordered 10, received 6 and delivered 5 give pending -1, so the save stops and
		// reports row 1 for grid row 0.
		for (int row = 0; row < this.itemsGrid.RowCount; row++)
		{
			ordered = AppHelpers.ParseNumber(AppHelpers.FormatNumber(string.Concat(this.itemsGrid[11, row].Value), "0.0"));
			received = AppHelpers.ParseNumber(AppHelpers.FormatNumber(string.Concat(this.itemsGrid[12, row].Value), "0.0"));
			delivered = AppHelpers.ParseNumber(AppHelpers.FormatNumber(string.Concat(this.itemsGrid[13, row].Value), "0.0"));
			// Rounding to 5 decimals keeps floating-point residue from counting as a negative or
			// nonzero pending.
			pending = System.Math.Round(ordered - (received + delivered), 5);
			if (pending < 0.0)
			{
				MessageBox.Show("Error en registro " + (row + 1) + ".\r\nLas entregas de este registro superan a las órdenes."+ "" + "!!", "", MessageBoxButtons.OK);
				return false;
			}
			else if (delivered > 0.0)
			{
				hasDelivery = true;
			}
		}
		// A new entry (entryId < 1) asks one question when nothing is delivered. An existing entry
		// asks another. If that passes outside editing mode, ApplyAllocation must also succeed
		// with the receipt text.
		if (this.entryId < 1)
		{
			if (!hasDelivery && MessageBox.Show("NO SE ESPECIFICO ENTREGA!!!. "+ "" + "No se registrará ningún movimiento de materiales por esta recepción de OC.\r\n¿Desea continuar?", string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return false;
			}
		}

		else if (!hasDelivery && MessageBox.Show("CONTINUAR EDICION???"+ "" + "No se especificó entrega de mercaderia en este registro.\r\n¿Desea continuar?", string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
		{
			return false;
		}

		else if (!wasEditing && !this.ApplyAllocation(this.entryId, this.amountBox.Text))
		{
			MessageBox.Show("Error en número de recepción!"+ "" + "\r\nIntente nuevamente..");
			return false;
		}

		// The receipt number is the text after the first dash, so "0001-00042" gives 42. With no
		// dash IndexOf returns -1 and the whole text is parsed.
		int dashIndex = this.amountBox.Text.IndexOf('-');
		int receiptNumber = (int)AppHelpers.ParseNumber(this.amountBox.Text.Substring(dashIndex + 1));
		int headerId = -1;
		int orderId = 0;
		int itemId = 0;
		string orderField = string.Empty;
		string orderValue = string.Empty;
		double amount = 0.0;
		int billable = 0;
		if (this.flagCheckBox.Checked)
		{
			billable = 1;
		}
		string typeCode = string.Empty;
		bool allComplete = true;
		int editNumber = 0;
		// In editing mode a nameBox that doesn't parse to a positive integer takes the next
		// sequence number, shown padded, e.g. 7 becomes "0007". A parse failure is swallowed and
		// leaves editNumber at 0.
		if (this.editMode)
		{
			try
			{
				editNumber = System.Convert.ToInt32(this.nameBox.Text);
			}
			catch
			{
			}
			if (editNumber < 1)
			{
				editNumber = this.GetNextSequence();
				this.nameBox.Text = editNumber.ToString().PadLeft(4, '0');
				this.nameBox.ReadOnly = false;
			}
		}
		IDbConnection connection = DatabaseHelper.Connect();
		IDbCommand command = DatabaseHelper.CreateCommand(connection);
		// Every statement below shares this transaction. Nothing is committed until all rows and
		// the order status are written.
		command.Transaction = connection.BeginTransaction();
		try
		{
			if (this.entryId < 1)
			{
				command.CommandText = string.Concat(new object[]
				{
					"\r\n  INSERT INTO _hr (hr_fecha,  hr_ocodigo, hr_aforo, hr_prov1Codigo, hr_prov1Nombre, hr_usdv, hr_orden, hr_depositoO, hr_cosECOD, hr_cosDCOD) \r\n  VALUES (\r\n   '",
					AppHelpers.ToSqlDate(this.entryDatePicker),
					"', ",
					this.currentId,
					", '",
					AppHelpers.ToSqlNumber("0.0"),
					"', '",
					AppHelpers.ToSqlNumber(this.firstRowBox.Text),
					"', '",
					AppHelpers.ToSqlNumber(this.amountBox2.Text),
					"', @usdv, '",
					receiptNumber,
					"', ",
					this.userId,
					", '",
					AppHelpers.EscapeSql(this.remarksBox.Text),
					"', '"+ "" + "')"
				});
				AddParameter(command, "usdv", AppHelpers.ToSqlNumber(this.descriptionBox.Text));
				command.ExecuteNonQuery();
				command.Parameters.Clear();
				// A header id below 1 throws, which rolls back the insert.
				headerId = DatabaseHelper.GetLastInsertId(command);
				if (headerId < 1)
				{
					throw new InvalidOperationException("Error en generación de encabezado - (" + headerId + ")." + "" + "");
				}
				AppHelpers.MainForm.OrderCreated(headerId);
			}
			else
			{
				headerId = this.entryId;
				// hr_orden is set only for a positive editNumber. Otherwise orderField and
				// orderValue stay empty and the column is left unchanged.
				if (editNumber > 0)
				{
					orderField = ", hr_orden = '";
					orderValue = editNumber + ".'";
				}
				command.CommandText = string.Concat(new object[]
				{
					"\r\n  UPDATE _hr SET \r\n    hr_fecha = '",
					AppHelpers.ToSqlDate(this.entryDatePicker),
					"', \r\n    hr_fecha_factura = '",
					AppHelpers.ToSqlDate(this.dueDatePicker),
					"', \r\n    hr_prov1Codigo = '",
					AppHelpers.ToSqlNumber(this.firstRowBox.Text),
					"', \r\n    hr_prov1Nombre = '",
					AppHelpers.ToSqlNumber(this.amountBox2.Text),
					"', \r\n    hr_facturable = ",
					billable,
					" \r\n    ",
					orderField,
					orderValue,
					",\r\n    hr_usdv = @usdv",
					",\r\n    hr_depositoO = ",
					this.userId,
					",\r\n    hr_repCod = '",
					AppHelpers.ToSqlNumber(this.amountBox3.Text),
					"', \r\n    hr_repDes = '",
					AppHelpers.ToSqlNumber(this.balanceBox.Text),
					"'  \r\n  ,hr_cosECOD = '",
					AppHelpers.EscapeSql(this.customerViewRemarks),
					"', hr_cosDCOD = '",
					AppHelpers.EscapeSql(this.editViewRemarks),
					"' \r\n\r\n  WHERE hr_id = ",
					headerId
				});
				AddParameter(command, "usdv", AppHelpers.ToSqlNumber(this.descriptionBox.Text));
				command.ExecuteNonQuery();
				command.Parameters.Clear();
				AppHelpers.MainForm.OrderUpdated(headerId);
				// Old detail rows of this header are deleted in editing mode so the loop below can
				// re-insert them without duplicates.
				if (wasEditing)
				{
					command.CommandText = "DELETE FROM _dr WHERE d_unidad = " + "" + headerId;
					command.ExecuteNonQuery();
				}
			}
			// 2049-01-01 marks "no date yet". The loop keeps the earliest column 14 date, in years
			// 2001 to 2048, among rows still pending.
			DateTime dueDate = new DateTime(2049, 1, 1);
			for (int row = 0; row < this.itemsGrid.RowCount; row++)
			{
				ordered = AppHelpers.ParseNumber(string.Concat(this.itemsGrid[11, row].Value));
				received = AppHelpers.ParseNumber(string.Concat(this.itemsGrid[12, row].Value));
				delivered = AppHelpers.ParseNumber(string.Concat(this.itemsGrid[13, row].Value));
				pending = System.Math.Round(ordered - (received + delivered), 5);
				// A negative pending is stored as 0.
				if (pending < 0.0)
				{
					pending = 0.0;
				}
				if (pending > 0.0)
				{
					allComplete = false;
				}
				// Column 3 is stored as the relocation only for rows with a delivery.
				if (delivered > 0.0)
				{
					relocation = string.Concat(this.itemsGrid[3, row].Value);
				}
				else
				{
					relocation = string.Empty;
				}
				typeCode = string.Concat(this.itemsGrid[4, row].Value);
				orderId = (int)AppHelpers.ParseNumber(string.Concat(this.itemsGrid[1, row].Value));
				itemId = (int)AppHelpers.ParseNumber(string.Concat(this.itemsGrid[2, row].Value));
				amount = AppHelpers.ParseNumber(string.Concat(this.itemsGrid[10, row].Value));
				command.CommandText = string.Concat(new object[]
				{
					"\r\n  INSERT INTO _dr (d_unidad, d_cantidad, d_insumo, d_ordencompra, d_pendiente, d_monto, d_usdv, d_reubicacion) \r\n  VALUES (\r\n  ",
					headerId,
					", ",
					AppHelpers.ToSqlNumber(delivered),
					", ",
					itemId,
					", ",
					orderId,
					", ",
					AppHelpers.ToSqlNumber(pending),
					", ",
					AppHelpers.ToSqlNumber(amount),
					", ",
					AppHelpers.ToSqlNumber(amount),
					", '",
					AppHelpers.EscapeSql(relocation),
					"')"
				});
				command.ExecuteNonQuery();
				if (!wasEditing)
				{
					if (delivered > 0.0)
					{
						// Rows with type code "AG" in column 4 skip the stock change but still
						// update the order line and history.
						if (typeCode != "AG")
						{
							// Stock goes down by the delivery, e.g. 12 - 5 = 7. If no _sd row
							// matches this warehouse and item, the UPDATE affects 0 rows and a row
							// with -delivered is inserted instead.
							command.CommandText = "SELECT IFNULL(sd_cantidad,0.0) FROM _sd WHERE sd_deposito = " + "" + this.userId + " AND sd_insumo = " + "" + itemId;
							stock = AppHelpers.ParseNumber(string.Concat(command.ExecuteScalar()));
							command.CommandText = string.Concat(new object[]
							{
								"UPDATE _sd SET sd_cantidad = '",
								AppHelpers.ToSqlNumber(stock - delivered),
								"', sd_ultMod = '",
								AppHelpers.ToSqlDate(AppHelpers.GetServerTime()),
								"' WHERE sd_deposito = ",
								this.userId,
								" AND sd_insumo = ",
								itemId
							});
							if (command.ExecuteNonQuery() < 1)
							{
								command.CommandText = string.Concat(new object[]
								{
									"INSERT INTO _sd (sd_insumo, sd_deposito, sd_cantidad) VALUES(",
									itemId,
									", ",
									this.userId,
									", ",
									AppHelpers.ToSqlNumber(0.0 - delivered),
									")"
								});
								command.ExecuteNonQuery();
							}
						}
						AppHelpers.MainForm.ItemChanged(itemId);
						command.CommandText = string.Concat(new object[]
						{
							"UPDATE _oc SET oc_EntPendiente = oc_EntPendiente - ",
							AppHelpers.ToSqlNumber(delivered),
							" WHERE oc_id = ",
							orderId
						});
						command.ExecuteNonQuery();
						// The history row stores the delivery and the stock value read before
						// subtracting it.
						command.CommandText = string.Concat(new object[]
						{
							"\r\n          INSERT INTO _hst (h_insumo, h_fecha, h_movAcCod, h_movId, h_cantidad, h_obs, h_stock, h_depositoD, h_usuario) \r\n          VALUES (\r\n          ",
							itemId,
							", '",
							AppHelpers.ToSqlDate(this.entryDatePicker),
							"', 'ET', '",
							AppHelpers.EscapeSql(this.amountBox.Text),
							"', ",
							AppHelpers.ToSqlNumber(delivered),
							", '",
							AppHelpers.EscapeSql(this.customerNameBox.Text),
							"', ",
							AppHelpers.ToSqlNumber(stock),
							", ",
							this.userId,
							", '",
							AppHelpers.EscapeSql(Environment.UserName),
							"' \r\n          )\r\n          "
						});
						command.ExecuteNonQuery();
					}
					// A pending of 0 marks the order line delivered. Otherwise the remaining
					// quantity is stored.
					if (pending == 0.0)
					{
						command.CommandText = "UPDATE _oc SET oc_entregada = 'SI' WHERE oc_id = " + "" + orderId;
					}
					else
					{
						command.CommandText = string.Concat(new object[]
						{
							"UPDATE _oc SET oc_cantidadPendiente = ",
							AppHelpers.ToSqlNumber(pending),
							" WHERE oc_id = ",
							orderId
						});
					}
					command.ExecuteNonQuery();
					DateTime rowDate;
					if (pending > 0.0 && DateTime.TryParse(string.Concat(this.itemsGrid[14, row].Value), out rowDate) && rowDate.Year > 2000 && rowDate.Year < 2049 && rowDate < dueDate)
					{
						dueDate = rowDate;
					}
				}
			}
			// With no qualifying date, 2000-01-01 is written instead of the 2049 marker.
			if (dueDate.Year == 2049)
			{
				dueDate = new DateTime(2000, 1, 1);
			}
			if (!wasEditing)
			{
				// Only when every row has pending 0 is the order marked fulfilled with state 0.
				// Otherwise its due date becomes the earliest pending date.
				if (allComplete)
				{
					command.CommandText = "UPDATE _oca SET oca_cumplida = -1 WHERE oca_id = " + "" + this.currentId;
					command.ExecuteNonQuery();
					command.CommandText = "UPDATE _oca SET oca_estado = 0 WHERE oca_id = " + "" + this.currentId;
					command.ExecuteNonQuery();
					fulfilled = true;
				}
				else
				{
					command.CommandText = string.Concat(new object[]
					{
						"UPDATE _oca SET oca_fechaVencimiento = '",
						AppHelpers.ToSqlDate(dueDate),
						"' WHERE oca_id = ",
						this.currentId
					});
					command.ExecuteNonQuery();
				}
			}
			else if (this.categoryNoteBox.Text != this.categoryNote)
			{
				command.CommandText = "UPDATE _hr SET hr_orden = '" + "" + AppHelpers.EscapeSql(this.categoryNoteBox.Text) + "' WHERE hr_id = " + "" + headerId;
				command.ExecuteNonQuery();
			}
			command.Transaction.Commit();
			// actionState 5 changes the column 13 heading in the printout. Storing headerId makes
			// the next save update this header instead of inserting a new one.
			this.actionState = 5;
			this.entryId = headerId;
		}
		catch (Exception exc)
		{
			// The failure path closes the connection itself and returns false. The success path
			// closes it after the try block.
			command.Transaction.Rollback();
			DatabaseHelper.CloseConnection(connection);
			MessageBox.Show("No se pudieron actualizar los datos!!!"+ "" + "\r\nError: " + exc.Message + "\r\nConsulte con el área de sistemas!");
			return false;
		}
		DatabaseHelper.CloseConnection(connection);
		this.confirmButton.Visible = true;
		// Runs after commit, on its own connection, only when the order became fulfilled.
		if (fulfilled)
		{
			this.CheckEntryInUse(this.currentId);
		}
		return true;
	}

	private static void AddParameter(IDbCommand command, string name, object value)
	{
		IDbDataParameter parameter = command.CreateParameter();
		parameter.ParameterName = name;
		parameter.Value = value;
		command.Parameters.Add(parameter);
	}

	private void CheckEntryInUse(int orderId)
	{
		IDbConnection dbConnection = DatabaseHelper.Connect();
		IDbCommand dbCommand = DatabaseHelper.CreateCommand(dbConnection);
		// A null or DBNull result concatenates to an empty string, so the notice shows only for a
		// non-empty text.
		dbCommand.CommandText = "SELECT oca_observaciones FROM _oca WHERE oca_id = " + "" + orderId + " LIMIT 1;" + "" + "";
		if (string.Concat(dbCommand.ExecuteScalar()) != string.Empty)
		{
			DatabaseHelper.CloseConnection(dbConnection);
			MessageBox.Show("La Orden de Compra / Servicio seleccionada anteriormente tiene observaciones!!"+ "" + "¡Verifique las mismas en el Remito!" + "", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		else
		{
			DatabaseHelper.CloseConnection(dbConnection);
		}
	}

	private void PrintButtonClick(object sender, EventArgs e)
	{
		// Column 9 is hidden while printing. Column 12 stays visible only if ContactColumnVisible
		// allows it. Both are restored after the dialog. Zeroing the counters makes
		// PrintReportPage start at page 1, row 0.
		bool visible = this.itemsGrid.Columns[9].Visible;
		this.itemsGrid.Columns[9].Visible = false;
		bool visible2 = this.itemsGrid.Columns[12].Visible;
		if (this.itemsGrid.Columns[12].Visible)
		{
			this.itemsGrid.Columns[12].Visible = AppHelpers.ContactColumnVisible;
		}
		this.lastRowCount = 0;
		this.printRowIndex = 0;
		this.printDialog.Document = this.printDocument;
		if (this.printDialog.ShowDialog() == DialogResult.OK)
		{
			this.printDocument.Print();
		}
		this.itemsGrid.Columns[12].Visible = visible2;
		this.itemsGrid.Columns[9].Visible = visible;
	}

	/// <summary>
	/// Same preparation as printing, for the preview. The preview renders the document itself, so
	/// the counters are reset here too.
	/// </summary>
	private void PrintPreviewClick(object sender, EventArgs e)
	{
		bool visible = this.itemsGrid.Columns[9].Visible;
		this.itemsGrid.Columns[9].Visible = false;
		bool visible2 = this.itemsGrid.Columns[12].Visible;
		if (this.itemsGrid.Columns[12].Visible)
		{
			this.itemsGrid.Columns[12].Visible = AppHelpers.ContactColumnVisible;
		}
		this.lastRowCount = 0;
		this.printRowIndex = 0;
		this.printPreviewDialog.Document = this.printDocument;
		this.printPreviewDialog.ShowDialog();
		this.itemsGrid.Columns[12].Visible = visible2;
		this.itemsGrid.Columns[9].Visible = visible;
	}
}
