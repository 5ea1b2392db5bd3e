/// <summary>
/// Banner placements; ZAdsMgr passes the member's name as the placement id.
/// </summary>
public enum BANNER_TYPE
{
    BOTTOM_BANNER
}
