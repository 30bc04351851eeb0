// Replacement for the Opsive Third Person Controller's Health and RigidbodyCharacterController: health
// that damage lowers (not below 0), and a character controller component that only exists.
using UnityEngine;

namespace Opsive.ThirdPersonController
{
    public class Health : MonoBehaviour
    {
        [SerializeField] protected float m_MaxHealth = 100f;
        float current = -1f;

        public float CurrentHealth { get { return current < 0f ? m_MaxHealth : current; } }

        public void Damage(float amount, Vector3 position, Vector3 force, GameObject attacker)
        {
            current = Mathf.Max(0f, CurrentHealth - amount);
        }
        public void SetHealth(float value) { current = Mathf.Clamp(value, 0f, m_MaxHealth); }
    }

    public class RigidbodyCharacterController : MonoBehaviour { }
}
