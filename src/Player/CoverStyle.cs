using System;

namespace Player
{
    /// <summary>
    /// Serializable so it can be edited in the Inspector when nested in a component.
    /// </summary>
    [Serializable]
    public class CoverStyle
    {
        // may contain some specific options for cover positions, now only - object, containing
        // CoverProps.
        public CoverProps coverProps;
    }
}
