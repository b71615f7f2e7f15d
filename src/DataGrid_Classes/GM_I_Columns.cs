/*
 * Builds seven grid columns that match GM_II_Columns header for header and in the same order:
 * paddock number, DMT, CMR, equation, offset, download date and version. The DMT unit comes from
 * settings at construction, so an instance built before a unit change keeps the old header.
 * GetColumns returns the shared list, not a copy.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GrassTrack.Properties;

namespace GrassTrack.DataGrid_Classes
{
    internal class GM_I_Columns
    {
        public List<DataGridViewTextBoxColumn> GetColumns() { return columns; }
        List<DataGridViewTextBoxColumn> columns = new List<DataGridViewTextBoxColumn>();

        public GM_I_Columns()
        {
            DataGridViewTextBoxColumn gridColumn_GM_PaddockNumber = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridColumn_DMT = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridColumn_Cover = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridColumn_EquationValue = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridColumn_Offset = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridColumn_DownloadDateTime = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gridColumn_Version = new DataGridViewTextBoxColumn();
            

            gridColumn_GM_PaddockNumber.HeaderText = "GM Paddock #";
            gridColumn_DMT.HeaderText = "DMT";
            gridColumn_Cover.HeaderText = "CMR";
            gridColumn_EquationValue.HeaderText = "Equation (kg/ha)";
            gridColumn_Offset.HeaderText = "Offset";
            gridColumn_DownloadDateTime.HeaderText = "Download date";
            // The quoted slashes print as '/' under any culture, and HH gives hours 00 to 23.
            gridColumn_DownloadDateTime.DefaultCellStyle.Format = "dd'/'MM'/'yyyy HH:mm";
            gridColumn_Version.HeaderText = "GrassMaster version";

            // kg_ha gives the kg/ha header; every other unit value gives lb/ac, overwriting the
            // plain header.
            if (Settings.Default.Units == UnitsType.kg_ha)
            {
                gridColumn_DMT.HeaderText = "DMT (kg/ha)";
            }
            else
            {
                gridColumn_DMT.HeaderText = "DMT (lb/ac)";
            }

            // The order of the Add calls is the display order of the columns.
            columns.Add(gridColumn_GM_PaddockNumber);
            columns.Add(gridColumn_DMT);
            columns.Add(gridColumn_Cover);
            columns.Add(gridColumn_EquationValue);
            columns.Add(gridColumn_Offset);
            columns.Add(gridColumn_DownloadDateTime);
            columns.Add(gridColumn_Version);

            // Header text is centred, and each column auto-sizes to its widest cell, header
            // included.
            foreach (DataGridViewTextBoxColumn column in columns)
            {
                column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
        }
    }
}
