using System;
using System.Collections.Generic;

namespace Player
{
    /// <summary>
    /// Serializable so its list and props can be set in the Inspector when nested.
    /// </summary>
    [Serializable]
    public class WeaponFireStyle
    {
        // contains weapon params for some specific fire style
        // call it eg 'rifle', 'pistols', etc

        public List<int> bindedWeaponStyles;

        // Props, that used to iterate between fire animations.
        public FireProps fireProps;
    }
}
