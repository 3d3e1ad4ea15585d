/*
 * Loops a smoke animation while the object is on screen. Each time a cycle ends, the smoke moves
 * to a random local x between −0.13 and 0.11 and replays after 0.1–0.5 seconds. Becoming invisible
 * stops the loop, and becoming visible restarts it.
 */
using System.Collections;
using UnityEngine;

public class StageBossSmoke : MonoBehaviour
{
    private tk2dAnimatedSprite animSprite;
    private bool animate;
    private Transform smoke;
    private bool smokeActive;
    // Use this for initialization
    void Start()
    {
        animSprite = GetComponent<tk2dAnimatedSprite>();
        smoke = transform;
        animate = true;
        smoke.localPosition = new Vector3(Random.Range(-0.13f, 0.11f), smoke.localPosition.y, smoke.localPosition.z);

    }

    // Update is called once per frame
    void Update()
    {

        // Clearing animate stops this from starting another wait each frame until AnimateAgain has
        // replayed the animation.
        if (animate == true && animSprite.Playing == false)
        {
            smoke.localPosition = new Vector3(Random.Range(-0.13f, 0.11f), smoke.localPosition.y, smoke.localPosition.z);
            StartCoroutine("AnimateAgain");
            animate = false;
        }

        // Keeps the smoke upright whatever the parent's rotation.
        smoke.rotation = Quaternion.identity;

    }

    IEnumerator AnimateAgain()
    {

        yield return new WaitForSeconds(Random.Range(0.1f, 0.5f));
        animSprite.Play("SmokeAnimation");
        animate = true;
    }

    void OnBecameInvisible()
    {
        if (smokeActive == true)
        {
            // Started by name in Update so it can be stopped by name here.
            StopCoroutine("AnimateAgain");
            animate = false;
            animSprite.Stop();
        }
        smokeActive = false;

    }

    void OnBecameVisible()
    {

        // smokeActive starts false, so the first time the smoke becomes visible the loop starts.
        if (smokeActive == false)
        {
            animSprite.Play("SmokeAnimation");
            animate = true;
        }

        smokeActive = true;

    }

}
