/// <summary>
/// Holds fifteen string constants naming achievements. Ten of them cover car-guess counts from 10
/// to 100 in steps of 10, and five cover packs 1 to 5. They are declared in no numeric order.
/// Because they are const, C# copies each value into the code that uses it when that code is
/// compiled, so a changed value reaches other assemblies only after they are rebuilt.
/// </summary>
public static class Constants
{
    public const string achievement_solve_pack_4 = "ACHIEVEMENT_ID_SOLVE_PACK_4";

    public const string achievement_guess_60_cars = "ACHIEVEMENT_ID_GUESS_60_CARS";

    public const string achievement_guess_50_cars = "ACHIEVEMENT_ID_GUESS_50_CARS";

    public const string achievement_guess_10_cars = "ACHIEVEMENT_ID_GUESS_10_CARS";

    public const string achievement_guess_80_cars = "ACHIEVEMENT_ID_GUESS_80_CARS";

    public const string achievement_guess_70_cars = "ACHIEVEMENT_ID_GUESS_70_CARS";

    public const string achievement_guess_100_cars = "ACHIEVEMENT_ID_GUESS_100_CARS";

    public const string achievement_guess_40_cars = "ACHIEVEMENT_ID_GUESS_40_CARS";

    public const string achievement_guess_30_cars = "ACHIEVEMENT_ID_GUESS_30_CARS";

    public const string achievement_guess_20_cars = "ACHIEVEMENT_ID_GUESS_20_CARS";

    public const string achievement_guess_90_cars = "ACHIEVEMENT_ID_GUESS_90_CARS";

    public const string achievement_solve_pack_5 = "ACHIEVEMENT_ID_SOLVE_PACK_5";

    public const string achievement_solve_pack_1 = "ACHIEVEMENT_ID_SOLVE_PACK_1";

    public const string achievement_solve_pack_2 = "ACHIEVEMENT_ID_SOLVE_PACK_2";

    public const string achievement_solve_pack_3 = "ACHIEVEMENT_ID_SOLVE_PACK_3";
}
