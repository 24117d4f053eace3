// Stand-in for the engine's UI package (UnityEngine.UI), which is not on this machine: the two
// components the scripts write to, holding what they would show.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        float fill = 1;

        /// <summary>Kept within 0..1.</summary>
        public float fillAmount
        {
            get => fill;
            set => fill = Math.Clamp(value, 0f, 1f);
        }
    }
}
