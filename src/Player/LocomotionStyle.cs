using System;
using System.Collections.Generic;

namespace Player
{
    [Serializable]
    public class LocomotionStyle
    {
        // Transition speds, used while switchind style layer
        public static float layerEnableSpeed = 5f;
        /// <summary>
        /// Static, so one value is shared by every style, and Unity neither serializes it nor shows
        /// it in the Inspector.
        /// </summary>
        public static float layerDisableSpeed = 5f;

        public LocomotionProps locomotionProps;

        public int animLocomStyleParam;

        public List<int> bindedWeaponStyles;

        public bool isCrouchingStyle;
        // can user press the crouch key while this locomotion style is active.
        public bool crouchButtonEnabled = true;
        // if = -1 - do nothing, = 0 - stand up, = 1 - crouch, else - custom style index
        public int switchToStyleIndexOnCrouchBtn = -1;
    }
}
