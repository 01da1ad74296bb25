/*
 * Drives the save-me panel shown after a run ends: while a rewarded video is available and not yet
 * used, a five-second countdown bar drains before the continue button appears, otherwise the
 * button appears at once. The continue path may show an interstitial or return to the main screen,
 * and Countiune resets the panel. isVideoShow links the two: Countiune sets it so a later enable
 * skips the countdown, and ExitMain clears it after calling Countiune.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace TalroDor.GeometryJump
{
    public class SaveMe : MonoBehaviour
    {
        public GameManager gameManager;
        public CanvasManager canvasManager;
        public GameObject contiune;
        public Image saveMeTime;

        private bool isVideoShow;

        void Start()
        {

        }

        void Update()
        {

        }

        private void OnEnable()
        {
            if (ADSManager.GetVideoAdStatus())
            {
                if (!isVideoShow)
                {
                    // DOFillAmount tweens from the current fill to 0 in 5 seconds, and Countiune
                    // restores the fill to 1 so the next countdown starts full.
                    saveMeTime.DOFillAmount(0, 5).OnComplete(() =>
                    {
                        contiune.SetActive(true);

                        // A loop count of -1 with Yoyo pulses the label alpha toward 0.2 and back
                        // indefinitely, until Countiune kills the tween.
                        contiune.transform.Find("Text").GetComponent<Text>()
                            .DOFade(0.2f, 0.3f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
                    });
                }
                else
                {
                    saveMeTime.transform.parent.gameObject.SetActive(false);
                    contiune.SetActive(true);

                    contiune.transform.Find("Text").GetComponent<Text>()
                        .DOFade(0.2f, 0.3f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
                }
            }
            else
            {
                saveMeTime.transform.parent.gameObject.SetActive(false);
                contiune.SetActive(true);

                contiune.transform.Find("Text").GetComponent<Text>()
                    .DOFade(0.2f, 0.3f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
            }
        }

        public void SaveMeContiune()
        {
            if (gameManager.GetPoint() > gameManager.GetLastScore())
            {
                if (ADSManager.GetInterstitialAdStatus())
                {
                    ADSManager.ShowInterstitial();
                }
                else
                {
                    ExitMain();
                }
            }
            else if (GameManager.gameTimes % 3 == 0 && GameManager.gameTimes != 0)
            {
                if (ADSManager.GetInterstitialAdStatus())
                {
                    ADSManager.ShowInterstitial();
                }
                else
                {
                    ExitMain();
                }
            }
            else
            {
                ExitMain();
            }
        }

        public void SaveMeScreen()
        {
            if (ADSManager.GetVideoAdStatus())
            {
                ADSManager.ShowVideoAD("SaveMe");
            }
        }

        public void ExitMain()
        {
            Countiune();
            // Runs after Countiune so the flag ends false, letting the next panel show the
            // countdown again.
            isVideoShow = false;
            GameManager.gameTimes++;
            canvasManager.Exit();
        }

        public void Countiune()
        {
            DOTween.Kill(saveMeTime);
            saveMeTime.fillAmount = 1;
            DOTween.Kill(contiune.transform.Find("Text").GetComponent<Text>());

            gameObject.SetActive(false);
            contiune.SetActive(false);

            isVideoShow = true;
        }

    }
}
