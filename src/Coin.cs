/*
 * When an object tagged "Player" enters this coin's trigger, the coin raises the run counters held
 * in GameControl and Coins and plays its particle animation. It then advances mission progress
 * stored in PlayerPrefs, depending on the active power-ups, the selected stage and whether
 * obstacles are available. Start must run before the first contact so that the cached sprite
 * exists. Each mission counter is read and written through a PlayerPrefs key and only grows while
 * it is below its own cap. Finally the coin disables its collider so that it is counted once.
 */
using UnityEngine;

public class Coin : MonoBehaviour {

	/// <summary>
	/// Cached in Start from this GameObject; both branches of the Lucky check play an animation on
	/// it.
	/// </summary>
	tk2dAnimatedSprite animSprite;

    /// <summary>
    /// Prefab spawned at the coin's position and rotation for each pickup made while the Lucky
    /// power-up is active.
    /// </summary>
    public GameObject bonusLucky;
	
	// Use this for initialization
	void Start () {
		animSprite = GetComponent<tk2dAnimatedSprite>();
	}
	
	/// <summary>
	/// Contacts from any object not tagged "Player" fall through untouched, and the collider stays
	/// enabled for later contacts.
	/// </summary>
	void OnTriggerEnter(Collider col){

        if (col.gameObject.tag == "Player")
        {
            // Static counters are shared with the rest of the game, so every pickup adds one to
            // both scoreCoins and collectedCoins whatever power-up is active.
            GameControl.coinPlay = true;
            GameControl.scoreCoins++;
            Coins.collectedCoins++;

            // Both branches play the same animation. Only the Lucky branch also spawns bonusLucky
            // and adds one to powerUpLuckyTimeCount.
            if (GameControl.powerUpLucky) {
				animSprite.Play("CoinParticlesAnimation");
                if (PlayerPrefs.GetInt("MissionChina03") == 1)
                {
                    if (GameControl.selectedStage == 1)
                    {
                        // The cap stops the count at 110. A stored 109 becomes 110, and a stored
                        // 110 stays 110.
                        if (PlayerPrefs.GetInt("PowerUpLuckyCoinsCount") < 110)
                        {
                            PlayerPrefs.SetInt("PowerUpLuckyCoinsCount", PlayerPrefs.GetInt("PowerUpLuckyCoinsCount") + 1);
                        }
                    }
                }
                Instantiate(bonusLucky, transform.position, transform.rotation);
				GameControl.powerUpLuckyTimeCount ++;
			} else {
				animSprite.Play("CoinParticlesAnimation");
			}

			// Both bird-related mission counters advance only while obstaclesAvailable is false.
			if(!GameControl.obstaclesAvailable)
			{
                // The else-if branch is taken whenever this combined condition fails for any
                // reason. For example, with MissionRoyal10 set but selectedStage 1, or with the
                // count already at 50, the MissionChina11 check runs instead. Both missions write
                // the same CoinsTakenAboveBirds key but use different caps, 50 and 500.
                if (PlayerPrefs.GetInt("MissionRoyal10") == 1 && PlayerPrefs.GetInt("CoinsTakenAboveBirds") < 50 && GameControl.selectedStage == 0)
                {
                    if (Obstacle_1.obstaclesCoinsAbove || Obstacle_2.obstaclesCoinsAbove || Obstacle_3.obstaclesCoinsAbove)
                    {
                        PlayerPrefs.SetInt("CoinsTakenAboveBirds", PlayerPrefs.GetInt("CoinsTakenAboveBirds") + 1);
                    }
                }
                else if (PlayerPrefs.GetInt("MissionChina11") == 1)
                {
                    if (PlayerPrefs.GetInt("CoinsTakenAboveBirds") < 500)
                    {
                        if (GameControl.selectedStage == 1)
                        {
                            if (Lamp.obstaclesCoinsAbove)
                            {
                                PlayerPrefs.SetInt("CoinsTakenAboveBirds", PlayerPrefs.GetInt("CoinsTakenAboveBirds") + 1);
                            }
                        }
                    }
                }
			}
			
			// MissionRoyal15 and MissionRoyal29 both write SweetCoinsCount, with caps 100 and 80.
			// With both flags set on stage 0 and a stored count of 10, one pickup leaves it at 12.
			if(GameControl.powerUpSweet)
			{
                if (PlayerPrefs.GetInt("MissionRoyal15") == 1)
                {
                    if (PlayerPrefs.GetInt("SweetCoinsCount") < 100)
                    {
                        if (GameControl.selectedStage == 0)
                        {
                            PlayerPrefs.SetInt("SweetCoinsCount", PlayerPrefs.GetInt("SweetCoinsCount") + 1);
                        }
                    }
                }
				if(PlayerPrefs.GetInt("MissionRoyal29") == 1)
				{
					if(PlayerPrefs.GetInt("SweetCoinsCount") < 80)
					{
						if(GameControl.selectedStage == 0)
						{
							PlayerPrefs.SetInt("SweetCoinsCount", PlayerPrefs.GetInt("SweetCoinsCount") + 1);
						}
					}
				}

                // This lifetime total grows on every pickup made under the Sweet power-up,
                // regardless of mission flags or stage.
                PlayerPrefs.SetInt("LifeTimeSleepyCoins", PlayerPrefs.GetInt("LifeTimeSleepyCoins") + 1);
            }
			
			if(GameControl.powerUpMagnet)
			{
                if (PlayerPrefs.GetInt("MissionChina22") == 1)
                {
                    // MagnetCoins is persisted in PlayerPrefs with a cap of 2000, while
                    // powerUpMagnetCoinsCount below lives only in GameControl, with a cap of 100.
                    if (PlayerPrefs.GetInt("MagnetCoins") < 2000)
                    {
                        if (GameControl.selectedStage == 1)
                        {
                            PlayerPrefs.SetInt("MagnetCoins", PlayerPrefs.GetInt("MagnetCoins") + 1);
                        }
                    }
                }
                if (PlayerPrefs.GetInt("MissionChina24") == 1)
                {
                    if (GameControl.powerUpMagnetCoinsCount < 100)
                    {
                        if (GameControl.selectedStage == 1)
                        {
                            GameControl.powerUpMagnetCoinsCount++;
                        }
                    }
                }

                // The GameObject's name selects one of fifty flags, Coin01 through Coin50. Any
                // other name sets no flag, yet the lifetime magnet counter below still increments.
                if (name == "Coin01")
                {
                    Coins.checkMagnetCollisionCoin01 = true;
                }
                else if (name == "Coin02")
                {
                    Coins.checkMagnetCollisionCoin02 = true;
                }
                else if (name == "Coin03")
                {
                    Coins.checkMagnetCollisionCoin03 = true;
                }
                else if (name == "Coin04")
                {
                    Coins.checkMagnetCollisionCoin04 = true;
                }
                else if (name == "Coin05")
                {
                    Coins.checkMagnetCollisionCoin05 = true;
                }
                else if (name == "Coin06")
                {
                    Coins.checkMagnetCollisionCoin06 = true;
                }
                else if (name == "Coin07")
                {
                    Coins.checkMagnetCollisionCoin07 = true;
                }
                else if (name == "Coin08")
                {
                    Coins.checkMagnetCollisionCoin08 = true;
                }
                else if (name == "Coin09")
                {
                    Coins.checkMagnetCollisionCoin09 = true;
                }
                else if (name == "Coin10")
                {
                    Coins.checkMagnetCollisionCoin10 = true;
                }
				else if (name == "Coin11")
				{
					Coins.checkMagnetCollisionCoin11 = true;
				}
				else if (name == "Coin12")
				{
					Coins.checkMagnetCollisionCoin12 = true;
				}
				else if (name == "Coin13")
				{
					Coins.checkMagnetCollisionCoin13 = true;
				}
				else if (name == "Coin14")
				{
					Coins.checkMagnetCollisionCoin14 = true;
				}
				else if (name == "Coin15")
				{
					Coins.checkMagnetCollisionCoin15 = true;
				}
				else if (name == "Coin16")
				{
					Coins.checkMagnetCollisionCoin16 = true;
				}
				else if (name == "Coin17")
				{
					Coins.checkMagnetCollisionCoin17 = true;
				}
				else if (name == "Coin18")
				{
					Coins.checkMagnetCollisionCoin18 = true;
				}
				else if (name == "Coin19")
				{
					Coins.checkMagnetCollisionCoin19 = true;
				}
				else if (name == "Coin20")
				{
					Coins.checkMagnetCollisionCoin20 = true;
				}
				else if (name == "Coin21")
				{
					Coins.checkMagnetCollisionCoin21 = true;
				}
				else if (name == "Coin22")
				{
					Coins.checkMagnetCollisionCoin22 = true;
				}
				else if (name == "Coin23")
				{
					Coins.checkMagnetCollisionCoin23 = true;
				}
				else if (name == "Coin24")
				{
					Coins.checkMagnetCollisionCoin24 = true;
				}
				else if (name == "Coin25")
				{
					Coins.checkMagnetCollisionCoin25 = true;
				}
				else if (name == "Coin26")
				{
					Coins.checkMagnetCollisionCoin26 = true;
				}
				else if (name == "Coin27")
				{
					Coins.checkMagnetCollisionCoin27 = true;
				}
				else if (name == "Coin28")
				{
					Coins.checkMagnetCollisionCoin28 = true;
				}
				else if (name == "Coin29")
				{
					Coins.checkMagnetCollisionCoin29 = true;
				}
				else if (name == "Coin30")
				{
					Coins.checkMagnetCollisionCoin30 = true;
				}
				else if (name == "Coin31")
				{
					Coins.checkMagnetCollisionCoin31 = true;
				}
				else if (name == "Coin32")
				{
					Coins.checkMagnetCollisionCoin32 = true;
				}
				else if (name == "Coin33")
				{
					Coins.checkMagnetCollisionCoin33 = true;
				}
				else if (name == "Coin34")
				{
					Coins.checkMagnetCollisionCoin34 = true;
				}
				else if (name == "Coin35")
				{
					Coins.checkMagnetCollisionCoin35 = true;
				}
				else if (name == "Coin36")
				{
					Coins.checkMagnetCollisionCoin36 = true;
				}
				else if (name == "Coin37")
				{
					Coins.checkMagnetCollisionCoin37 = true;
				}
				else if (name == "Coin38")
				{
					Coins.checkMagnetCollisionCoin38 = true;
				}
				else if (name == "Coin39")
				{
					Coins.checkMagnetCollisionCoin39 = true;
				}
				else if (name == "Coin40")
				{
					Coins.checkMagnetCollisionCoin40 = true;
				}
				else if (name == "Coin41")
				{
					Coins.checkMagnetCollisionCoin41 = true;
				}
				else if (name == "Coin42")
				{
					Coins.checkMagnetCollisionCoin42 = true;
				}
				else if (name == "Coin43")
				{
					Coins.checkMagnetCollisionCoin43 = true;
				}
				else if (name == "Coin44")
				{
					Coins.checkMagnetCollisionCoin44 = true;
				}
				else if (name == "Coin45")
				{
					Coins.checkMagnetCollisionCoin45 = true;
				}
				else if (name == "Coin46")
				{
					Coins.checkMagnetCollisionCoin46 = true;
				}
				else if (name == "Coin47")
				{
					Coins.checkMagnetCollisionCoin47 = true;
				}
				else if (name == "Coin48")
				{
					Coins.checkMagnetCollisionCoin48 = true;
				}
				else if (name == "Coin49")
				{
					Coins.checkMagnetCollisionCoin49 = true;
				}
				else if (name == "Coin50")
				{
					Coins.checkMagnetCollisionCoin50 = true;
				}

        // This runs for every pickup made under the Magnet power-up, whether or not the name
        // matched.
        PlayerPrefs.SetInt("LifeTimeMagnetAttractedCoins", PlayerPrefs.GetInt("LifeTimeMagnetAttractedCoins") + 1);
			}
			
			// The collider is switched off at the end of the Player path, so a second trigger
			// contact from the same coin adds nothing to any counter.
			GetComponent<Collider>().enabled = false;
		}
	}
	
}
