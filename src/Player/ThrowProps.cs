/*
 * Inspector-editable throw settings: layer fade speeds, throw parameter lerp speed and camera
 * parameters.
 */
using System;
using UnityEngine;

namespace Player
{
    [Serializable]
    public class ThrowProps
    {
        public float layerEnableSpeed = 5f;
        public float layerDisableSpeed = 5f;

        [Space]
        public float throwParamLerpSpeed = 3f;

        [Space]
        public ThirdPersonCameraParams cameraProps;
    }
}
