/*
 * Moves a lucky-coin sprite toward a fixed point picked by device version and credits 1 coin on
 * the way. Start sets the target and trigger height and scales the object to 1 over 0.5 s. Once
 * the sprite passes the trigger height, Update plays the particle animation, sets coinPlay and
 * adds the coin. It destroys the object after it reaches the target height and the animation
 * stops.
 */
using UnityEngine;

public class BonusLucky : MonoBehaviour {
  tk2dAnimatedSprite animSprite;

  Transform bonusLucky;
  Vector3 coinFinalPosition;

  float animationPosition;
  bool playAnimation;

  void Start() {	
    animSprite = GetComponent<tk2dAnimatedSprite>();
    bonusLucky = transform;

    playAnimation = true;

    switch (GameControl.deviceVersion) {
    case 0:			//Iphone 480x320
      coinFinalPosition = new Vector3(-0.75f, 0.475f, -2);
      animationPosition = 0.415f;
      break;
    case 1:			//Ipod and Tablet 1024x768
      coinFinalPosition = new Vector3(-1.5f, 0.95f, -2);
      animationPosition = 0.83f;
      break;
    case 2:			//Tablet and iPhone 5 1130x768
      coinFinalPosition = new Vector3(-1.5f, 1.05f, -2);
      animationPosition = 1;
      break;
    case 3:			//Full HD
      coinFinalPosition = new Vector3(-3, 2.1f, -2);
      animationPosition = 2;
      break;
    }

    iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.5));
  }

  void Update() {		
    if (bonusLucky.position.y < coinFinalPosition.y) {
      bonusLucky.position = Vector3.MoveTowards(bonusLucky.position, new Vector3(coinFinalPosition.x, coinFinalPosition.y, coinFinalPosition.z - 0.01f), Time.deltaTime * (GameControl.initialVelocity * 1.5f));
    } else if (!animSprite.Playing) {
      Destroy(gameObject);
    }

    if (bonusLucky.position.y > animationPosition && playAnimation) {
      animSprite.Play("CoinParticlesAnimation");

      GameControl.coinPlay = true;
      GameControl.scoreCoins += 1;
			
      // Clearing the flag keeps the coin from being counted again on later frames.
      playAnimation = false;
    }	
  }

}
