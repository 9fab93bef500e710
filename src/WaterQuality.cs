/// <summary>
/// Ranks three levels so a higher number means higher quality.
/// </summary>
public enum WaterQuality
{
    High = 2,
    Medium = 1,
    Low = 0,
}
