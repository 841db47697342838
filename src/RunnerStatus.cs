/// <summary>
/// Values 0–3 are hero states, 11–12 are exit and entry states, and 21–22 are level outcomes.
/// </summary>
public enum RunnerStatus
{
    HeroRunning = 0,
    HeroHit = HeroRunning + 1,
    HeroFalling = HeroHit + 1,
    HeroDead = HeroFalling + 1,

    HeroExiting = 11,
    HeroEntering = 12,

    LevelPassed = 21,
    LevelFail = 22
}
