using System;

namespace Player
{
    [Serializable]
    public class JumpProps
    {
        /// <summary>
        /// By default a standing jump pushes harder than a running one: 75 versus 65.
        /// </summary>
        public float idleJumpUpForce = 75f;
        public float runJumpUpForce = 65f;

        public bool useTorqueRotation = false;
        public float airRotationSpeed = 10f;
        public float airControlForce = 500f;
        public float airDownForce = 10f;
        // set of -1 means, that airDownForce = 0 all time.
        // set 0 to have constant downforce all time.
        // set between 0 and 1 to have downforce only in second part of jump animation.
        public float airDownForceStartVelocity = -1;

        public float velocityParamSmooth = 1f;
    }
}
