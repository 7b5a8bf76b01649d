/*
 * Serializable wrapper holding a single ThrowProps set.
 */
using System;

namespace Player
{
    [Serializable]
    public class ThrowStyle 
    {
        public ThrowProps throwProps;
    }
}
