using System;

namespace EvviRex.Utils
{
    /// <summary>
    /// One random source for the whole program.
    /// </summary>
    public class RandomHelper
    {
        public static RandomHelper Instance { get; } = new RandomHelper();

        private readonly Random random = new Random();

        /// <summary>
        /// A number from min to max, both included.
        /// </summary>
        public int Next(int min, int max)
        {
            return random.Next(min, max + 1);
        }
    }
}
