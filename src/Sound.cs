/*
 * Inspector-editable clip entry with a name, a volume from 0 to 1 and a pitch from 0.1 to 3.
 */
using UnityEngine;


[System.Serializable]
public class Sound
{
    public string name;
    public AudioClip clip;

    [Range(0f, 1f)]
    public float volume;
    [Range(.1f, 3f)]
    public float pitch;

   
}
