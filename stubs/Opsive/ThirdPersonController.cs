// Replacement for the Opsive Third Person Controller's Health and RigidbodyCharacterController: health
// that damage lowers (not below 0) and that is back to its maximum a few seconds of game time after it
// ran out (the controller's respawn), and a character controller component that only exists.
using UnityEngine;

namespace Opsive.ThirdPersonController
{
    public class Health : MonoBehaviour
    {
        [SerializeField] protected float m_MaxHealth = 100f;
        [SerializeField] protected float m_RespawnDelay = 3f;
        float current = -1f;

        public float CurrentHealth { get { return current < 0f ? m_MaxHealth : current; } }

        public void Damage(float amount, Vector3 position, Vector3 force, GameObject attacker)
        {
            bool alive = CurrentHealth > 0f;
            current = Mathf.Max(0f, CurrentHealth - amount);
            if (alive && current <= 0f) Invoke("Respawn", m_RespawnDelay);
        }
        void Respawn() { current = m_MaxHealth; }
    }

    public class RigidbodyCharacterController : MonoBehaviour { }
}
