/*
 * Lazily builds one shared Random reached through Instance, so callers draw from a single
 * generator.
 */
using System;

namespace The_Sidewalk
{
    class RandNum
    {
        private static RandNum instance;
        public static RandNum Instance
        {
            get
            {
                if (instance == null)
                {
                     instance = new RandNum();
                }
                return instance;
            }
        }
        /// <summary>
        /// Private, so Instance is the only place an object is made.
        /// </summary>
        private RandNum()
        {
            rnd = new Random();
        }
        public Random rnd;
    }
}
