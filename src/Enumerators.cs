/*
 * Declares the shared enumerations for meter model, sub-version, units, chart display and
 * ordering, grid filtering, grass type, language and serial connection state. Apart from
 * GrassType, members are numbered from zero in declared order, so reordering them changes any cast
 * or stored value.
 */
namespace GrassTrack
{
    public enum GrassMasterVersion
    {
        PRO,
        TWO,
        ONE
    }

    public enum Device_Subversion
    {
        V1,
        V2,
        V3,
        NA
    }
    
    public enum Units
    {
        kg,
        lb
    }

    public enum UnitsType
    {
        kg_ha,
        lb_ac
    }

    public enum ChartType
    {
        MassPerArea,
        Mass
    }

    public enum ChartOrderingType
    {
        GrassValue,
        PaddockNumber
    }

    public enum DataGridViewDisplayMode
    {
        LastDownload,
        All,
        LastEntry
    }

    public enum GrassType
    {
        /// <summary>
        /// Numbering starts at 1, so default(GrassType), which is 0, names no member.
        /// </summary>
        Rye_Clover = 1,
        Ryegrass = 2,
        Chicory = 3,
        Plantain = 4,
        Lucerne = 5,
        Kikuyu = 6,
        Cocksfoot = 7,
        Tall_Fescue = 8,
        Bluegrass = 9,
        Timothy = 10
    }

    public enum GrassTrackLanguage
    {
        English,
        French
    }

    public enum SerialConnectionStatus
    {
        Connected,
        Disconnected
    }

    public enum SerialConnectionType
    {
        Auto, 
        Manual
    }

}
