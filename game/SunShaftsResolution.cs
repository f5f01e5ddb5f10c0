/// <summary>
/// Serializable resolution levels ordered upward: Low 0, Normal 1, High 2.
/// </summary>
[System.Serializable]
public enum SunShaftsResolution
{
Low = 0,
Normal = 1,
High = 2,
}
