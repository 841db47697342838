/// <summary>
/// Levels start at 1, and the loader casts each value to a scene build index.
/// </summary>
public enum Level
{
    Level01 = 1,
    Level02 = Level01 + 1,
    Level03 = Level02 + 1
}
