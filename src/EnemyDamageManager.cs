/*
 * Lets an attack trigger hurt the player. When a collider tagged Player enters, it plays the
 * optional attack sound and shows the optional hit effect for 1.5 seconds. It then damages the
 * Health cached from the Player object at Start.
 */
using UnityEngine;
using Opsive.ThirdPersonController;

public class EnemyDamageManager : MonoBehaviour 
{
    [SerializeField] private int damage;
    [SerializeField] private GameObject hitEffect;
    [SerializeField] private AudioClip attackSound;
    
    private Health m_health;
    private Animator m_anim;
    private AudioSource m_audio;

	void Start () 
    {
        // The object tagged Player must exist when Start runs; otherwise FindGameObjectWithTag
        // returns null and this line throws.
        m_health = GameObject.FindGameObjectWithTag("Player").GetComponent<Health>();
        m_audio = GetComponent<AudioSource>();
    }
    
    void Update () 
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag.Equals("Player"))
        {
            PlaySound();
            ShowEffect();
            m_health.Damage (damage, this.gameObject.transform.position, this.gameObject.transform.position, col.transform.gameObject);
        }
    }

    private void HideEffect()
    {
        hitEffect.SetActive(false);      
    }

    private void ShowEffect()
    {
        if(hitEffect)
        {
            hitEffect.SetActive(true);
            Invoke("HideEffect", 1.5f); 
        }
    }

    private void PlaySound()
    {
        if(attackSound)
        {
            m_audio.PlayOneShot(attackSound, 1.0f); 
        }
    }
}
