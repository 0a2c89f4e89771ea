/// <summary>
/// The tower's health level. BaseHealth is the health the tower starts with and the cap at level 0.
/// </summary>
public class TowerHealthUpg
{
    public static float BaseHealth = 300f;
    public static int Healthlvl = 0;
}
