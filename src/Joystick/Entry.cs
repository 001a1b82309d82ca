/// <summary>
/// Internal three-value enum where None is zero, followed by Left and Right.
/// </summary>
internal enum Entry
{
    None = 0,
    Left = 1,
    Right = 2
}
