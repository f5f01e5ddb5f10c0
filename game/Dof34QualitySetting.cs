/// <summary>
/// Serializable setting starting at 1: background only, or background and foreground.
/// </summary>
[System.Serializable]
public enum Dof34QualitySetting
{
OnlyBackground = 1,
BackgroundAndForeground = 2,
}
