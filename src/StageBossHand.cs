/*
 * Turns the boss hand's sphere trigger on only during certain animation frames while the boss
 * moves down, and ends the player's life on contact. Start loads five sprite ids for the device
 * version, each with a matching collider center, plus a rest center. The third and fourth centers
 * are equal. During active play, each Update compares the current sprite id with those five. On a
 * match it moves the collider to that frame's center and enables it; otherwise it moves the
 * collider to the rest center and disables it. OnTriggerEnter sets life to 0 and calls
 * GameControl.HitEnemy5.
 */
using UnityEngine;

public class StageBossHand : MonoBehaviour {

  tk2dAnimatedSprite animSprite;
  Transform Hand;
  SphereCollider sphereCollider;

  int sprite1;
  int sprite2;
  int sprite3;
  int sprite4;
  int sprite5;

  Vector3 collider1;
  Vector3 collider2;
  Vector3 collider3;
  Vector3 collider4;
  Vector3 collider5;
  Vector3 collider6;

  void Start () {
    animSprite = GetComponent<tk2dAnimatedSprite>();
    Hand = transform;
    sphereCollider = GetComponent<SphereCollider>();

    // Versions 1 and 2 share one set; any other version leaves every id and center at zero.
    if (GameControl.deviceVersion == 0) {		//Iphone 480x320
      sprite1 = 105;
      sprite2 = 81;
      sprite3 = 72;
      sprite4 = 89;
      sprite5 = 11;
      collider1 = new Vector3(-0.06f, -0.085f, 0);
      collider2 = new Vector3(-0.01f, -0.125f, 0);
      collider3 = new Vector3(0.085f, -0.175f, 0);
      collider4 = new Vector3(0.085f, -0.175f, 0);
      collider5 = new Vector3(0.115f, -0.23f, 0);
      collider6 = new Vector3(-0.005f, 0.05f, 0);
    } else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) {	//Ipod and Tablet 1024x768  ---  Tablet and iPhone 5 1130x768
      sprite1 = 18;
      sprite2 = 19;
      sprite3 = 20;
      sprite4 = 21;
      sprite5 = 22;
      collider1 = new Vector3(-0.12f, -0.17f, 0);
      collider2 = new Vector3(-0.02f, -0.25f, 0);
      collider3 = new Vector3(0.17f, -0.35f, 0);
      collider4 = new Vector3(0.17f, -0.35f, 0);
      collider5 = new Vector3(0.23f, -0.46f, 0);
      collider6 = new Vector3(-0.01f, 0.1f, 0);
    } else if (GameControl.deviceVersion == 3) {		//Full HD
      sprite1 = 56;
      sprite2 = 67;
      sprite3 = 54;
      sprite4 = 18;
      sprite5 = 20;
      collider1 = new Vector3(-0.24f, -0.34f, 0);
      collider2 = new Vector3(-0.04f, -0.5f, 0);
      collider3 = new Vector3(0.34f, -0.7f, 0);
      collider4 = new Vector3(0.34f, -0.7f, 0);
      collider5 = new Vector3(0.46f, -0.92f, 0);
      collider6 = new Vector3(-0.02f, 0.2f, 0);
    }
  }

  void Update() {
    // Outside active play the collider keeps whatever center and enabled state it last had.
    if (GameControl.gameStart && !GameControl.gameFinished && !GameControl.gamePaused) {
      if (animSprite.spriteId == sprite1 && StageBossMovement.moveBossDown) {
        sphereCollider.center = collider1;
        Hand.collider.enabled = true;
      } else if (animSprite.spriteId == sprite2 && StageBossMovement.moveBossDown) {
        sphereCollider.center = collider2;
        Hand.collider.enabled = true;
      } else if (animSprite.spriteId == sprite3 && StageBossMovement.moveBossDown) {
        sphereCollider.center = collider3;
        Hand.collider.enabled = true;
      } else if (animSprite.spriteId == sprite4 && StageBossMovement.moveBossDown) {
        sphereCollider.center = collider4;
        Hand.collider.enabled = true;
      } else if (animSprite.spriteId == sprite5 && StageBossMovement.moveBossDown) {
        sphereCollider.center = collider5;
        Hand.collider.enabled = true;
      } else {
        sphereCollider.center = collider6;
        Hand.collider.enabled = false;
      }
    }
  }

  void OnTriggerEnter(Collider col) {
    if (col.gameObject.tag == "Player") {
      GameControl.life = 0;		//Die
      GameControl.HitEnemy5();
    }
  }

}
