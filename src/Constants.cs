/// <summary>
/// The bomb's collider radius: big while it sits loaded in the canon, normal once thrown.
/// </summary>
public class Constants
{
    public const float bombcolliderradiusbig = 1.5f;
    public const float bombcolliderradiusnormal = 0.5f;
}
