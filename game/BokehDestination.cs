/// <summary>
/// Bokeh targets; the combined value 3 equals Background plus Foreground.
/// </summary>
[System.Serializable]
public enum BokehDestination
{
Background = 1,
Foreground = 2,
BackgroundAndForeground = 3,
}
