/// <summary>
/// Pillar of the Gravity levels (GravityScript's bottom and top obstacles). It slides and scores as a
/// saw does; it is no trigger, so it ends the run through the bird's own OnCollisionEnter2D on the
/// "Obstacles" tag.
/// </summary>
public class ObstacleScript : SawScript
{
}
