/*
 * Links a chart point to the paddock reading it plots and turns that reading into display text.
 * GetToolTipString picks a branch by the paddock's exact runtime type. It then picks by the units
 * setting and, for PRO readings only, by the chart type. It joins the number, amount and entry
 * time and date into lines, and on request adds the point's height above the feed wedge line from
 * FeedWedge. GetZoomModeLabelString builds a one-line label the same way. Both read
 * Settings.Default on each call, so the text follows the current settings.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using GrassTrack.Paddock_Classes;
using GrassTrack.Properties;
using GrassTrack.Forms;

namespace GrassTrack.Chart_Classes
{
    class DataPointGT : DataPoint
    {
        /// <summary>
        /// Set only by the constructor; a null reading makes both text methods throw when they call
        /// GetType.
        /// </summary>
        Paddock_Base paddockData;

        public Paddock_Base PaddockData { get { return this.paddockData; } }

        /// <summary>
        /// Only the reference held by the caller's variable is stored, so reassigning that variable
        /// later does not change this point.
        /// </summary>
        public DataPointGT(ref Paddock_Base PaddockData)
        {
            this.paddockData = PaddockData;
        }

        /// <summary>
        /// Returns null when the reading is not exactly one of the three paddock types. Lines are
        /// joined with \n, and the surplus line is added only when returnSurplus is true.
        /// </summary>
        public string GetToolTipString(bool returnSurplus)
        {
            // This is an exact type comparison, so a subclass of these paddock types matches no
            // branch.
            if (this.paddockData.GetType() == typeof(Paddock_GM_PRO))
            {
                string toolTipText = "Paddock #: " + ((Paddock_GM_PRO)this.paddockData).PaddockNumber + "\nName: " + ((Paddock_GM_PRO)this.paddockData).name;
                String grassAmount;
                String time = ((Paddock_GM_PRO)this.paddockData).EntryDateTime.ToShortTimeString();
                String date = ((Paddock_GM_PRO)this.paddockData).EntryDateTime.ToShortDateString();
                // Every unit other than kg_ha falls through to the lb branches.
                if (Settings.Default.Units == UnitsType.kg_ha)
                {
                    // MassPerArea shows the per-area average; any other chart type shows the total
                    // mass field.
                    if (Settings.Default.ChartType == ChartType.MassPerArea)
                    {
                        grassAmount = ((Paddock_GM_PRO)this.paddockData).averageGrass_kg_per_ha.ToString();
                        toolTipText = toolTipText + "\nAverage dry matter (kg/ha): " + grassAmount + "\nDate: " + time + "   " + date;
                        if (returnSurplus)
                        {
                            // Surplus is the point's plotted Y minus the wedge line at its X. A
                            // point plotted at 2300 where the line is at 2000 shows 300, and a
                            // negative value means the point is below the line.
                            toolTipText = toolTipText + "\nSurplus (kg/ha): " + FeedWedge.GetDistanceToDataPoint(this).ToString();
                        }
                    }
                    else
                    {
                        grassAmount = ((Paddock_GM_PRO)this.paddockData).averageGrass_kg.ToString();
                        toolTipText = toolTipText + "\nAverage dry matter (kg): " + grassAmount + "\nDate: " + time + "   " + date;
                        if (returnSurplus)
                        {
                            toolTipText = toolTipText + "\nSurplus (kg): " + FeedWedge.GetDistanceToDataPoint(this).ToString();
                        }
                    }
                }
                else
                {
                    if (Settings.Default.ChartType == ChartType.MassPerArea)
                    {
                        grassAmount = ((Paddock_GM_PRO)this.paddockData).averageGrass_lb_per_ac.ToString();
                        toolTipText = toolTipText + "\nAverage dry matter (lb/ac): " + grassAmount + "\nDate: " + time + "   " + date;
                        if (returnSurplus)
                        {
                            toolTipText = toolTipText + "\nSurplus (lb/ac): " + FeedWedge.GetDistanceToDataPoint(this).ToString();
                        }
                    }
                    else
                    {
                        grassAmount = ((Paddock_GM_PRO)this.paddockData).averageGrass_lb.ToString();
                        toolTipText = toolTipText + "\nAverage dry matter (lb): " + grassAmount + "\nDate: " + time + "   " + date;
                        if (returnSurplus)
                        {
                            toolTipText = toolTipText + "\nSurplus (lb): " + FeedWedge.GetDistanceToDataPoint(this).ToString();
                        }
                    }
                } 
                return toolTipText;
            }
            else if (this.paddockData.GetType() == typeof(Paddock_GM_2))
            {
                // Unlike PRO, there is no name line and no chart-type choice, so the amount is
                // always per area.
                string toolTipText = "Paddock #: " + ((Paddock_GM_2)this.paddockData).PaddockNumber;
                String grassAmount;
                String time = ((Paddock_GM_2)this.paddockData).EntryDateTime.ToShortTimeString();
                String date = ((Paddock_GM_2)this.paddockData).EntryDateTime.ToShortDateString();
                
                if (Settings.Default.Units == UnitsType.kg_ha)
                {
                    grassAmount = ((Paddock_GM_2)this.paddockData).DMT.ToString();
                    toolTipText = toolTipText + "\nAverage dry matter (kg/ha): " + grassAmount + "\nDate: " + time + "   " + date;
                    if (returnSurplus)
                    {
                        toolTipText = toolTipText + "\nSurplus (kg/ha): " + FeedWedge.GetDistanceToDataPoint(this).ToString();
                    }
                }
                else
                {
                    // DMT is held in kg/ha, as the branch above shows it directly, and is
                    // converted for display through GT_Manager.
                    grassAmount = GT_Manager.Convert_kgperha_To_lbperac(((Paddock_GM_2)this.paddockData).DMT).ToString();
                    toolTipText = toolTipText + "\nAverage dry matter (lb/ac): " + grassAmount + "\nDate: " + time + "   " + date;
                    if (returnSurplus)
                    {
                        toolTipText = toolTipText + "\nSurplus (lb/ac): " + FeedWedge.GetDistanceToDataPoint(this).ToString();
                    }
                }
                return toolTipText;
            }
            else if (this.paddockData.GetType() == typeof(Paddock_GM_1))
            {
                string toolTipText = "Paddock #: " + ((Paddock_GM_1)this.paddockData).PaddockNumber;
                String grassAmount;
                String time = ((Paddock_GM_1)this.paddockData).EntryDateTime.ToShortTimeString();
                String date = ((Paddock_GM_1)this.paddockData).EntryDateTime.ToShortDateString();
                
                if (Settings.Default.Units == UnitsType.kg_ha)
                {
                    grassAmount = ((Paddock_GM_1)this.paddockData).DMT.ToString();
                    toolTipText = toolTipText + "\nAverage dry matter (kg/ha): " + grassAmount + "\nDate: " + time + "   " + date;
                    if (returnSurplus)
                    {
                        toolTipText = toolTipText + "\nSurplus (kg/ha): " + FeedWedge.GetDistanceToDataPoint(this).ToString();
                    }
                }
                else
                {
                    grassAmount = GT_Manager.Convert_kgperha_To_lbperac(((Paddock_GM_1)this.paddockData).DMT).ToString();
                    toolTipText = toolTipText + "\nAverage dry matter (lb/ac): " + grassAmount + "\nDate: " + time + "   " + date;
                    if (returnSurplus)
                    {
                        toolTipText = toolTipText + "\nSurplus (lb/ac): " + FeedWedge.GetDistanceToDataPoint(this).ToString();
                    }
                }
                return toolTipText;
            }
            // Reached for any other paddock type, so callers must handle null.
            return null;
        }

        /// <summary>
        /// Returns an empty string for readings of any other type.
        /// </summary>
        public string GetZoomModeLabelString()
        {
            String label = "";
            if (this.paddockData.GetType() == typeof(Paddock_GM_PRO))
            {
                // An unquoted '/' in a custom date format is the current culture's date separator,
                // unlike the quoted slashes in the grid columns. The tooltip's ToShortDateString
                // uses the culture's whole short pattern instead.
                label = "[" + ((Paddock_GM_PRO)this.paddockData).PaddockNumber.ToString() + "]   " + ((Paddock_GM_PRO)this.paddockData).name + "   " + ((Paddock_GM_PRO)this.paddockData).EntryDateTime.ToString("dd/MM/yyyy");
            }
            else if (this.paddockData.GetType() == typeof(Paddock_GM_2))
            {
                label = "[" + ((Paddock_GM_2)this.paddockData).PaddockNumber.ToString() + "]    " + ((Paddock_GM_2)this.paddockData).EntryDateTime.ToString("dd/MM/yyyy");
            }
            else if (this.paddockData.GetType() == typeof(Paddock_GM_1))
            {
                label = "[" + ((Paddock_GM_1)this.paddockData).PaddockNumber.ToString() + "]    " + ((Paddock_GM_1)this.paddockData).EntryDateTime.ToString("dd/MM/yyyy");
            }
            return label;
        }

    }
}
