/// <summary>
/// Three difficulty levels, from Easy through Normal to Hard.
/// </summary>
public enum Difficulty
{
    Easy,
    Normal,
    Hard
}
