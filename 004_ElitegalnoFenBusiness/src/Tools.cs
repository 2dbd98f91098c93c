using System;
using System.Drawing;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// Small helpers shared by the measurement processes and the screens.
    /// </summary>
    public static class Tools
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// A random, fairly saturated colour for a new curve.
        /// </summary>
        public static Color GetRandomColor()
        {
            lock (random)
                return Color.FromArgb(random.Next(30, 226), random.Next(30, 226), random.Next(30, 226));
        }
    }
}
