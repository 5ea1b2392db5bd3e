/// <summary>
/// States of the game; FidgetSpinner acts only in GAME and sets END on a miss.
/// </summary>
public enum GAME_STATE
{
    MAIN_MENU,
    START,
    GAME,
    SHOP,
    AWARDS,
    END,
    RESULTS,
    IDLE,
    SHIFT
}
