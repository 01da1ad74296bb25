// Stands in for the Unity engine, DOTween and the ad network.
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        internal static readonly List<MonoBehaviour> all = new();
        public GameObject gameObject;

        public MonoBehaviour() => all.Add(this);

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => all.Where(c => c.gameObject == gameObject).OfType<T>().First();

        /// <summary>
        /// No match throws here, where Unity returns null, and inactive objects are not skipped,
        /// unlike Unity.
        /// </summary>
        public static T FindObjectOfType<T>() => all.OfType<T>().First();
    }

    public class Transform : MonoBehaviour
    {
        public Transform parent;

        /// <summary>
        /// A missing child throws here, where Unity returns null, and slash paths are not followed.
        /// </summary>
        public Transform Find(string name) => all.OfType<Transform>().First(t => t.parent == this && t.gameObject.name == name);
    }

    public class GameObject
    {
        public string name;
        public Transform transform = new();
        public bool activeSelf;

        public GameObject(string name, GameObject parent = null, params MonoBehaviour[] components)
        {
            this.name = name;
            transform.parent = parent?.transform;
            foreach (var component in components.Append(transform))
            {
                component.gameObject = this;
            }
        }

        /// <summary>
        /// Deactivating calls no OnDisable and leaves children alone, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            foreach (var component in MonoBehaviour.all.Where(c => value && !activeSelf && c.gameObject == this))
            {
                component.GetType().GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
            }
            activeSelf = value;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public float fillAmount = 1;
    }

    public class Text : MonoBehaviour
    {
        public float alpha = 1;
    }
}

namespace DG.Tweening
{
    public enum Ease { Linear }

    public enum LoopType { Yoyo }

    public class Tween(object target, float from, float to, float duration, Action<float> set)
    {
        internal object target = target;
        private float time;
        private bool yoyo;
        private Action complete;

        public Tween OnComplete(Action action)
        {
            complete = action;
            return this;
        }

        public Tween SetEase(Ease ease) => this;

        /// <summary>
        /// Loop counts other than -1 give no looping here, unlike DOTween, which repeats that many
        /// times.
        /// </summary>
        public Tween SetLoops(int loops, LoopType loopType)
        {
            yoyo = loops == -1;
            return this;
        }

        internal void Step(float seconds)
        {
            var phase = (time += seconds) / duration;
            phase = yoyo ? phase % 2 : Math.Min(phase, 1);
            set(from + (to - from) * (phase > 1 ? 2 - phase : phase));
            if (phase == 1 && !yoyo && DOTween.running.Remove(this))
            {
                complete?.Invoke();
            }
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> running = new();

        public static void Kill(object target) => running.RemoveAll(t => t.target == target);

        public static void Update(float seconds) => running.ToList().ForEach(t => t.Step(seconds));

        public static Tween DOFillAmount(this Image image, float to, float duration) => Start(new(image, image.fillAmount, to, duration, value => image.fillAmount = value));

        public static Tween DOFade(this Text text, float to, float duration) => Start(new(text, text.alpha, to, duration, value => text.alpha = value));

        private static Tween Start(Tween tween)
        {
            running.Add(tween);
            return tween;
        }
    }
}

namespace Ads
{
    public static class AdNetwork
    {
        public static readonly List<string> loaded = new();
    }
}
