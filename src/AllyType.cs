/// <summary>
/// Ally kinds; Shooter is the only value.
/// </summary>
public enum AllyType
{
    Shooter
}
