/// <summary>
/// Enemy kinds: a bouncing ball and a rolling ball.
/// </summary>
public enum EnemyType
{
    // enemyObjects go here
    BouncingBall,
    RollingBall
}
