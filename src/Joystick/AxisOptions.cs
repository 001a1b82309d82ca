/// <summary>
/// Axis choices numbered zero to two: Both, Horizontal and Vertical.
/// </summary>
public enum AxisOptions
{
    Both = 0,
    Horizontal = 1,
    Vertical = 2
}
