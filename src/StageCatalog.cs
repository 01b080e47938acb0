/// <summary>
/// Groups the stage vocabulary as nested enums: stage profile types, including time trial and
/// gravel variants; checkpoint kinds, where finishes and intermediate climbs both come in
/// categories 1 to 4 and HC; broad terrain categories; and special surface types, which add
/// WindZone and have no Normal entry. totalDistance is a public mutable static starting at 0, so
/// every user of the class shares and can change one value.
/// </summary>
public static class StageCatalog
{
    public static double totalDistance = 0;
    public enum StageType 
      { 
        Unknown, 
        CobbleEasy, 
        Hill_FlatEnd, 
        Hill_Light, 
        Hill_Medium, 
        Hill_Heavy, 
        Cobble, 
        Mountain, 
        Mountain_Light, 
        Mountain_Top,

        TT_Normal,
        TT_Mountain,
        TT_Prologue,
        TT_Hill,
        TeamTimeTrial,

        Flat, 
        Flat_HillyFinal,
        CobblePunch,
        GravelFlat,
        GravelHill,

        Mountain_Light_Top
      }

    public enum CheckpointKind 
        { 
            FINISH_FLAT, 
            FINISH_HILL, 
            FINISH_ITT, 
            FINISH_ITT_MOUNTAIN, 
            FINISH_TTT,
            FINISH_MOUNTAINSTAGE,
            FINISH_MOUNTAIN_1, 
            FINISH_MOUNTAIN_2,
            FINISH_MOUNTAIN_3,
            FINISH_MOUNTAIN_4,
            FINISH_MOUNTAIN_HC,
            INTERMEDIATE_SPRINT,
            MOUNTAIN_1,
            MOUNTAIN_2,
            MOUNTAIN_3,
            MOUNTAIN_4,
            MOUNTAIN_HC,
            TT_TIMECHECK
        }


    public enum TerrainCategory
    { 
        Flat, 
        Hill, 
        MediumMountain, 
        Mountain
    }

    public enum SurfaceType 
    { 
        Cobble_Light, 
        Cobble_Medium, 
        Cobble_Hard, 
        Gravel_Light, 
        Gravel_Medium, 
        Gravel_Hard,
        WindZone
    }
}
