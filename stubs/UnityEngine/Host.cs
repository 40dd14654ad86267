// A stand-in for the Unity engine: the host's loop, which keeps the scene's objects and plays them frame by frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        public const float step = 0.01f;
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static double time;

        // A new scene in a new run of the game: no objects, no saved values, no time played.
        public static void Load()
        {
            objects.Clear();
            PlayerPrefs.values.Clear();
            time = 0;
        }

        public static void Play(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / step); i++)
            {
                time += step;
                foreach (Behaviour b in Live())
                    if (!b.awake)
                        b.Wake();
                foreach (Behaviour b in Live())
                    if (!b.started && b.enabled)
                    {
                        b.started = true;
                        b.Call("Start");
                    }
                foreach (Behaviour b in Live())
                    if (b.enabled)
                        b.Call("Update");
                foreach (MonoBehaviour m in Live().OfType<MonoBehaviour>())
                    m.Resume();
            }
        }

        // The scene's behaviours as each pass starts, each skipped if its object is inactive when its turn comes.
        static IEnumerable<Behaviour> Live() =>
            objects.SelectMany(o => o.components.OfType<Behaviour>()).ToArray().Where(b => b.gameObject.activeSelf);
    }
}
