/// <summary>
/// The full cooldown length in seconds of each purchase; the cooldown images show the time left
/// over these, so none may be 0.
/// </summary>
public class CoolDownReduction
{
    public static float ExpMCD = 10f;
    public static float StMCD = 10f;
    public static float SMCD = 15f;
    public static float PMCD = 15f;
    public static float RPCD = 12f;
    public static float TowerRegenCD = 30f;
    public static float FlameThrowerCD = 30f;
    public static float MeteorCD = 60f;
}
