/*
 * Plays downTheGroundSound on the first collision with anything not tagged EnemyRagdoll. After
 * that, m_isPlayingSound stays true here, so later collisions are silent.
 */
using UnityEngine;

public class DownTheGround : MonoBehaviour 
{
    [SerializeField] private AudioClip downTheGroundSound;

    private AudioSource m_audio;
    private bool m_isPlayingSound;

    void Start () 
    {
        m_audio = GetComponent<AudioSource> ();
    }
    
    void Update () 
    {
    }

    void OnCollisionEnter(Collision collision)
    {
        if (m_isPlayingSound || collision.transform.tag.Equals("EnemyRagdoll")) return;
        m_audio.PlayOneShot(downTheGroundSound);
        m_isPlayingSound = true;
    }
}
