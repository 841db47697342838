/// <summary>
/// Platform surface kinds: ice, special and breakaway.
/// </summary>
public enum PlatformType
{
    ice,
    special,
    breakaway
}
