using UnityEngine;

namespace Scripts.Manager
{
    /// <summary>
    /// Holds the battle's speed-up time; the battle itself is not in these files.
    /// </summary>
    public class BattleManager : MonoBehaviour
    {
        /// <summary>
        /// Seconds of speed-up left.
        /// </summary>
        public int speedUpTime;

        void Awake()
        {
            RefManager.battleManager = this;
        }

        public void AddSpeedUp(int time)
        {
            speedUpTime += time;
        }
    }
}
