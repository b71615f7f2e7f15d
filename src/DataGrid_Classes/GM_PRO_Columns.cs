/*
 * Builds the seventeen grid columns for PRO readings. They cover paddock identity, area, entry
 * time, the CMR readings, grass details, temperature, average dry matter, download details and the
 * equation. The constructor fills the public GetColumns list once. Despite its name, GetColumns is
 * a field, so callers read it without parentheses and can change the shared list. The area and
 * average dry matter headers follow the unit setting at construction; the rest are fixed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GrassTrack.Properties;

namespace GrassTrack.DataGrid_Classes
{
    class GM_PRO_Columns
    {
        /// <summary>
        /// Filled only by the constructor, in display order. The field is writable, so a caller
        /// could replace the list itself.
        /// </summary>
        public List<DataGridViewTextBoxColumn> GetColumns = new List<DataGridViewTextBoxColumn>();

        public GM_PRO_Columns()
        {
            DataGridViewTextBoxColumn gm_pro_gridColumn_PaddockNumber = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_Name = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_Area = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_EntryDate = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_SoilCMR = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_AirCMR = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_SampleCount = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_GrassCMR = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_GrassType = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_DRYMATTERPERCENT = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_Temperature = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_AverageDryMatter = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_DownloadDate = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_GrassMasterVersion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_Slope = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_Intercept = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gm_pro_gridColumn_Units = new DataGridViewTextBoxColumn();
            
            // Area and Average dry matter get plain headers here that the unit check below always
            // overwrites.
            gm_pro_gridColumn_PaddockNumber.HeaderText = "GM Paddock #";
            gm_pro_gridColumn_Name.HeaderText = "Name";
            gm_pro_gridColumn_Area.HeaderText = "Area";
            gm_pro_gridColumn_EntryDate.HeaderText = "Entry date";
            // Quoted slashes keep '/' literal under any culture, and the download date below uses
            // the same format.
            gm_pro_gridColumn_EntryDate.DefaultCellStyle.Format = "dd'/'MM'/'yyyy HH:mm";
            gm_pro_gridColumn_SoilCMR.HeaderText = "Soil CMR";
            gm_pro_gridColumn_AirCMR.HeaderText = "Raw air CMR";
            gm_pro_gridColumn_SampleCount.HeaderText = "Sample count";
            gm_pro_gridColumn_GrassCMR.HeaderText = "Grass CMR";
            gm_pro_gridColumn_GrassType.HeaderText = "Grass Type";
            gm_pro_gridColumn_DRYMATTERPERCENT.HeaderText = "Dry matter %";
            // Temperature is always labelled in °C; the unit setting does not touch it.
            gm_pro_gridColumn_Temperature.HeaderText = "Temperature (°C)";
            gm_pro_gridColumn_AverageDryMatter.HeaderText = "Average dry matter";
            gm_pro_gridColumn_DownloadDate.HeaderText = "Download date";
            gm_pro_gridColumn_DownloadDate.DefaultCellStyle.Format = "dd'/'MM'/'yyyy HH:mm";
            gm_pro_gridColumn_GrassMasterVersion.HeaderText = "GrassMaster version";
            // The equation headers carry no unit text; the Equation units column sits beside them.
            gm_pro_gridColumn_Slope.HeaderText = "Equation slope";
            gm_pro_gridColumn_Intercept.HeaderText = "Equation intercept";
            gm_pro_gridColumn_Units.HeaderText = "Equation units";
            
            
            // Only area and average dry matter change with units: kg_ha gives ha and kg/ha, and
            // any other value gives ac and lb/ac.
            if (Settings.Default.Units == UnitsType.kg_ha)
            {
                gm_pro_gridColumn_Area.HeaderText = "Area (ha)";
                gm_pro_gridColumn_AverageDryMatter.HeaderText = "Average dry matter (kg/ha)";
            }
            else
            {
                gm_pro_gridColumn_Area.HeaderText = "Area (ac)";
                gm_pro_gridColumn_AverageDryMatter.HeaderText = "Average dry matter (lb/ac)";
            }

            // Each Add sets the next column position, so paddock number is first and equation
            // units is seventeenth.
            GetColumns.Add(gm_pro_gridColumn_PaddockNumber);
            GetColumns.Add(gm_pro_gridColumn_Name);
            GetColumns.Add(gm_pro_gridColumn_Area);
            GetColumns.Add(gm_pro_gridColumn_EntryDate);
            GetColumns.Add(gm_pro_gridColumn_SoilCMR);
            GetColumns.Add(gm_pro_gridColumn_AirCMR);
            GetColumns.Add(gm_pro_gridColumn_SampleCount);
            GetColumns.Add(gm_pro_gridColumn_GrassCMR);
            GetColumns.Add(gm_pro_gridColumn_GrassType);
            GetColumns.Add(gm_pro_gridColumn_DRYMATTERPERCENT);
            GetColumns.Add(gm_pro_gridColumn_Temperature);
            GetColumns.Add(gm_pro_gridColumn_AverageDryMatter);
            GetColumns.Add(gm_pro_gridColumn_DownloadDate);
            GetColumns.Add(gm_pro_gridColumn_GrassMasterVersion);
            GetColumns.Add(gm_pro_gridColumn_Slope);
            GetColumns.Add(gm_pro_gridColumn_Intercept);
            GetColumns.Add(gm_pro_gridColumn_Units);

            // Every column gets a centred header and widens to fit all its cells, header included.
            foreach (DataGridViewTextBoxColumn column in GetColumns)
            {
                column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
        }
    }
}
