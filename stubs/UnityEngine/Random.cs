// Stand-in for Unity (UnityEngine): Random as a seeded pseudo-random generator.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random s_Random = new System.Random();

        public static void InitState(int seed)
        {
            s_Random = new System.Random(seed);
        }

        public static float value => (float)s_Random.NextDouble();

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)s_Random.NextDouble() * (maxInclusive - minInclusive);

        // Like Unity: max is exclusive; when max is below min the range runs the other way, min inclusive.
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (minInclusive == maxExclusive)
            {
                return minInclusive;
            }
            return minInclusive < maxExclusive
                ? minInclusive + s_Random.Next(maxExclusive - minInclusive)
                : minInclusive - s_Random.Next(minInclusive - maxExclusive);
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                float a = Range(0f, Mathf.PI * 2f), r = Mathf.Sqrt(value);
                return new Vector2(Mathf.Cos(a) * r, Mathf.Sin(a) * r);
            }
        }

        public static Vector3 insideUnitSphere => onUnitSphere * Mathf.Pow(value, 1f / 3f);

        public static Vector3 onUnitSphere
        {
            get
            {
                float z = Range(-1f, 1f), a = Range(0f, Mathf.PI * 2f), r = Mathf.Sqrt(1f - z * z);
                return new Vector3(r * Mathf.Cos(a), r * Mathf.Sin(a), z);
            }
        }

        public static Quaternion rotation => Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f));

        public static Color ColorHSV() => Color.HSVToRGB(value, value, value);
    }
}
