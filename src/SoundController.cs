/*
 * Awake stores the latest instance globally; PlaySound plays the clip whose index equals the
 * SoundClip value.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
    public static SoundController Instance;
    public AudioClip[] clips;

    void Awake()
    {
        Instance = this;
    }

    public void PlaySound(SoundClip clip)
    {
        AudioSource.PlayClipAtPoint(clips[(int)clip], transform.position);
    }
}
