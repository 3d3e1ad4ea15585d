/*
 * Shows a random impact-word animation that grows to 1.3 over 0.5 s; ScaleBack then shrinks it to
 * 0 and Destroy removes the object. Start also writes a hit count to PlayerPrefs.
 */
using UnityEngine;

public class SuperPowerHit : MonoBehaviour {

  tk2dAnimatedSprite animSprite;

  void Start () {
    animSprite = GetComponent<tk2dAnimatedSprite>();

    iTween.ScaleTo(gameObject, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5, "oncomplete", "ScaleBack"));

    // Integer Random.Range excludes its upper bound, so each of 0 to 3 selects one animation.
    switch (Random.Range(0, 4)) {
    case 0:
      animSprite.Play("Power_Bam");
      break;
    case 1:
      animSprite.Play("Power_Bang");
      break;
    case 2:
      animSprite.Play("Power_Boom");
      break;
    case 3:
      animSprite.Play("Power_Pow");
      break;
    }

    PlayerPrefs.SetInt("SuperPowerHits", PlayerPrefs.GetInt("LifeTimeSuperPowerHits") + 1);
  }

  void ScaleBack() {
    iTween.ScaleTo(gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5, "oncomplete", "Destroy"));
  }

  void Destroy() {
    Destroy(gameObject);
  }

}
