using UnityEngine;

namespace CoverShooter
{
    /// <summary>
    /// Simple health indicator for the character, accepting damage and applying regeneration of health.
    /// 
    /// For more advanced use cases this can be replaced with your own type that use the same messages.
    /// </summary>
    public class CharacterHealth : MonoBehaviour
    {
        public GameObject S_Health;
        [Tooltip("Current health of the character.")]
        public float Health = 100.0f;
        [Tooltip("Amount of health regenerated per second.")]
        public float Regeneration;
        [Tooltip("Max health to regenerate to.")]
        public float MaxHealth = 100.0f;
        [Tooltip("Are bullet hits done to the main collider registered as damage.")]
        public bool IsRegisteringHits = true;

        private bool _isDead;

        private void OnValidate()
        {
            Health = Mathf.Max(0.0f, Health);
            MaxHealth = Mathf.Max(0.0f, MaxHealth);
        }

        private void LateUpdate()
        {
            // Once dead or drained to zero, health stays pinned at zero and regeneration stops, so the
            // next hit signals death.
            if (_isDead || Health <= 0.0f)
            {
                Health = 0.0f;
            }
            else
            {
                // Regeneration scales with frame time and never exceeds MaxHealth.
                Health = Mathf.Clamp(Health + Regeneration * Time.deltaTime, 0.0f, MaxHealth);
            }
        }

        public void OnDead()
        {
            _isDead = true;
        }

        public void OnHit(Hit hit)
        {
            Deal(hit.Damage);
        }

        public void Deal(float amount)
        {
            // Death is signalled on the hit that arrives once health is already zero or below, not
            // on the hit that drains it.
            if (Health <= 0.0f) {
                SendMessage("OnDead");
                S_Health.transform.localScale = Vector3.zero;
                return;
            }
            // Bar width assumes a full bar at 100 health, not MaxHealth, and uses health after
            // this hit, floored at zero. Example: Health 80, amount 30 gives x scale 0.5.
            S_Health.transform.localScale = new Vector3(Mathf.Max(0f, Health - amount) / 100f, S_Health.transform.localScale.y, S_Health.transform.localScale.z);
            Health -= amount;
            return;
        }
    }
}
