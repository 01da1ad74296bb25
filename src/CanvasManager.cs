/*
 * Exit leaves the game for the main screen by hiding the game canvas and showing the main one.
 */
using UnityEngine;

namespace TalroDor.GeometryJump
{
    public class CanvasManager : MonoBehaviour
    {
        public GameObject gameCanvas, mainCanvas;

        public void Exit()
        {
            gameCanvas.SetActive(false);
            mainCanvas.SetActive(true);
        }
    }
}
