/// <summary>
/// Runs the Hard level (mode 3) as GravityScript runs Space, under "ScoreH", "HiScoreH" and
/// "GoldH". CoinObstacleScript plays its sound for a "BbirdH" pick-up.
/// </summary>
public class HardScript : GravityScript
{
    protected override string Keys
    {
        get { return "H"; }
    }
}
