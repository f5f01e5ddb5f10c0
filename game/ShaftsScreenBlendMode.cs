/// <summary>
/// Two serializable blend choices for shafts: Screen 0, Add 1.
/// </summary>
[System.Serializable]
public enum ShaftsScreenBlendMode
{
Screen = 0,
Add = 1,
}
