/// <summary>
/// Three distance units, with ordinals 0 to 2 in the order Pixels, Inches, Centimeters.
/// </summary>
public enum DistanceUnit
{
    Pixels,
    Inches,
    Centimeters,
}
