/// <summary>
/// Platform surface kinds; ice is the only value.
/// </summary>
public enum PlatformType
{
    ice
}
