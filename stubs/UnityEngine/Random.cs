// Stand-in for Unity (UnityEngine): Random as a seeded pseudo-random generator.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random s_Random = new System.Random();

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
    }
}
