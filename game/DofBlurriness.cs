/// <summary>
/// Blur levels valued 1, 2 and 4, doubling at each step.
/// </summary>
[System.Serializable]
public enum DofBlurriness
{
Low = 1,
High = 2,
VeryHigh = 4,
}
