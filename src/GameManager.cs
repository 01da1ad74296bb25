/*
 * Holds points and last score behind two getters, with a static game counter shared by every
 * instance.
 */
using UnityEngine;

namespace TalroDor.GeometryJump
{
    public class GameManager : MonoBehaviour
    {
        public static int gameTimes;

        public int point, lastScore;

        public int GetPoint() => point;

        public int GetLastScore() => lastScore;
    }
}
