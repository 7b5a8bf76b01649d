// Stand-in for the pieces of the cover-shooter character controller (CoverShooter) that src/ uses
// and does not hold, written for this project from their callers.
using UnityEngine;

namespace CoverShooter
{
    /// <summary>A bullet's hit, sent to a character with SendMessage("OnHit", hit).</summary>
    public struct Hit
    {
        public float Damage;
    }

    /// <summary>The camera that follows the player; GamePlay only enables and disables it.</summary>
    public class ThirdPersonCamera : MonoBehaviour
    {
    }

    /// <summary>Equips, each frame, the weapon that _weaponToChangeTo asks for.</summary>
    public class CharacterMotor : MonoBehaviour
    {
        public int CurrentWeapon;
        public int _weaponToChangeTo;

        private void Update()
        {
            CurrentWeapon = _weaponToChangeTo;
        }
    }
}
