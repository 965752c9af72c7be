/*
 * Available color schemes, including Default and Custom; the members take the values 0 to 13 in
 * order.
 */
namespace BeldaLia.Alarm3.Core.Enums
{
    public enum ColorSchemeType
    {
        Default,
        Classic,
        Custom,
        BlueBlast,
        CrimsonClock,
        DarkNight,
        ElectricLemonade,
        AlmaMater,
        ScarletAndGrey,
        Organic,
        PurpleHaze,
        Melvotro,
        Tropical,
        MastersDegree
    }
}
