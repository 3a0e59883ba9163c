// Stand-in for the game's player: the host sets Spawned, null while none is spawned.
public class ENT_Player
{
    public static ENT_Player Spawned;
    public float health;
    public float maxHealth;

    public static ENT_Player GetPlayer() { return Spawned; }
}
