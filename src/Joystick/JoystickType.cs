/// <summary>
/// Three joystick types, Fixed, Floating and Dynamic, numbered zero to two.
/// </summary>
public enum JoystickType
{
    Fixed = 0,
    Floating = 1,
    Dynamic = 2
}
