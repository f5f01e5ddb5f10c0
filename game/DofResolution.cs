/// <summary>
/// Higher value names lower resolution: High is 2, Low is 4.
/// </summary>
[System.Serializable]
public enum DofResolution
{
High = 2,
Medium = 3,
Low = 4,
}
