// Stand-in for Unity's UnityEngine.Mathf (the engine is not rebuilt here).
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static int Max(int a, int b) => Math.Max(a, b);

        public static int Abs(int value) => Math.Abs(value);

        public static float Abs(float value) => Math.Abs(value);

        public static int RoundToInt(float f) => (int)Math.Round(f, MidpointRounding.ToEven);
    }
}
