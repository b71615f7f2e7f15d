/*
 * Builds the seven grid columns in a fixed left-to-right order: paddock number, DMT, CMR,
 * equation, offset, download date and version. Only the DMT header depends on settings, and it is
 * read once at construction, so a changed unit needs a new instance. GetColumns returns the same
 * list object on every call.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GrassTrack.Properties;

namespace GrassTrack.DataGrid_Classes
{
    internal class GM_II_Columns
    {
        public List<DataGridViewTextBoxColumn> GetColumns() { return columns; }
        List<DataGridViewTextBoxColumn> columns = new List<DataGridViewTextBoxColumn>();

        public GM_II_Columns()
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
            // Quoted slashes stay literal whatever the culture's date separator is, and HH gives a
            // 24-hour clock.
            gridColumn_DownloadDateTime.DefaultCellStyle.Format = "dd'/'MM'/'yyyy HH:mm";
            gridColumn_Version.HeaderText = "GrassMaster version"; 

            // Any unit other than kg_ha gets the lb/ac header, and the plain "DMT" text set above
            // is always replaced.
            if (Settings.Default.Units == UnitsType.kg_ha)
            {
                gridColumn_DMT.HeaderText = "DMT (kg/ha)";
            }
            else
            {
                gridColumn_DMT.HeaderText = "DMT (lb/ac)";
            }

            columns.Add(gridColumn_GM_PaddockNumber);
            columns.Add(gridColumn_DMT);
            columns.Add(gridColumn_Cover);
            columns.Add(gridColumn_EquationValue);
            columns.Add(gridColumn_Offset);
            columns.Add(gridColumn_DownloadDateTime);
            columns.Add(gridColumn_Version);

            // Centres each header and widens each column to fit all its cells, header included.
            foreach (DataGridViewTextBoxColumn column in columns)
            {
                column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
        }
    }
}
