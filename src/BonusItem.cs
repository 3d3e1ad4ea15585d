/*
 * Moves a bonus-item sprite, tinted with the last power-up color, toward a fixed point picked by
 * device version and adds 100 to the bonus score on the way. Start sets the target and trigger
 * height, then pops the scale to 1.5 before Return shrinks it to 1. Update moves it each frame and
 * fires the animation and score once it passes the trigger height. It destroys the object after it
 * reaches the target height and the animation ends.
 */
using UnityEngine;

public class BonusItem : MonoBehaviour {

  tk2dAnimatedSprite animSprite;

  Transform bonusItem;
  Vector3 coinFinalPosition;

  float animationPosition;
  bool playAnimation;
	
  void Start () {	
    animSprite = GetComponent<tk2dAnimatedSprite>();
    bonusItem = transform;
		
    playAnimation = true;			

    switch (GameControl.deviceVersion) {
    case 0:			//Iphone 480x320
      coinFinalPosition = new Vector3(0.55f, 0.475f, -2);
      animationPosition = 0.415f;
      break;
    case 1:			//Ipod and Tablet 1024x768
      coinFinalPosition = new Vector3(1.1f, 0.95f, -2);
      animationPosition = 0.83f;
      break;
    case 2:			//Tablet and iPhone 5 1130x768
      coinFinalPosition = new Vector3(1.1f, 1.05f, -2);
      animationPosition = 1;
      break;
    case 3:			//Full HD
      coinFinalPosition = new Vector3(2.2f, 2.1f, -2);
      animationPosition = 2;
      break;
    }

    animSprite.color = GameControl.lastPowerColor;

    iTween.ScaleTo(gameObject, iTween.Hash("x", 1.5, "y", 1.5, "z", 1.5, "time", 0.25, "onComplete", "Return"));
  }

  void Update () {		
    if (bonusItem.position.y < coinFinalPosition.y) {
      bonusItem.position = Vector3.MoveTowards(bonusItem.position, new Vector3(coinFinalPosition.x, coinFinalPosition.y, coinFinalPosition.z - 0.01f), Time.deltaTime * (GameControl.initialVelocity * 1.5f));
    } else if (!animSprite.Playing) {
      Destroy(gameObject);
    }

    // For device version 1 the trigger is y above 0.83, so scoring happens before the 0.95 target
    // is reached.
    if(bonusItem.position.y > animationPosition && playAnimation) {
      animSprite.Play("CoinParticlesAnimation");

      GameControl.scoreBonus += 100;

      playAnimation = false;
    }	
  }

  void Return() {
    iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.5));
  }

}
