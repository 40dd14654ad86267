// A stand-in for the Unity engine's UI and navigation: the members the game's scripts call.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        float fill = 1;
        public Color color;

        public float fillAmount
        {
            get => fill;
            set => fill = Math.Clamp(value, 0, 1);
        }
    }

    public class Button : Behaviour
    {
    }
}

namespace UnityEngine.AI
{
    // While enabled it walks its object straight toward the destination at 3.5 units a second.
    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;
        public bool autoBraking = true;
        public bool pathPending => false;
        public float remainingDistance => (destination - transform.position).magnitude;

        void Update()
        {
            float left = remainingDistance;
            if (left > 0)
                transform.position = transform.position + (destination - transform.position) * (MathF.Min(3.5f * Time.deltaTime, left) / left);
        }
    }
}
