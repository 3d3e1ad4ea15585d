/*
 * Plays enemy sound effects requested through static flags, at most one shot per flag per frame,
 * and only while sound effects are on.
 */
using UnityEngine;

public class StagesSounds : MonoBehaviour
{

    public AudioClip enemy1_Sound;
    public AudioClip enemy1_Hit;
    /// <summary>
    /// Static flags are set by other code; Update plays the matching clip and clears the flag.
    /// </summary>
    public static bool enemy1_SoundPlay = false;
    public static bool enemy1_HitPlay = false;

    public AudioClip enemy2_Sound;
    public AudioClip enemy2_Hit;
    public static bool enemy2_SoundPlay = false;
    public static bool enemy2_HitPlay = false;

    public AudioClip enemy3_Sound;
    public AudioClip enemy3_Hit;
    public static bool enemy3_SoundPlay = false;
    public static bool enemy3_HitPlay = false;

    public AudioClip enemy4_Sound;
    public AudioClip enemy4_Hit;
    public static bool enemy4_SoundPlay = false;
    public static bool enemy4_HitPlay = false;

    void Update()
    {
        // With effects off the flags are not cleared, so requests made meanwhile stay pending and
        // play as soon as buttonSoundFxOnOff returns to 1.
        if(GameControl.buttonSoundFxOnOff == 1)
        {
            // For each enemy the hit clip starts before its sound clip; both can play in the same
            // frame, since PlayOneShot does not stop clips already playing.
            if(enemy1_HitPlay)
            {
                audio.PlayOneShot(enemy1_Hit);
                enemy1_HitPlay = false;
            }

            if(enemy1_SoundPlay)
            {
                audio.PlayOneShot(enemy1_Sound);
                enemy1_SoundPlay = false;
            }

            if(enemy2_HitPlay)
            {
                audio.PlayOneShot(enemy2_Hit);
                enemy2_HitPlay = false;
            }

            if(enemy2_SoundPlay)
            {
                audio.PlayOneShot(enemy2_Sound);
                enemy2_SoundPlay = false;
            }

            if(enemy3_HitPlay)
            {
                audio.PlayOneShot(enemy3_Hit);
                enemy3_HitPlay = false;
            }

            if(enemy3_SoundPlay)
            {
                audio.PlayOneShot(enemy3_Sound);
                enemy3_SoundPlay = false;
            }

            if(enemy4_HitPlay)
            {
                audio.PlayOneShot(enemy4_Hit);
                enemy4_HitPlay = false;
            }

            if(enemy4_SoundPlay)
            {
                audio.PlayOneShot(enemy4_Sound);
                enemy4_SoundPlay = false;
            }
        }
    }

}
