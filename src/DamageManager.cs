/*
 * Caches the Health, Animator and AudioSource on this GameObject at Start and forwards damage to
 * that Health. This object's position is passed for both position arguments, together with the
 * given attacker.
 */
using UnityEngine;
using Opsive.ThirdPersonController;

public class DamageManager : MonoBehaviour 
{
    [SerializeField] private GameObject effectDamage;
    [SerializeField] private AudioClip damegeSound;

    private Health m_health;
    private Animator m_anim;
    private AudioSource m_audio;

	void Start () 
    {
        m_health = GetComponent<Health>();
        m_anim = GetComponent<Animator>();
        m_audio = GetComponent<AudioSource>();
	}
	
	void Update () 
    {
		
	}

    public void ApplyDamageToPlayer(GameObject attacker, int damage)
    {
        // m_health is assigned only in Start, so this must not be called before Start has run.
        m_health.Damage(damage, this.gameObject.transform.position, this.gameObject.transform.position, attacker);
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag.Equals("EnemyAttack"))
        {
        }
    }

    void OnCollisionEnter(Collision collision)
    {
    }

    private void HideEffect()
    {
        effectDamage.SetActive(false);
    }

    private void ShowEffect()
    {
        effectDamage.SetActive(true);
        // Invoke looks up HideEffect by name 1.5 seconds later, so renaming HideEffect breaks the
        // hide step.
        Invoke("HideEffect", 1.5f);
    }
}
