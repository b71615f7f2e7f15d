/*
 * Holds the units, slope and intercept given to its constructor; Paddock_GM_PRO keeps one for V3
 * data.
 */
namespace GrassTrack
{
    internal class PaddockEquation
    {
        public Units Units;
        public float Slope;
        public float Intercept;

        public PaddockEquation(Units a_equUnits, float a_slope, float a_intercept)
        {
            Units = a_equUnits;
            Slope = a_slope; 
            Intercept = a_intercept;
        }
    }
}
