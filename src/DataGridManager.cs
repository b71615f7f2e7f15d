/*
 * Builds and fills the two WinForms grids held by GT_Manager. The raw-data grid gets columns and
 * rows that depend on the GrassMasterType and Units settings. The upload grid holds paddock
 * number, name, area and grass type, plus a delete button. Columns are read by position, so
 * ReloadColumnHeaders and CreateUploadDataColumns must run before Load, RefreshColumnHeaders,
 * HighlightRow or any upload check. Before upload, UploadDataIsValid checks the upload grid's
 * cells and DataRowsToUpload hands its rows back, converting acres to hectares in imperial mode.
 */
using GrassTrack.DataGrid_Classes;
using GrassTrack.Paddock_Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GrassTrack {

	static class DataGridManager
	{
		/// <summary>
		/// Each device type has its own column provider; ReloadColumnHeaders takes its columns from
		/// the one that matches the current setting.
		/// </summary>
		private static GM_I_Columns GMI_Columns = new GM_I_Columns();
		private static GM_II_Columns GMII_Columns = new GM_II_Columns();
		private static GM_PRO_Columns GMPRO_Columns = new GM_PRO_Columns();
		// ================================================================================================================
		public static void Initialize()
		{
			// Called at startup so the raw-data grid has the columns of the current device type
			// before any farm walk is loaded into it.
			ReloadColumnHeaders();
			Console.WriteLine("*\tDataGrid Manager Initialized");
		}

		/// <summary>
		/// Every column is cleared before any are added, so changing the device type setting and
		/// calling this again replaces the old set instead of appending to it. The settings value
		/// can match at most one branch; if it matches none, the grid is left with no columns.
		/// </summary>
		public static void ReloadColumnHeaders() {
			GT_Manager.RawData_GridView.Columns.Clear();
			if (Properties.Settings.Default.GrassMasterType == GrassMasterVersion.PRO) {
				foreach (DataGridViewTextBoxColumn cell in GMPRO_Columns.GetColumns) {
					GT_Manager.RawData_GridView.Columns.Add(cell);
				}
			}
			if (Properties.Settings.Default.GrassMasterType == GrassMasterVersion.TWO) {
				foreach (DataGridViewTextBoxColumn cell in GMII_Columns.GetColumns()) {
					GT_Manager.RawData_GridView.Columns.Add(cell);
				}
			}
			if (Properties.Settings.Default.GrassMasterType == GrassMasterVersion.ONE) {
				foreach (DataGridViewTextBoxColumn cell in GMI_Columns.GetColumns()) {
					GT_Manager.RawData_GridView.Columns.Add(cell);
				}
			}
		}

		/// <summary>
		/// Clears any existing selection, then selects the first row whose first cell text equals
		/// the paddock number text and scrolls that row to the top of the view. If no row matches,
		/// nothing ends up selected.
		/// </summary>
		public static void HighlightRow(Paddock_Base matchedData) {
			GT_Manager.RawData_GridView.ClearSelection();
			foreach (DataGridViewRow row in GT_Manager.RawData_GridView.Rows) {
				if (row.Cells[0].Value.ToString() == matchedData.PaddockNumber.ToString()) {
					row.Selected = true;
					GT_Manager.RawData_GridView.FirstDisplayedScrollingRowIndex = row.Index;
					break;
				}
			}
		}

		/// <summary>
		/// Rewrites header text in place after a units change, without rebuilding the columns. For
		/// PRO, indices 2 and 11 line up with the area and average dry matter positions in the rows
		/// that Load adds. For the other types, index 1 is DMT. Upload grid column 2 is the Area
		/// column added by CreateUploadDataColumns.
		/// </summary>
		public static void RefreshColumnHeaders() {
			if (Properties.Settings.Default.GrassMasterType == GrassMasterVersion.PRO) {
				if (Properties.Settings.Default.Units == UnitsType.kg_ha) {
					GT_Manager.RawData_GridView.Columns[2].HeaderText = "Area (ha)";
					GT_Manager.RawData_GridView.Columns[11].HeaderText = "Average Dry Matter (kg/ha)";
					GT_Manager.UploadData_GridView.Columns[2].HeaderText = "Area (ha)";
				}
				else {
					GT_Manager.RawData_GridView.Columns[2].HeaderText = "Area (ac)";
					GT_Manager.RawData_GridView.Columns[11].HeaderText = "Average Dry Matter (lb/ac)";
					GT_Manager.UploadData_GridView.Columns[2].HeaderText = "Area (ac)";
				}
			}
			if (Properties.Settings.Default.GrassMasterType == GrassMasterVersion.TWO ||
				Properties.Settings.Default.GrassMasterType == GrassMasterVersion.ONE) {
				if (Properties.Settings.Default.Units == UnitsType.kg_ha) {
					GT_Manager.RawData_GridView.Columns[1].HeaderText = "DMT (kg/ha)";
					GT_Manager.UploadData_GridView.Columns[2].HeaderText = "Area (ha)";
				}
				else {
					GT_Manager.RawData_GridView.Columns[1].HeaderText = "DMT (lb/ac)";
					GT_Manager.UploadData_GridView.Columns[2].HeaderText = "Area (ac)";
				}
			}
		}

		/// <summary>
		/// The validation helpers and DataRowsToUpload read cells 0 to 3 of every upload row by
		/// position, so this column order must not change; the button column comes last, at index
		/// 4.
		/// </summary>
		public static void CreateUploadDataColumns() {
			// Create our column instances
			DataGridViewColumn[] BaseColumns = new DataGridViewTextBoxColumn[4];
			for (int i = 0; i < BaseColumns.Length; i++) {
				BaseColumns[i] = new DataGridViewTextBoxColumn();
				BaseColumns[i].ReadOnly = true;
			}
			// Give our base columns names
			BaseColumns[0].Name = "Paddock #";
			BaseColumns[1].Name = "Name";
			BaseColumns[2].Name = "Area";
			BaseColumns[3].Name = "Grass Type";
			// Create a special column for a button
			DataGridViewButtonColumn deleteButton = new DataGridViewButtonColumn();
			deleteButton.Text = "Delete";
			deleteButton.Name = "Delete";
			deleteButton.HeaderText = "Delete";
			// Makes each row's button show the column's Text, so rows added with no value still
			// display Delete.
			deleteButton.UseColumnTextForButtonValue = true;
			// Append the columns to our datagridview
			foreach (var column in BaseColumns) {
				GT_Manager.UploadData_GridView.Columns.Add(column);
			}
			GT_Manager.UploadData_GridView.Columns.Add(deleteButton);
		}

		/// <summary>
		/// Adds one blank row for the user to fill in.
		/// </summary>
		public static void CreateNewUploadDataRow() {
			GT_Manager.UploadData_GridView.Rows.Add(1);
		}

		/// <summary>
		/// Adds a blank row, then collects every row and writes into the last one, which is taken
		/// to be the row just added.
		/// </summary>
		public static void CreateNewUploadDataRow(int paddockNumber, string paddockName, float paddockArea, int grasstype) {
			GT_Manager.UploadData_GridView.Rows.Add(1);
			var CollectionOfRows = new List<DataGridViewRow>();
			foreach (DataGridViewRow row in GT_Manager.UploadData_GridView.Rows) {
				CollectionOfRows.Add(row);
			}
			var lastRow = CollectionOfRows.Last<DataGridViewRow>();

			lastRow.Cells[0].Value = paddockNumber;
			lastRow.Cells[1].Value = paddockName;
			// The area is stored as a float; DataRowsToUpload reads it back from its text, as it
			// reads an area typed into the grid.
			lastRow.Cells[2].Value = paddockArea;
			// Maps the grass type code to its display name; for example, 4 gives Plantain. Codes
			// outside 1 to 10, such as 0 or 11, fall back to Rye/Clover, the same text as code 1.
			switch (grasstype) {
				case 1:
					lastRow.Cells[3].Value = "Rye/Clover";
					break;
				case 2:
					lastRow.Cells[3].Value = "Ryegrass";
					break;
				case 3:
					lastRow.Cells[3].Value = "Chicory";
					break;
				case 4:
					lastRow.Cells[3].Value = "Plantain";
					break;
				case 5:
					lastRow.Cells[3].Value = "Lucerne";
					break;
				case 6:
					lastRow.Cells[3].Value = "Kikuyu";
					break;
				case 7:
					lastRow.Cells[3].Value = "Cocksfoot";
					break;
				case 8:
					lastRow.Cells[3].Value = "Tall Fescue";
					break;
				case 9:
					lastRow.Cells[3].Value = "Bluegrass";
					break;
				case 10:
					lastRow.Cells[3].Value = "Timothy";
					break;
				default:
					lastRow.Cells[3].Value = "Rye/Clover";
					break;

			}
		}

		/// <summary>
		/// Removes a row by index, so the index must refer to an existing row; the rows after it
		/// move up by one.
		/// </summary>
		public static void DeleteUploadDataRow(int rowNumber) {
			GT_Manager.UploadData_GridView.Rows.RemoveAt(rowNumber);
		}

		/// <summary>
		/// A null farm walk returns at once and leaves the current rows in place. Otherwise the old
		/// rows are cleared first, so a reload never duplicates them.
		/// </summary>
		public static void Load(FarmWalk FarmWalk) {
			if (FarmWalk == null) {
				return;
			}

			ClearRawDataRows();
			// Any exception while reading paddocks is caught and written to the console, including
			// a paddock that cannot be cast to the type for the current setting. Rows added before
			// the exception stay in the grid.
			try {
				if (Properties.Settings.Default.GrassMasterType == GrassMasterVersion.PRO) {
					foreach (Paddock_GM_PRO paddock in FarmWalk.Paddocks) {
						if (paddock == null) {
							continue;
						}

						// Paddocks whose entry time is still DateTime.MinValue are skipped, so
						// only entered paddocks get a row.
						if (paddock.EntryDateTime != DateTime.MinValue) {
							// Paddock has been entered.
							string slope = "---";
							string intercept = "---";
							string equationUnits = "---";
							// Without an equation, the slope, intercept and units cells show three
							// dashes instead of values.
							if (paddock.equation != null) {
								slope = paddock.equation.Slope.ToString();
								intercept = paddock.equation.Intercept.ToString();
								if (paddock.equation.Units == Units.kg) {
									equationUnits = "kg";
								}
								else {
									equationUnits = "lb";
								}
							}

							// Both branches add values in the same order as the PRO columns; only
							// area and average dry matter switch between the paddock's metric and
							// imperial fields.
							if (Properties.Settings.Default.Units == UnitsType.kg_ha) {
								// Kilograms/Hectares
								GT_Manager.RawData_GridView.Rows.Add(
								new object[] { paddock.PaddockNumber, paddock.name, paddock.area_ha, paddock.EntryDateTime, paddock.s_cmr, paddock.a_raw,
									paddock.sampleCount, paddock.g_cmr, paddock.grassType, paddock.dryMatter_percentage, paddock.temperature, 
									paddock.averageGrass_kg_per_ha, paddock.DownloadDateTime, paddock.GrassMasterVersion, slope, intercept, equationUnits });
							}
							else { 
								// Imperial
								GT_Manager.RawData_GridView.Rows.Add(
								new object[] { paddock.PaddockNumber, paddock.name, paddock.area_ac, paddock.EntryDateTime, paddock.s_cmr, paddock.a_raw,
									paddock.sampleCount, paddock.g_cmr, paddock.grassType, paddock.dryMatter_percentage, paddock.temperature, 
									paddock.averageGrass_lb_per_ac, paddock.DownloadDateTime, paddock.GrassMasterVersion, slope, intercept, equationUnits });
							}
						}
					}
				}
				
				if (Properties.Settings.Default.GrassMasterType == GrassMasterVersion.TWO) {
					foreach (Paddock_GM_2 paddock in FarmWalk.Paddocks) {
						if (paddock == null) {
							continue;
						}
						if (Properties.Settings.Default.Units == UnitsType.kg_ha) {
							GT_Manager.RawData_GridView.Rows.Add(
								new object[] { paddock.PaddockNumber, paddock.DMT, paddock.CMR, paddock.Equation, paddock.Offset, paddock.DownloadDateTime, paddock.GrassMasterVersion }
							);
						}
						else {
							// In imperial mode, DMT goes through GT_Manager's kg/ha to lb/ac
							// conversion, which matches the DMT (lb/ac) header set by
							// RefreshColumnHeaders; the type one branch below does the same.
							GT_Manager.RawData_GridView.Rows.Add(
								new object[] { paddock.PaddockNumber, GT_Manager.Convert_kgperha_To_lbperac(paddock.DMT), paddock.CMR, paddock.Equation, paddock.Offset, paddock.DownloadDateTime, paddock.GrassMasterVersion }
							);
						}
					}
				}

				if (Properties.Settings.Default.GrassMasterType == GrassMasterVersion.ONE) {
					foreach (Paddock_GM_1 paddock in FarmWalk.Paddocks) {
						if (paddock == null) {
							continue;
						}
						if (Properties.Settings.Default.Units == UnitsType.kg_ha) {
							GT_Manager.RawData_GridView.Rows.Add(
								new object[] { paddock.PaddockNumber, paddock.DMT, paddock.CMR, paddock.Equation, paddock.Offset, paddock.DownloadDateTime, paddock.GrassMasterVersion }
							);
						}
						else {
							GT_Manager.RawData_GridView.Rows.Add(
								new object[] { paddock.PaddockNumber, GT_Manager.Convert_kgperha_To_lbperac(paddock.DMT), paddock.CMR, paddock.Equation, paddock.Offset, paddock.DownloadDateTime, paddock.GrassMasterVersion }
							);
						}
					}
				}

			}
			catch (Exception e) {
				Console.WriteLine(e.ToString());
				Console.WriteLine("No files in CSV directory.");
			}
		}

		public static void ClearRawDataRows() {
			GT_Manager.RawData_GridView.Rows.Clear();
		}

		/// <summary>
		/// Counts every row of the upload grid; UploadDataIsValid treats a count of zero as nothing
		/// to upload.
		/// </summary>
		public static int UploadDataGridEntriesCount() {
			return GT_Manager.UploadData_GridView.Rows.Count;
		}

		/// <summary>
		/// Returns the grid's own rows. In imperial mode it returns copies of the rows with the
		/// areas in hectares, so the grid keeps the acres and each call converts them once.
		/// </summary>
		public static List<DataGridViewRow> DataRowsToUpload() {
			
			// In metric mode the live rows are returned, so any change a caller makes to them
			// shows up in the grid.
			if (Properties.Settings.Default.Units == UnitsType.kg_ha) {
				return GT_Manager.UploadData_GridView.Rows.Cast<DataGridViewRow>().ToList();
			}
			else {

				// If units are imperial, convert acreage to hectares
				var copies = new List<DataGridViewRow>();
				foreach (DataGridViewRow gridRow in GT_Manager.UploadData_GridView.Rows) {
					DataGridViewRow copy = (DataGridViewRow)gridRow.Clone();
					// Only the cells that the upload reads, 0 to 3, are copied; the delete button stays out.
					for (int cell = 0; cell < 4; cell++) {
						copy.Cells[cell].Value = gridRow.Cells[cell].Value;
					}
					copies.Add(copy);
				}
				foreach (DataGridViewRow row in copies) {
					float ac = float.Parse(row.Cells[2].Value.ToString());
					// Divides acres by 2.47105 acres per hectare; for example, a cell reading 10
					// becomes about 4.0469.
					float ha = ac / 2.47105f;
					row.Cells[2].Value = ha;
				}
				return copies;
			}
		}

		/// <summary>
		/// Runs the checks in a fixed order and stops at the first failure, showing one message box
		/// and returning false. The null checks come first because the parse checks call ToString
		/// on each cell value. Values are checked as they stand in the grid, so in imperial mode
		/// the area range applies to acres, before DataRowsToUpload converts them.
		/// </summary>
		public static bool UploadDataIsValid() {
			// Make sure that there is data to check
			if (UploadDataGridEntriesCount() == 0) {
				MessageBox.Show("No paddocks have been entered.", "Error");
				return false;
			}
			
			if (UploadDataRowsHaveNoPaddockNumbers()) {
				MessageBox.Show("One or more of the paddocks added to the upload list do not have values entered for their paddock numbers. Please check the entries and try again.", "Error: No paddock number entered.");
				return false;
			}

			UploadDataRowsHaveNoNames();

			if (UploadDataRowsHaveNoAreas()) {
				MessageBox.Show("One or more of the paddocks added to the upload list do not have values entered for their areas. Please check the entries and try again.", "Error: No area entered.");
				return false;
			}

			if (UploadDataRowsHaveNoGrassTypes()) {
				MessageBox.Show("One or more of the paddocks added to the upload list do not have values entered for their grass types. Please check the entries and try again.", "Error: No grass type entered.");
				return false;
			}

			if (!UploadDataRowsHaveValidPaddockNumbers()) {
				MessageBox.Show("One or more of the paddocks added to the upload list have invalid values entered for their paddock numbers. Paddock numbers must be integers within the range of 1 to 800. Please check the entries and try again.", "Error: Invalid Paddock Number Entered");
				return false;
			}

			if (!UploadDataRowsHaveValidAreas()) {
				MessageBox.Show("One or more of the paddocks added to the upload list have invalid values entered for their areas. Area values must be within the range of 0 to 999.9. Please check the entries and try again.", "Error: Invalid Area Entered");
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// This and the three helpers below follow one pattern on columns 0 to 3: they return true
		/// at the first null cell, and an empty grid gives false.
		/// </summary>
		private static bool UploadDataRowsHaveNoPaddockNumbers() {
			// Returns true if there are any rows that have no paddock numbers entered for them
			// Returns false if there are no empty rows
			var rows = GT_Manager.UploadData_GridView.Rows;
			foreach (DataGridViewRow row in rows) {
				if (row.Cells[0].Value == null) {
					return true;
				}
			}
			return false;
		}
		
		private static bool UploadDataRowsHaveNoNames() {
			// Returns true if there are any rows that have no paddock names entered for them
			// Returns false if there are no empty rows
			var rows = GT_Manager.UploadData_GridView.Rows;
			foreach (DataGridViewRow row in rows) {
				if (row.Cells[1].Value == null) {
					return true;
				}
			}
			return false;
		}
		
		private static bool UploadDataRowsHaveNoAreas() {
			// Returns true if there are any rows that have no area entries for them
			// Returns false if there are no empty rows
			var rows = GT_Manager.UploadData_GridView.Rows;
			foreach (DataGridViewRow row in rows) {
				if (row.Cells[2].Value == null) {
					return true;
				}
			}
			return false;
		}
		
		private static bool UploadDataRowsHaveNoGrassTypes() {
			// Returns true if there are any rows that have no grass type entered for them
			// Returns false if there are no empty rows
			var rows = GT_Manager.UploadData_GridView.Rows;
			foreach (DataGridViewRow row in rows) {
				if (row.Cells[3].Value == null) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Parses the cell text as an integer, so 12.5 or plain text fails, then allows 1 to 800
		/// inclusive; 0 and 801 fail. An empty grid gives true.
		/// </summary>
		private static bool UploadDataRowsHaveValidPaddockNumbers() {
			// Returns false if any of the paddock numbers are invalid
			// Returns true if all paddock numbers are valid
			var rows = GT_Manager.UploadData_GridView.Rows;

			foreach (DataGridViewRow row in rows) {
				int pn;
				if (!Int32.TryParse(row.Cells[0].Value.ToString(), out pn)) {
					return false;
				}

				if (pn < 1 || pn > 800) {
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Parses the cell text as a float in the current culture, then allows 0 to 999.9
		/// inclusive; 1000 and -1 both fail.
		/// </summary>
		private static bool UploadDataRowsHaveValidAreas() {
			// Returns false if any of the areas are invalid
			// Returns true if all areas are valid
			var rows = GT_Manager.UploadData_GridView.Rows;
			
			foreach (DataGridViewRow row in rows) {
				float a;
				if (!float.TryParse(row.Cells[2].Value.ToString(), out a)) {
					return false;
				}

				if (a < 0 || a > 999.9f) {
					return false;
				}
			}

			return true;
		}
	}
}
