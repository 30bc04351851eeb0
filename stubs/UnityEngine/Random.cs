// Stand-in for Unity's UnityEngine.Random.
namespace UnityEngine
{
    public static class Random
    {
        static readonly object gate = new object();
        static System.Random rng = new System.Random();

        // Makes the following numbers repeatable.
        public static void InitState(int seed)
        {
            lock (gate)
                rng = new System.Random(seed);
        }

        // 0 to 1, both included.
        public static float value
        {
            get
            {
                lock (gate)
                    return rng.Next(0x800000) / 8388607f;
            }
        }

        // min to max, both included.
        public static float Range(float min, float max)
        {
            float t = value;
            return t * max + (1f - t) * min;
        }

        // min included, max excluded; min when they are equal.
        public static int Range(int min, int max)
        {
            if (min == max)
                return min;
            lock (gate)
            {
                if (min < max)
                    return (int)(min + rng.NextInt64((long)max - min));
                return (int)(min - rng.NextInt64((long)min - max));
            }
        }
    }
}
