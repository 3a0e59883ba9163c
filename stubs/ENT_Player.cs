// Stand-in for the game's player: the host's part sets Spawned, null while no player is spawned.
public class ENT_Player
{
    public static ENT_Player Spawned;
    public float health;
    public float maxHealth;

    public static ENT_Player GetPlayer() { return Spawned; }
}
