/// <summary>
/// The player's settings and progress.
/// </summary>
public class Player
{
    public bool bgmMute;
    public bool seMute;
    public bool pushNoti = true;
    public int deadCount;
}
