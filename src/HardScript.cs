using UnityEngine;

/// <summary>
/// Sound of the Hard mode (3): CoinObstacleScript plays it for a "BbirdH" pick-up.
/// </summary>
public class HardScript : MonoBehaviour
{
    public AudioSource audioSource;
}
