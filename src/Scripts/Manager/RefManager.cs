using Scripts.Home;

namespace Scripts.Manager
{
    /// <summary>
    /// Static references to the home scene's managers; each manager sets its own field in Awake.
    /// </summary>
    public static class RefManager
    {
        public static LanManager lanManager;
        public static ActionManager actionManager;
        public static Body body;
        public static ResourceManager resourceManager;
        public static PageManager pageManager;
        public static AudioManager audioManager;
        public static BattleManager battleManager;
        public static Player player = new Player();
    }
}
