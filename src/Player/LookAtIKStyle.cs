/*
 * Pairs look-at IK props with the weapon styles listed in bindedWeaponStyles.
 */
using System;
using System.Collections.Generic;

namespace Player
{
    [Serializable]
    public class LookAtIKStyle
    {
        public LookAtIKProps lookAtProps;
        public List<int> bindedWeaponStyles;
    }
}
