/// <summary>
/// Runs the Tezz mode (1, "mode") as GameManagerScript runs mode 0, under "ScoreT", "HiScoreT" and
/// "GoldT".
/// </summary>
public class NewBehaviourScript : GameManagerScript
{
    protected override string Keys
    {
        get { return "T"; }
    }
}
