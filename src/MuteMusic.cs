using UnityEngine;

public class MuteMusic : MonoBehaviour
{
    public AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
        // Overwrites any inspector value with the AudioSource on this same object.
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown("m"))
        {
            // Toggling mute leaves playback running, so the music resumes where it is.
            audioSource.mute = !audioSource.mute;
        }
    }
}
