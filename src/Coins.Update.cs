/*
 * Drives a fixed pool of fifty coin transforms, coin01 to coin50, once per frame while a run is
 * started, unpaused and unfinished. Each active coin is moved by one of three rules picked from
 * the shared GameControl flags: sweet rain only watches a lower limit, the magnet pulls coins
 * inside a band of world y toward the player, and otherwise the coin climbs by a velocity step or
 * a half-step decided by nearby obstacles. A coin crossing coinAnimationTrigger is handed once to
 * ActivateCoins, and ResetCoins recycles it when it passes coinLimit, drops under
 * powerUpSweetLimitY or finishes its magnet pickup animation. Progress in collectedCoins against
 * totalCoins feeds the badge counters and spawns bonusCoins, and the fifty active flags tell when
 * a new coin set may start. Other code asks for a sweet rain or a full reset by raising
 * startSweetCoins or resetCoins, which are served after all coins have moved.
 */
using UnityEngine;

//Nao modificar ou apagar este codigo
public partial class Coins : MonoBehaviour {
	
	/// <summary>
	/// The per-frame pass runs in a fixed order: lucky-badge bookkeeping, set completion, the
	/// availability scan, the fifty coin blocks, then pending sweet-rain and reset requests.
	/// Because the reset request is served last, a reset asked for during the frame overrides any
	/// movement already applied to the coins in that same frame.
	/// </summary>
	void Update () {
		
		//Detectar se o jogo ja esta a correr
		//para activar a movimentacao das moedas
		if (GameControl.gameStart && !GameControl.gamePaused && !GameControl.gameFinished) {
			//Badge Lucky
			if (PlayerPrefs.GetInt ("MissionChina18") == 1 && GameControl.powerUpLucky) {
				// This test must stay ahead of the completion block below, which sets
				// collectedCoins back to 0 in the same frame; placed after it, the lucky counter
				// would never see a full set. Example: totalCoins 10 and collectedCoins reaching
				// 10 add one to luckyBadgeCoinsCompleteCount, the completion block then zeroes the
				// count, and the next frame adds nothing.
				if (collectedCoins >= totalCoins) {
					GameControl.luckyBadgeCoinsCompleteCount++;
				}
			} else if (PlayerPrefs.GetInt ("MissionChina18") == 1 && !GameControl.powerUpLucky) {
					// With the stored mission value at 1 but powerUpLucky off, the lucky count
					// restarts at 0 on every such frame, so it only builds up across sets finished
					// while the lucky power-up stays on. For any other stored value, including the
					// 0 that PlayerPrefs.GetInt returns for a missing key, neither branch runs and
					// the count is left untouched.
					GameControl.luckyBadgeCoinsCompleteCount = 0;
			}

			//finalizar o processo de recolha de moedas
			if (collectedCoins >= totalCoins) {
				// This runs once per finished set, because collectedCoins is zeroed a few lines
				// down and the test then fails until the set is collected again. With totalCoins
				// at zero the test holds on every frame, since collectedCoins is always at least 0
				// after the reset.
				GameControl.completeCoinsPlay = true;
				// completeCoinsPlay is set here and never cleared in this method. The bonus prefab
				// is spawned at the player's stored position with identity rotation, one instance
				// per completed set.
				GameControl.badgeCoinsCompleteCount++;
				//Activar CoinsBonus
				Instantiate (bonusCoins, GameControl.playerPos, Quaternion.identity);
				//Inicializar contador de moedas recolhidas
				collectedCoins = 0;
			
				//Incrementar Badge de PowerUpMagnet
				if (GameControl.powerUpMagnet) {
					// The magnet badge counts sets whose final coin was collected while the magnet
					// was on, whatever power-ups were active for the earlier coins of the set.
					GameControl.powerUpMagnetCoinBadgesCount++;
				}
			}




			
			//APOS a colocao de 1 moeda no ecra
			//Verificar se ja nao existem moedas no ecra
			//para activar uma nova serie de moedas
			if (coinsCheckAvailability) {
				// The scan only runs while coinsCheckAvailability is set, and coinsAvailable is
				// raised only when all fifty active flags are false; a single coin still active
				// keeps the check pending, and it is retried every frame until the last one goes.
				if (coin01_Active == false && coin02_Active == false && coin03_Active == false && coin04_Active == false && coin05_Active == false && 
				    coin06_Active == false && coin07_Active == false && coin08_Active == false && coin09_Active == false && coin10_Active == false && coin11_Active == false && coin12_Active == false && coin13_Active == false && coin14_Active == false && coin15_Active == false && 
				    coin16_Active == false && coin17_Active == false && coin18_Active == false && coin19_Active == false && coin20_Active == false &&
				    coin21_Active == false && coin22_Active == false && coin23_Active == false && coin24_Active == false && coin25_Active == false &&
				    coin26_Active == false && coin27_Active == false && coin28_Active == false && coin29_Active == false && 
				    coin30_Active == false && coin31_Active == false && coin32_Active == false && coin33_Active == false && coin34_Active == false && coin35_Active == false &&
				    coin36_Active == false && coin37_Active == false && coin38_Active == false && coin39_Active == false &&
				    coin40_Active == false && coin41_Active == false && coin42_Active == false && coin43_Active == false && coin44_Active == false && coin45_Active == false &&
				    coin46_Active == false && coin47_Active == false && coin48_Active == false && coin49_Active == false &&
				    coin50_Active == false) {
					// Clearing coinsCheckAvailability right after raising coinsAvailable turns
					// this into a one-shot signal; the scan does not run again until other code
					// switches the check back on.
					coinsAvailable = true;
					coinsCheckAvailability = false;
				}
			}
			
			//Since the speed is low,
			//it is necessary to keep coins moving after activation
			//except during other power ups
			//but even during power-ups coins must exist to be activated during the double check
			if (coin01_Active) {
				//Se powerUpSweet estiver activo, repor as moedas
				//que passem o limite inferior
				if (GameControl.powerUpSweet) {
					// During sweet rain this method moves the coin not at all; it only recycles it
					// through ResetCoins once its local y is at or below powerUpSweetLimitY. This
					// test uses localPosition, while the magnet band, the trigger line and
					// coinLimit all compare world position.
					if (coin01.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (1);
					}
				} else if (GameControl.powerUpMagnet) {
					//Se o powerUpMagnet estiver activo
					//verificar se estamos dentro da area de atraçao
					if ((coin01.position.y > -powerUpMagnetAttractionArea) && (coin01.position.y < powerUpMagnetAttractionArea)) {
						//Activar a movimentacao dos Coins na direcao da Player
						coin01.position = Vector3.MoveTowards(coin01.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						// Reached when the coin is outside the magnet band, so it keeps the
						// half-step drift along its own y axis. The band is open at both ends in
						// world y: with powerUpMagnetAttractionArea 3, a coin at 2.9 is pulled
						// toward the player and one at exactly 3 or -3 is not. Inside it,
						// MoveTowards moves at most generalMovement per frame toward a point 0.01
						// below the player's z and never overshoots it.
						coin01.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Free scrolling needs both obstacle1Available and obstaclesCheckCoins to be
					// false; the local y then rises by velocity / 120 each frame, so a velocity of
					// 6.0 adds 0.05. The step is not scaled by frame time, so the on-screen speed
					// follows the frame rate.
					if (GameControl.obstacle1Available == false && GameControl.obstaclesCheckCoins == false) {
						coin01.localPosition = new Vector3(coin01.localPosition.x, coin01.localPosition.y + (GameControl.velocity / 120), coin01.localPosition.z);
					} else {
						// With obstacle 1 present or the obstacle check on, the coin uses
						// Translate, which moves it along its own rotated y axis by half of
						// generalMovement instead of adding to the parent-space y.
						coin01.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}
				//Ao atingir a linha de animacao
				//passar a moeda para modo de colecao
				if (coin01_Active_OneTime) {
					// The hand-over is guarded by coin01_Active_OneTime and the flag is cleared
					// only after ActivateCoins runs, so a coin that crosses the trigger line
					// during sweet rain keeps retrying each frame and is activated as soon as
					// sweet rain ends, provided it is still above the line.
					if (coin01.position.y > coinAnimationTrigger) {
						//Activar a funcao de animacao de moedas apenas quando o powerUpSweet nao esta activo
						if (!GameControl.powerUpSweet) {
							// The second argument picks the collection mode from the obstacle flag
							// this coin's group watches: 1 while obstacle1Available is true, 2
							// when it is false.
							if (GameControl.obstacle1Available) {
								ActivateCoins (1, 1); //passar a coin01 para modo de colecao
							} else {
								ActivateCoins (1, 2); //passar a coin01 para modo de colecao
							}
							coin01_Active_OneTime = false;
						}				
					}
				}
				
				//Caso a moeda avancou para alem da linha de fim de ecra
				//recomecar posicionando-a no inicio do ecra
				if (coin01.position.y >= coinLimit) {
					// At or above coinLimit in world y the coin is recycled through ResetCoins,
					// except during sweet rain, when only the lower-limit rule can recycle it and
					// a coin above the line is left where this method put it.
					if (!GameControl.powerUpSweet) {
						ResetCoins (1);
					}
				}
				
				//Repor a moeda quando a animacao de recolha
				//pelo iman terminar
				if (checkMagnetCollisionCoin01) {
					// checkMagnetCollisionCoin01 is raised elsewhere when the magnet picks the
					// coin up; the coin is recycled only once its tk2dAnimatedSprite stops
					// Playing, so the pickup animation finishes first. Clearing the flag after
					// ResetCoins makes the wait end exactly once, and GetComponent is looked up
					// every frame while the flag stays set.
					if (!coin01.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (1);
						checkMagnetCollisionCoin01 = false;
					}
				}
			}
			
			// coin02 follows the same rules as coin01, with obstacle1Available alone deciding both
			// its scrolling and its collection mode, and 2 as the number passed to ActivateCoins
			// and ResetCoins.
			if (coin02_Active) {
				// Sweet rain is tested first, so when sweet rain and the magnet are both on, the
				// magnet pull never reaches this coin.
				if (GameControl.powerUpSweet) {
					if (coin02.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (2);
					}
				} else if (GameControl.powerUpMagnet) {
					// The magnet path ignores every obstacle flag; only the world-y band decides
					// between pulling toward the player and drifting.
					if ((coin02.position.y > -powerUpMagnetAttractionArea) && (coin02.position.y < powerUpMagnetAttractionArea)) {
						coin02.position = Vector3.MoveTowards(coin02.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin02.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					if (GameControl.obstacle1Available == false && GameControl.obstaclesCheckCoins == false) {
						coin02.localPosition = new Vector3(coin02.localPosition.x, coin02.localPosition.y + (GameControl.velocity / 120), coin02.localPosition.z);
					} else {
						coin02.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				// Movement runs before this test, so the frame in which the coin first passes the
				// trigger line is also the frame it is handed to ActivateCoins.
				if (coin02_Active_OneTime) {
					if (coin02.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							if (GameControl.obstacle1Available) {
								ActivateCoins (2, 1); //passar a coin02 para modo de colecao
							} else {
								ActivateCoins (2, 2); //passar a coin02 para modo de colecao
							}
							coin02_Active_OneTime = false;
						}				
					}
				}
				
				// One frame can both activate and recycle the coin when a single step carries it
				// past coinAnimationTrigger and coinLimit together.
				if (coin02.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (2);
					}
				}
				// While this wait lasts the branches above still move the coin every frame; the
				// pending pickup animation does not pause its movement.
				if (checkMagnetCollisionCoin02) {
					if (!coin02.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (2);
						checkMagnetCollisionCoin02 = false;
					}
				}
			}
			
			// coin03 is number 3 in every call of this block and, like the other coins of the
			// first group, is governed by obstacle1Available.
			if (coin03_Active) {
				if (GameControl.powerUpSweet) {
					// The lower-limit test is inclusive: with powerUpSweetLimitY at -5, a local y
					// of exactly -5 already sends the coin to ResetCoins.
					if (coin03.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (3);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin03.position.y > -powerUpMagnetAttractionArea) && (coin03.position.y < powerUpMagnetAttractionArea)) {
						// MoveTowards caps the step at generalMovement: with 0.2 and the coin 0.5
						// away from its target, it closes 0.2 this frame, and once less than 0.2
						// remains it lands exactly on the target point.
						coin03.position = Vector3.MoveTowards(coin03.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin03.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Both flags must be false for the velocity step; either one alone switches
					// coin03 to the half-step Translate.
					if (GameControl.obstacle1Available == false && GameControl.obstaclesCheckCoins == false) {
						coin03.localPosition = new Vector3(coin03.localPosition.x, coin03.localPosition.y + (GameControl.velocity / 120), coin03.localPosition.z);
					} else {
						coin03.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin03_Active_OneTime) {
					// The trigger test is strict, so a coin sitting exactly on
					// coinAnimationTrigger is not yet activated, while the coinLimit test below
					// fires at equality.
					if (coin03.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							if (GameControl.obstacle1Available) {
								ActivateCoins (3, 1); //passar a coin03 para modo de colecao
							} else {
								ActivateCoins (3, 2); //passar a coin03 para modo de colecao
							}
							coin03_Active_OneTime = false;
						}				
					}
				}
				
				if (coin03.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (3);
					}
				}
				
				// The pickup wait depends on the sprite's Playing state only; if the animation was
				// never started, the coin is recycled on the first frame this flag is seen.
				if (checkMagnetCollisionCoin03) {
					if (!coin03.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (3);
						checkMagnetCollisionCoin03 = false;
					}
				}
			}
			
			// coin04, number 4 in the calls below, again takes its scrolling and collection mode
			// from obstacle1Available.
			if (coin04_Active) {
				if (GameControl.powerUpSweet) {
					// Only this lower-limit reset can recycle coin04 during sweet rain, because
					// the coinLimit reset further down is skipped while powerUpSweet is on.
					if (coin04.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (4);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin04.position.y > -powerUpMagnetAttractionArea) && (coin04.position.y < powerUpMagnetAttractionArea)) {
						// The target point is the player's position with z lowered by 0.01, so a
						// player at z 0 draws the coin toward z -0.01 rather than onto the same
						// depth.
						coin04.position = Vector3.MoveTowards(coin04.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin04.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					if (GameControl.obstacle1Available == false && GameControl.obstaclesCheckCoins == false) {
						// A velocity of 9.0 gives 9 / 120 = 0.075 added to local y each frame;
						// velocity is read fresh every frame, so a change made elsewhere takes
						// effect at once.
						coin04.localPosition = new Vector3(coin04.localPosition.x, coin04.localPosition.y + (GameControl.velocity / 120), coin04.localPosition.z);
					} else {
						coin04.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin04_Active_OneTime) {
					if (coin04.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// The mode is read at the moment of crossing, so obstacle 1 appearing
							// a frame later does not change the mode already passed to
							// ActivateCoins.
							if (GameControl.obstacle1Available) {
								ActivateCoins (4, 1); //passar a coin04 para modo de colecao
							} else {
								ActivateCoins (4, 2); //passar a coin04 para modo de colecao
							}
							coin04_Active_OneTime = false;
						}				
					}
				}
				
				if (coin04.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (4);
					}
				}
				
				// The flag is cleared only after ResetCoins returns, so a ResetCoins that raises
				// the flag again would have it cleared anyway.
				if (checkMagnetCollisionCoin04) {
					if (!coin04.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (4);
						checkMagnetCollisionCoin04 = false;
					}
				}
			}
			
			// coin05 is number 5 throughout and uses obstacle1Available for both decisions, like
			// coins 1 to 9.
			if (coin05_Active) {
				if (GameControl.powerUpSweet) {
					if (coin05.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (5);
					}
				} else if (GameControl.powerUpMagnet) {
					// The band check and the pull both use world position, so the band is fixed on
					// screen regardless of how the coin's parent is placed.
					if ((coin05.position.y > -powerUpMagnetAttractionArea) && (coin05.position.y < powerUpMagnetAttractionArea)) {
						coin05.position = Vector3.MoveTowards(coin05.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin05.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// When the game is not paused, finished or powered up and obstacle 1 is
					// absent, this is the path coin05 takes every frame.
					if (GameControl.obstacle1Available == false && GameControl.obstaclesCheckCoins == false) {
						coin05.localPosition = new Vector3(coin05.localPosition.x, coin05.localPosition.y + (GameControl.velocity / 120), coin05.localPosition.z);
					} else {
						coin05.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				// Once coin05_Active_OneTime is false this whole test is skipped, so later trigger
				// crossings do nothing until other code sets the flag again.
				if (coin05_Active_OneTime) {
					if (coin05.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							if (GameControl.obstacle1Available) {
								ActivateCoins (5, 1); //passar a coin05 para modo de colecao
							} else {
								ActivateCoins (5, 2); //passar a coin05 para modo de colecao
							}
							coin05_Active_OneTime = false;
						}				
					}
				}
				
				// Recycling at the top line happens whatever the magnet state, so a coin drifting
				// above coinLimit under the magnet is also reset.
				if (coin05.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (5);
					}
				}
				
				// Line order in the block means the coin can be moved, activated and reset by the
				// top-limit rule before this wait is even checked in the same frame.
				if (checkMagnetCollisionCoin05) {
					if (!coin05.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (5);
						checkMagnetCollisionCoin05 = false;
					}
				}
			}
			
			// coin06, number 6, shares the obstacle1Available rules of the first group.
			if (coin06_Active) {
				if (GameControl.powerUpSweet) {
					// While powerUpSweet is on, the collection hand-over and the top-limit reset
					// are both held back, leaving this test as the only action on the coin.
					if (coin06.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (6);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin06.position.y > -powerUpMagnetAttractionArea) && (coin06.position.y < powerUpMagnetAttractionArea)) {
						// With a generalMovement of 0.3, a pulled coin covers at most 0.3 per
						// frame, twice the 0.15 half-step it would drift outside the band.
						coin06.position = Vector3.MoveTowards(coin06.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin06.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// obstaclesCheckCoins stops the velocity scroll on its own, even with no
					// obstacle flagged, and the coin then creeps by the half-step.
					if (GameControl.obstacle1Available == false && GameControl.obstaclesCheckCoins == false) {
						coin06.localPosition = new Vector3(coin06.localPosition.x, coin06.localPosition.y + (GameControl.velocity / 120), coin06.localPosition.z);
					} else {
						coin06.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin06_Active_OneTime) {
					if (coin06.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// ActivateCoins receives the same 1-based number used by ResetCoins,
							// here 6, with mode 1 or 2 from obstacle1Available.
							if (GameControl.obstacle1Available) {
								ActivateCoins (6, 1); //passar a coin06 para modo de colecao
							} else {
								ActivateCoins (6, 2); //passar a coin06 para modo de colecao
							}
							coin06_Active_OneTime = false;
						}				
					}
				}
				
				// A coin already past coinLimit when sweet rain begins stays unreset until sweet
				// rain ends or it falls under the lower limit.
				if (coin06.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (6);
					}
				}
				
				if (checkMagnetCollisionCoin06) {
					if (!coin06.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (6);
						checkMagnetCollisionCoin06 = false;
					}
				}
			}
			
			// coin07 is number 7 in these calls and is driven by obstacle1Available.
			if (coin07_Active) {
				if (GameControl.powerUpSweet) {
					// Comparing local y means the lower limit is measured in the parent's space,
					// not in world units.
					if (coin07.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (7);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin07.position.y > -powerUpMagnetAttractionArea) && (coin07.position.y < powerUpMagnetAttractionArea)) {
						// The pull moves x, y and z together, so the coin leaves its lane and
						// heads straight for the player within one band.
						coin07.position = Vector3.MoveTowards(coin07.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin07.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// If obstacle 1 is flagged, the velocity is ignored entirely for this coin and
					// only generalMovement sets its pace.
					if (GameControl.obstacle1Available == false && GameControl.obstaclesCheckCoins == false) {
						coin07.localPosition = new Vector3(coin07.localPosition.x, coin07.localPosition.y + (GameControl.velocity / 120), coin07.localPosition.z);
					} else {
						coin07.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin07_Active_OneTime) {
					if (coin07.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode 1 while obstacle 1 is flagged, mode 2 otherwise, evaluated in
							// the single frame the hand-over happens.
							if (GameControl.obstacle1Available) {
								ActivateCoins (7, 1); //passar a coin07 para modo de colecao
							} else {
								ActivateCoins (7, 2); //passar a coin07 para modo de colecao
							}
							coin07_Active_OneTime = false;
						}				
					}
				}
				
				if (coin07.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (7);
					}
				}
				
				// Sprite lookup happens through GetComponent on coin07 each frame, so the
				// component must sit on the coin's own object.
				if (checkMagnetCollisionCoin07) {
					if (!coin07.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (7);
						checkMagnetCollisionCoin07 = false;
					}
				}
			}
			
			// coin08, number 8, is the next coin governed by obstacle1Available.
			if (coin08_Active) {
				if (GameControl.powerUpSweet) {
					// Sweet rain wins over everything else in this block, including a magnet that
					// is also active.
					if (coin08.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (8);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin08.position.y > -powerUpMagnetAttractionArea) && (coin08.position.y < powerUpMagnetAttractionArea)) {
						// Inside the band the coin no longer follows the scroll rules at all, so
						// obstacle flags have no effect on it there.
						coin08.position = Vector3.MoveTowards(coin08.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin08.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Example with a velocity of 12.0: 12 / 120 = 0.1 local units per frame, or 6
					// units per second at 60 frames per second.
					if (GameControl.obstacle1Available == false && GameControl.obstaclesCheckCoins == false) {
						coin08.localPosition = new Vector3(coin08.localPosition.x, coin08.localPosition.y + (GameControl.velocity / 120), coin08.localPosition.z);
					} else {
						coin08.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin08_Active_OneTime) {
					if (coin08.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// The hand-over is skipped during sweet rain and retried on every
							// later frame while the coin stays above the line.
							if (GameControl.obstacle1Available) {
								ActivateCoins (8, 1); //passar a coin08 para modo de colecao
							} else {
								ActivateCoins (8, 2); //passar a coin08 para modo de colecao
							}
							coin08_Active_OneTime = false;
						}				
					}
				}
				
				if (coin08.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (8);
					}
				}
				
				// If the coin is recycled by the top-limit rule first, this wait still runs
				// afterwards and may call ResetCoins a second time in the same frame.
				if (checkMagnetCollisionCoin08) {
					if (!coin08.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (8);
						checkMagnetCollisionCoin08 = false;
					}
				}
			}
			
			// coin09 is number 9 and the last coin that looks only at obstacle1Available for
			// scrolling.
			if (coin09_Active) {
				if (GameControl.powerUpSweet) {
					// An inclusive test: a local y that lands exactly on powerUpSweetLimitY counts
					// as past it.
					if (coin09.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (9);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin09.position.y > -powerUpMagnetAttractionArea) && (coin09.position.y < powerUpMagnetAttractionArea)) {
						// At most generalMovement per frame toward the player, so a coin entering
						// the band far away takes several frames to reach the player.
						coin09.position = Vector3.MoveTowards(coin09.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin09.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Both false gives the velocity step, anything else gives the half-step along
					// the coin's own axis.
					if (GameControl.obstacle1Available == false && GameControl.obstaclesCheckCoins == false) {
						coin09.localPosition = new Vector3(coin09.localPosition.x, coin09.localPosition.y + (GameControl.velocity / 120), coin09.localPosition.z);
					} else {
						coin09.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin09_Active_OneTime) {
					if (coin09.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// coin09 takes mode 1 when obstacle1Available is true and mode 2
							// otherwise.
							if (GameControl.obstacle1Available) {
								ActivateCoins (9, 1); //passar a coin09 para modo de colecao
							} else {
								ActivateCoins (9, 2); //passar a coin09 para modo de colecao
							}
							coin09_Active_OneTime = false;
						}				
					}
				}
				
				if (coin09.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (9);
					}
				}
				
				// The recycle waits on the animation rather than on a timer, so a slower or longer
				// pickup clip simply delays the reset.
				if (checkMagnetCollisionCoin09) {
					if (!coin09.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (9);
						checkMagnetCollisionCoin09 = false;
					}
				}
			}
			
			// coin10 is number 10 and opens the group whose scroll rule depends on selectedStage,
			// while its collection mode still comes from obstacle1Available.
			if (coin10_Active) {
				if (GameControl.powerUpSweet) {
					// This lower-limit test is the same in every group; the stage switch below has
					// no effect while sweet rain is on.
					if (coin10.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (10);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin10.position.y > -powerUpMagnetAttractionArea) && (coin10.position.y < powerUpMagnetAttractionArea)) {
						// The magnet ignores selectedStage as well as the obstacle flags.
						coin10.position = Vector3.MoveTowards(coin10.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin10.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Stage 0 watches obstacle 1 and requires obstaclesCheckCoins false; the stage
					// 1 branch below watches obstacle 2 instead.
					if (GameControl.obstacle1Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin10.localPosition = new Vector3(coin10.localPosition.x, coin10.localPosition.y + (GameControl.velocity / 120), coin10.localPosition.z);
					} else if (GameControl.obstacle2Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// Stage 1 scrolls only while obstacle 2 is absent and the obstacle check
						// is off; any selectedStage other than 0 or 1 always falls through to the
						// half-step.
						coin10.localPosition = new Vector3(coin10.localPosition.x, coin10.localPosition.y + (GameControl.velocity / 120), coin10.localPosition.z);
					} else {
						coin10.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin10_Active_OneTime) {
					if (coin10.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// The mode comes from obstacle1Available in both stages, so in stage 1
							// it follows obstacle 1 even though the scroll above followed obstacle
							// 2.
							if (GameControl.obstacle1Available) {
								ActivateCoins (10, 1); //passar a coin10 para modo de colecao
							} else {
								ActivateCoins (10, 2); //passar a coin10 para modo de colecao
							}
							coin10_Active_OneTime = false;
						}				
					}
				}
				
				// Top-limit recycling does not depend on the stage.
				if (coin10.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (10);
					}
				}
				
				if (checkMagnetCollisionCoin10) {
					if (!coin10.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (10);
						checkMagnetCollisionCoin10 = false;
					}
				}
			}
			
			// coin11, number 11, uses the stage-dependent scroll of coins 10 to 15.
			if (coin11_Active) {
				if (GameControl.powerUpSweet) {
					// Local y is checked against powerUpSweetLimitY in every stage.
					if (coin11.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (11);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin11.position.y > -powerUpMagnetAttractionArea) && (coin11.position.y < powerUpMagnetAttractionArea)) {
						// Pull target and step size are the same for every coin, so coins entering
						// the band together move toward the player at the same pace.
						coin11.position = Vector3.MoveTowards(coin11.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin11.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// In stage 0, obstacle 1 or the obstacle check stops the velocity scroll for
					// coin11.
					if (GameControl.obstacle1Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin11.localPosition = new Vector3(coin11.localPosition.x, coin11.localPosition.y + (GameControl.velocity / 120), coin11.localPosition.z);
					} else if (GameControl.obstacle2Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// In stage 1, obstacle 2 is the flag that matters; obstacle 1 is not
						// looked at by this branch.
						coin11.localPosition = new Vector3(coin11.localPosition.x, coin11.localPosition.y + (GameControl.velocity / 120), coin11.localPosition.z);
					} else {
						coin11.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin11_Active_OneTime) {
					if (coin11.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle1Available chooses mode 1 or 2 here whatever the selected
							// stage.
							if (GameControl.obstacle1Available) {
								ActivateCoins (11, 1); //passar a coin11 para modo de colecao
							} else {
								ActivateCoins (11, 2); //passar a coin11 para modo de colecao
							}
							coin11_Active_OneTime = false;
						}				
					}
				}
				
				if (coin11.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (11);
					}
				}
				
				// The wait starts only on frames where coin11 is still active, since the whole
				// block is skipped once coin11_Active is false.
				if (checkMagnetCollisionCoin11) {
					if (!coin11.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (11);
						checkMagnetCollisionCoin11 = false;
					}
				}
			}
			
			// coin12, number 12, belongs to the stage-dependent group of coins 10 to 15.
			if (coin12_Active) {
				if (GameControl.powerUpSweet) {
					// During sweet rain the stage switch is never reached, so the stage plays no
					// part in this coin's handling.
					if (coin12.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (12);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin12.position.y > -powerUpMagnetAttractionArea) && (coin12.position.y < powerUpMagnetAttractionArea)) {
						// MoveTowards returns the target itself when the remaining distance is
						// under generalMovement, so the coin settles on the player's point rather
						// than circling it.
						coin12.position = Vector3.MoveTowards(coin12.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin12.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Example: selectedStage 0 with obstacle1Available false and no obstacle check
					// gives the velocity step; the same flags in stage 1 look at obstacle 2
					// instead.
					if (GameControl.obstacle1Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin12.localPosition = new Vector3(coin12.localPosition.x, coin12.localPosition.y + (GameControl.velocity / 120), coin12.localPosition.z);
					} else if (GameControl.obstacle2Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// If selectedStage is 2, neither branch matches and coin12 only advances
						// by the half-step.
						coin12.localPosition = new Vector3(coin12.localPosition.x, coin12.localPosition.y + (GameControl.velocity / 120), coin12.localPosition.z);
					} else {
						coin12.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin12_Active_OneTime) {
					if (coin12.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// The collection mode ignores the stage and follows obstacle 1.
							if (GameControl.obstacle1Available) {
								ActivateCoins (12, 1); //passar a coin12 para modo de colecao
							} else {
								ActivateCoins (12, 2); //passar a coin12 para modo de colecao
							}
							coin12_Active_OneTime = false;
						}				
					}
				}
				
				// A coin recycled here while the stage switch held it on the half-step starts over
				// like any other.
				if (coin12.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (12);
					}
				}
				
				// Clearing happens only when the animation stops, so a looping pickup clip would
				// keep this check running.
				if (checkMagnetCollisionCoin12) {
					if (!coin12.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (12);
						checkMagnetCollisionCoin12 = false;
					}
				}
			}
			
			// coin13, number 13, uses stage 0 with obstacle 1 and stage 1 with obstacle 2 for its
			// scroll.
			if (coin13_Active) {
				if (GameControl.powerUpSweet) {
					// The reset here does not touch collectedCoins in this method; any count
					// change would happen inside ResetCoins.
					if (coin13.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (13);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin13.position.y > -powerUpMagnetAttractionArea) && (coin13.position.y < powerUpMagnetAttractionArea)) {
						// The coin is pulled in world space while the scroll path works in local
						// space, so switching the magnet off resumes scrolling from wherever the
						// pull left it.
						coin13.position = Vector3.MoveTowards(coin13.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin13.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// The obstacle check flag stops the velocity step in both stages alike.
					if (GameControl.obstacle1Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin13.localPosition = new Vector3(coin13.localPosition.x, coin13.localPosition.y + (GameControl.velocity / 120), coin13.localPosition.z);
					} else if (GameControl.obstacle2Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// Stage 1 needs obstacle2Available false; obstacle 1 being present does
						// not stop this branch.
						coin13.localPosition = new Vector3(coin13.localPosition.x, coin13.localPosition.y + (GameControl.velocity / 120), coin13.localPosition.z);
					} else {
						coin13.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin13_Active_OneTime) {
					if (coin13.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle1Available decides the mode; 13 is the coin number passed
							// along with it.
							if (GameControl.obstacle1Available) {
								ActivateCoins (13, 1); //passar a coin13 para modo de colecao
							} else {
								ActivateCoins (13, 2); //passar a coin13 para modo de colecao
							}
							coin13_Active_OneTime = false;
						}				
					}
				}
				
				if (coin13.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (13);
					}
				}
				
				// The flag is per coin, so several coins can wait for their pickup animations at
				// the same time.
				if (checkMagnetCollisionCoin13) {
					if (!coin13.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (13);
						checkMagnetCollisionCoin13 = false;
					}
				}
			}
			
			// coin14, number 14, follows the stage-dependent rules of coins 10 to 15.
			if (coin14_Active) {
				if (GameControl.powerUpSweet) {
					// While sweet rain is on, this is the only place coin14 can be returned to the
					// pool by this method.
					if (coin14.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (14);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin14.position.y > -powerUpMagnetAttractionArea) && (coin14.position.y < powerUpMagnetAttractionArea)) {
						// A pulled coin never drifts upward in the same frame, since the pull and
						// the drift are exclusive branches.
						coin14.position = Vector3.MoveTowards(coin14.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin14.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Stage 0 requires obstacle 1 absent and the obstacle check off for the
					// velocity step.
					if (GameControl.obstacle1Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin14.localPosition = new Vector3(coin14.localPosition.x, coin14.localPosition.y + (GameControl.velocity / 120), coin14.localPosition.z);
					} else if (GameControl.obstacle2Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// Stage 1 requires obstacle 2 absent and the obstacle check off.
						coin14.localPosition = new Vector3(coin14.localPosition.x, coin14.localPosition.y + (GameControl.velocity / 120), coin14.localPosition.z);
					} else {
						coin14.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin14_Active_OneTime) {
					if (coin14.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode 1 while obstacle 1 is flagged, mode 2 otherwise, for either
							// stage.
							if (GameControl.obstacle1Available) {
								ActivateCoins (14, 1); //passar a coin14 para modo de colecao
							} else {
								ActivateCoins (14, 2); //passar a coin14 para modo de colecao
							}
							coin14_Active_OneTime = false;
						}				
					}
				}
				
				// The comparison is inclusive, so a coin landing exactly on coinLimit is recycled.
				if (coin14.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (14);
					}
				}
				
				// Once the sprite stops, ResetCoins(14) and the flag clear happen in the same
				// frame.
				if (checkMagnetCollisionCoin14) {
					if (!coin14.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (14);
						checkMagnetCollisionCoin14 = false;
					}
				}
			}
			
			// coin15, number 15, is the last coin whose collection mode follows
			// obstacle1Available.
			if (coin15_Active) {
				if (GameControl.powerUpSweet) {
					// The inclusive lower-limit test applies to coin15 just as to the first group.
					if (coin15.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (15);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin15.position.y > -powerUpMagnetAttractionArea) && (coin15.position.y < powerUpMagnetAttractionArea)) {
						// Band entry is decided on the coin's current world y each frame, so a
						// coin pushed out of the band resumes drifting on the next frame.
						coin15.position = Vector3.MoveTowards(coin15.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin15.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Stage 0 scrolling for coin15 is blocked by obstacle 1 or the obstacle check.
					if (GameControl.obstacle1Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin15.localPosition = new Vector3(coin15.localPosition.x, coin15.localPosition.y + (GameControl.velocity / 120), coin15.localPosition.z);
					} else if (GameControl.obstacle2Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// Stage 1 scrolling for coin15 is blocked by obstacle 2 or the obstacle
						// check.
						coin15.localPosition = new Vector3(coin15.localPosition.x, coin15.localPosition.y + (GameControl.velocity / 120), coin15.localPosition.z);
					} else {
						coin15.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin15_Active_OneTime) {
					if (coin15.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Even in stage 1, obstacle 1 picks the mode for coin15.
							if (GameControl.obstacle1Available) {
								ActivateCoins (15, 1); //passar a coin15 para modo de colecao
							} else {
								ActivateCoins (15, 2); //passar a coin15 para modo de colecao
							}
							coin15_Active_OneTime = false;
						}				
					}
				}
				
				if (coin15.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (15);
					}
				}
				
				// GetComponent returns the tk2dAnimatedSprite on coin15; Playing false ends the
				// wait.
				if (checkMagnetCollisionCoin15) {
					if (!coin15.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (15);
						checkMagnetCollisionCoin15 = false;
					}
				}
			}
			
			// coin16, number 16, starts the group whose collection mode follows
			// obstacle2Available.
			if (coin16_Active) {
				if (GameControl.powerUpSweet) {
					// Sweet rain bypasses obstacle 2 entirely for this coin.
					if (coin16.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (16);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin16.position.y > -powerUpMagnetAttractionArea) && (coin16.position.y < powerUpMagnetAttractionArea)) {
						// Under the magnet, obstacle 2 has no effect on coin16.
						coin16.position = Vector3.MoveTowards(coin16.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin16.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// In stage 0 this coin already watches obstacle 2, not obstacle 1.
					if (GameControl.obstacle2Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin16.localPosition = new Vector3(coin16.localPosition.x, coin16.localPosition.y + (GameControl.velocity / 120), coin16.localPosition.z);
					} else if (GameControl.obstacle2Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// Stage 1 uses the same obstacle 2 condition, so stages 0 and 1 behave
						// alike for coins 16 to 18 and any other stage value gets the half-step.
						coin16.localPosition = new Vector3(coin16.localPosition.x, coin16.localPosition.y + (GameControl.velocity / 120), coin16.localPosition.z);
					} else {
						coin16.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin16_Active_OneTime) {
					if (coin16.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode 1 while obstacle2Available is true, mode 2 otherwise.
							if (GameControl.obstacle2Available) {
								ActivateCoins (16, 1); //passar a coin16 para modo de colecao
							} else {
								ActivateCoins (16, 2); //passar a coin16 para modo de colecao
							}
							coin16_Active_OneTime = false;
						}				
					}
				}
				
				// Top-limit recycling for coin16 is held back only by sweet rain.
				if (coin16.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (16);
					}
				}
				
				// The wait ends only when the sprite's Playing is false.
				if (checkMagnetCollisionCoin16) {
					if (!coin16.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (16);
						checkMagnetCollisionCoin16 = false;
					}
				}
			}
			
			// coin17, number 17, watches obstacle 2 for both its scroll and its collection mode.
			if (coin17_Active) {
				if (GameControl.powerUpSweet) {
					// Inclusive test: local y equal to powerUpSweetLimitY triggers the reset.
					if (coin17.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (17);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin17.position.y > -powerUpMagnetAttractionArea) && (coin17.position.y < powerUpMagnetAttractionArea)) {
						// At most generalMovement per frame toward a point 0.01 below the player's
						// z.
						coin17.position = Vector3.MoveTowards(coin17.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin17.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Stage 0 needs obstacle 2 absent and no obstacle check.
					if (GameControl.obstacle2Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin17.localPosition = new Vector3(coin17.localPosition.x, coin17.localPosition.y + (GameControl.velocity / 120), coin17.localPosition.z);
					} else if (GameControl.obstacle2Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// Stage 1 needs the same two conditions.
						coin17.localPosition = new Vector3(coin17.localPosition.x, coin17.localPosition.y + (GameControl.velocity / 120), coin17.localPosition.z);
					} else {
						coin17.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin17_Active_OneTime) {
					if (coin17.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle2Available true gives mode 1, false gives mode 2.
							if (GameControl.obstacle2Available) {
								ActivateCoins (17, 1); //passar a coin17 para modo de colecao
							} else {
								ActivateCoins (17, 2); //passar a coin17 para modo de colecao
							}
							coin17_Active_OneTime = false;
						}				
					}
				}
				
				// Recycled at or above coinLimit unless sweet rain is on.
				if (coin17.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (17);
					}
				}
				
				// ResetCoins(17) runs once the pickup animation stops.
				if (checkMagnetCollisionCoin17) {
					if (!coin17.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (17);
						checkMagnetCollisionCoin17 = false;
					}
				}
			}
			
			// coin18, number 18, is the last coin with obstacle 2 in both stages.
			if (coin18_Active) {
				if (GameControl.powerUpSweet) {
					// coin18 is reset when its local y reaches powerUpSweetLimitY or lower.
					if (coin18.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (18);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin18.position.y > -powerUpMagnetAttractionArea) && (coin18.position.y < powerUpMagnetAttractionArea)) {
						// The pull ignores obstacle 2 and the stage.
						coin18.position = Vector3.MoveTowards(coin18.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin18.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// obstacle 2 or the obstacle check stops the stage 0 velocity step.
					if (GameControl.obstacle2Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin18.localPosition = new Vector3(coin18.localPosition.x, coin18.localPosition.y + (GameControl.velocity / 120), coin18.localPosition.z);
					} else if (GameControl.obstacle2Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// The stage 1 branch repeats the stage 0 condition for coin18.
						coin18.localPosition = new Vector3(coin18.localPosition.x, coin18.localPosition.y + (GameControl.velocity / 120), coin18.localPosition.z);
					} else {
						coin18.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin18_Active_OneTime) {
					if (coin18.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode 1 when obstacle 2 is flagged, mode 2 when it is not.
							if (GameControl.obstacle2Available) {
								ActivateCoins (18, 1); //passar a coin18 para modo de colecao
							} else {
								ActivateCoins (18, 2); //passar a coin18 para modo de colecao
							}
							coin18_Active_OneTime = false;
						}				
					}
				}
				
				// World y at or above coinLimit sends coin18 to ResetCoins.
				if (coin18.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (18);
					}
				}
				
				// Movement continues during the wait, as for every other coin.
				if (checkMagnetCollisionCoin18) {
					if (!coin18.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (18);
						checkMagnetCollisionCoin18 = false;
					}
				}
			}
			
			// coin19, number 19, opens the group where stage 0 watches obstacle 2 and stage 1
			// watches obstacle 3.
			if (coin19_Active) {
				if (GameControl.powerUpSweet) {
					// Sweet rain handles coin19 the same in both stages.
					if (coin19.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (19);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin19.position.y > -powerUpMagnetAttractionArea) && (coin19.position.y < powerUpMagnetAttractionArea)) {
						// Neither obstacle 2 nor obstacle 3 affects the pull.
						coin19.position = Vector3.MoveTowards(coin19.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin19.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Stage 0 velocity step for coin19 needs obstacle 2 absent.
					if (GameControl.obstacle2Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin19.localPosition = new Vector3(coin19.localPosition.x, coin19.localPosition.y + (GameControl.velocity / 120), coin19.localPosition.z);
					} else if (GameControl.obstacle3Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// Stage 1 velocity step needs obstacle 3 absent.
						coin19.localPosition = new Vector3(coin19.localPosition.x, coin19.localPosition.y + (GameControl.velocity / 120), coin19.localPosition.z);
					} else {
						coin19.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin19_Active_OneTime) {
					if (coin19.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// The mode follows obstacle 2 in both stages, even though stage 1
							// scrolling follows obstacle 3.
							if (GameControl.obstacle2Available) {
								ActivateCoins (19, 1); //passar a coin19 para modo de colecao
							} else {
								ActivateCoins (19, 2); //passar a coin19 para modo de colecao
							}
							coin19_Active_OneTime = false;
						}				
					}
				}
				
				// Recycling at the top line does not depend on any obstacle flag.
				if (coin19.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (19);
					}
				}
				
				// Sprite state alone decides when the wait ends.
				if (checkMagnetCollisionCoin19) {
					if (!coin19.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (19);
						checkMagnetCollisionCoin19 = false;
					}
				}
			}
			
			// coin20, number 20, uses obstacle 2 in stage 0 and obstacle 3 in stage 1.
			if (coin20_Active) {
				if (GameControl.powerUpSweet) {
					// Reset when local y drops to powerUpSweetLimitY or below.
					if (coin20.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (20);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin20.position.y > -powerUpMagnetAttractionArea) && (coin20.position.y < powerUpMagnetAttractionArea)) {
						// Pulled toward the player's stored position inside the band.
						coin20.position = Vector3.MoveTowards(coin20.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin20.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Obstacle 2 or the obstacle check stops the stage 0 scroll.
					if (GameControl.obstacle2Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin20.localPosition = new Vector3(coin20.localPosition.x, coin20.localPosition.y + (GameControl.velocity / 120), coin20.localPosition.z);
					} else if (GameControl.obstacle3Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// Obstacle 3 or the obstacle check stops the stage 1 scroll.
						coin20.localPosition = new Vector3(coin20.localPosition.x, coin20.localPosition.y + (GameControl.velocity / 120), coin20.localPosition.z);
					} else {
						coin20.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin20_Active_OneTime) {
					if (coin20.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle2Available decides between mode 1 and mode 2.
							if (GameControl.obstacle2Available) {
								ActivateCoins (20, 1); //passar a coin20 para modo de colecao
							} else {
								ActivateCoins (20, 2); //passar a coin20 para modo de colecao
							}
							coin20_Active_OneTime = false;
						}				
					}
				}
				
				// Not reset at the top line during sweet rain.
				if (coin20.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (20);
					}
				}
				
				// Cleared only after ResetCoins(20) has run.
				if (checkMagnetCollisionCoin20) {
					if (!coin20.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (20);
						checkMagnetCollisionCoin20 = false;
					}
				}
			}
			
			// coin21, number 21, follows the same split of obstacle 2 and obstacle 3 by stage.
			if (coin21_Active) {
				if (GameControl.powerUpSweet) {
					// The sweet-rain reset does not look at the stage.
					if (coin21.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (21);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin21.position.y > -powerUpMagnetAttractionArea) && (coin21.position.y < powerUpMagnetAttractionArea)) {
						// Out of the band, the coin keeps drifting by half of generalMovement.
						coin21.position = Vector3.MoveTowards(coin21.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin21.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Stage 0 needs obstacle 2 absent for the velocity step.
					if (GameControl.obstacle2Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin21.localPosition = new Vector3(coin21.localPosition.x, coin21.localPosition.y + (GameControl.velocity / 120), coin21.localPosition.z);
					} else if (GameControl.obstacle3Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// Stage 1 needs obstacle 3 absent for the velocity step.
						coin21.localPosition = new Vector3(coin21.localPosition.x, coin21.localPosition.y + (GameControl.velocity / 120), coin21.localPosition.z);
					} else {
						coin21.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin21_Active_OneTime) {
					if (coin21.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// The mode reads obstacle 2 whatever the stage.
							if (GameControl.obstacle2Available) {
								ActivateCoins (21, 1); //passar a coin21 para modo de colecao
							} else {
								ActivateCoins (21, 2); //passar a coin21 para modo de colecao
							}
							coin21_Active_OneTime = false;
						}				
					}
				}
				
				// At or above coinLimit, coin21 is recycled.
				if (coin21.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (21);
					}
				}
				
				// The animation must stop before coin21 returns to the pool.
				if (checkMagnetCollisionCoin21) {
					if (!coin21.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (21);
						checkMagnetCollisionCoin21 = false;
					}
				}
			}
			
			// coin22, number 22, uses obstacle 2 in stage 0 and obstacle 3 in stage 1.
			if (coin22_Active) {
				if (GameControl.powerUpSweet) {
					// Only this test recycles coin22 during sweet rain.
					if (coin22.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (22);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin22.position.y > -powerUpMagnetAttractionArea) && (coin22.position.y < powerUpMagnetAttractionArea)) {
						// The coin moves straight at the player in all three axes while pulled.
						coin22.position = Vector3.MoveTowards(coin22.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin22.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Velocity step in stage 0 when obstacle 2 is absent and the check is off.
					if (GameControl.obstacle2Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin22.localPosition = new Vector3(coin22.localPosition.x, coin22.localPosition.y + (GameControl.velocity / 120), coin22.localPosition.z);
					} else if (GameControl.obstacle3Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// Velocity step in stage 1 when obstacle 3 is absent and the check is off.
						coin22.localPosition = new Vector3(coin22.localPosition.x, coin22.localPosition.y + (GameControl.velocity / 120), coin22.localPosition.z);
					} else {
						coin22.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin22_Active_OneTime) {
					if (coin22.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode 1 with obstacle 2 flagged, mode 2 without.
							if (GameControl.obstacle2Available) {
								ActivateCoins (22, 1); //passar a coin22 para modo de colecao
							} else {
								ActivateCoins (22, 2); //passar a coin22 para modo de colecao
							}
							coin22_Active_OneTime = false;
						}				
					}
				}
				
				// Skipped while sweet rain is on.
				if (coin22.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (22);
					}
				}
				
				// Per-coin flag, cleared once ResetCoins(22) has run.
				if (checkMagnetCollisionCoin22) {
					if (!coin22.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (22);
						checkMagnetCollisionCoin22 = false;
					}
				}
			}
			
			// coin23, number 23, is driven by obstacle 2 in stage 0 and obstacle 3 in stage 1.
			if (coin23_Active) {
				if (GameControl.powerUpSweet) {
					// Inclusive lower limit in local y.
					if (coin23.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (23);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin23.position.y > -powerUpMagnetAttractionArea) && (coin23.position.y < powerUpMagnetAttractionArea)) {
						// The step never exceeds generalMovement.
						coin23.position = Vector3.MoveTowards(coin23.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin23.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Stage 0 scroll blocked by obstacle 2 or the obstacle check.
					if (GameControl.obstacle2Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin23.localPosition = new Vector3(coin23.localPosition.x, coin23.localPosition.y + (GameControl.velocity / 120), coin23.localPosition.z);
					} else if (GameControl.obstacle3Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// Stage 1 scroll blocked by obstacle 3 or the obstacle check.
						coin23.localPosition = new Vector3(coin23.localPosition.x, coin23.localPosition.y + (GameControl.velocity / 120), coin23.localPosition.z);
					} else {
						coin23.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin23_Active_OneTime) {
					if (coin23.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle2Available picks the mode.
							if (GameControl.obstacle2Available) {
								ActivateCoins (23, 1); //passar a coin23 para modo de colecao
							} else {
								ActivateCoins (23, 2); //passar a coin23 para modo de colecao
							}
							coin23_Active_OneTime = false;
						}				
					}
				}
				
				// Inclusive top limit in world y.
				if (coin23.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (23);
					}
				}
				
				// Waits for the sprite to stop before recycling.
				if (checkMagnetCollisionCoin23) {
					if (!coin23.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (23);
						checkMagnetCollisionCoin23 = false;
					}
				}
			}
			
			// coin24, number 24, uses the stage split of coins 19 to 27.
			if (coin24_Active) {
				if (GameControl.powerUpSweet) {
					// Local y at or below powerUpSweetLimitY triggers the reset.
					if (coin24.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (24);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin24.position.y > -powerUpMagnetAttractionArea) && (coin24.position.y < powerUpMagnetAttractionArea)) {
						// The pull target sits 0.01 below the player's z.
						coin24.position = Vector3.MoveTowards(coin24.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin24.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Stage 0 requires obstacle 2 absent.
					if (GameControl.obstacle2Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin24.localPosition = new Vector3(coin24.localPosition.x, coin24.localPosition.y + (GameControl.velocity / 120), coin24.localPosition.z);
					} else if (GameControl.obstacle3Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// Stage 1 requires obstacle 3 absent.
						coin24.localPosition = new Vector3(coin24.localPosition.x, coin24.localPosition.y + (GameControl.velocity / 120), coin24.localPosition.z);
					} else {
						coin24.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin24_Active_OneTime) {
					if (coin24.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// The mode depends on obstacle 2.
							if (GameControl.obstacle2Available) {
								ActivateCoins (24, 1); //passar a coin24 para modo de colecao
							} else {
								ActivateCoins (24, 2); //passar a coin24 para modo de colecao
							}
							coin24_Active_OneTime = false;
						}				
					}
				}
				
				// Recycled at coinLimit except during sweet rain.
				if (coin24.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (24);
					}
				}
				
				// Cleared in the frame the animation is found stopped.
				if (checkMagnetCollisionCoin24) {
					if (!coin24.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (24);
						checkMagnetCollisionCoin24 = false;
					}
				}
			}
			
			// coin25, number 25, keeps the obstacle 2 and obstacle 3 split.
			if (coin25_Active) {
				if (GameControl.powerUpSweet) {
					// Sweet rain bypasses both obstacle flags.
					if (coin25.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (25);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin25.position.y > -powerUpMagnetAttractionArea) && (coin25.position.y < powerUpMagnetAttractionArea)) {
						// World-space pull inside the band.
						coin25.position = Vector3.MoveTowards(coin25.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin25.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Stage 0 uses obstacle 2 and the obstacle check.
					if (GameControl.obstacle2Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin25.localPosition = new Vector3(coin25.localPosition.x, coin25.localPosition.y + (GameControl.velocity / 120), coin25.localPosition.z);
					} else if (GameControl.obstacle3Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// Stage 1 uses obstacle 3 and the obstacle check.
						coin25.localPosition = new Vector3(coin25.localPosition.x, coin25.localPosition.y + (GameControl.velocity / 120), coin25.localPosition.z);
					} else {
						coin25.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin25_Active_OneTime) {
					if (coin25.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle 2 decides the mode.
							if (GameControl.obstacle2Available) {
								ActivateCoins (25, 1); //passar a coin25 para modo de colecao
							} else {
								ActivateCoins (25, 2); //passar a coin25 para modo de colecao
							}
							coin25_Active_OneTime = false;
						}				
					}
				}
				
				// At or above coinLimit the coin is reset.
				if (coin25.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (25);
					}
				}
				
				// Same pickup wait as every coin.
				if (checkMagnetCollisionCoin25) {
					if (!coin25.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (25);
						checkMagnetCollisionCoin25 = false;
					}
				}
			}
			
			// coin26, number 26, follows the obstacle 2 and obstacle 3 split by stage.
			if (coin26_Active) {
				if (GameControl.powerUpSweet) {
					// Inclusive lower-limit test.
					if (coin26.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (26);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin26.position.y > -powerUpMagnetAttractionArea) && (coin26.position.y < powerUpMagnetAttractionArea)) {
						// Capped step toward the player.
						coin26.position = Vector3.MoveTowards(coin26.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin26.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Stage 0 needs obstacle 2 absent and no check.
					if (GameControl.obstacle2Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin26.localPosition = new Vector3(coin26.localPosition.x, coin26.localPosition.y + (GameControl.velocity / 120), coin26.localPosition.z);
					} else if (GameControl.obstacle3Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// Stage 1 needs obstacle 3 absent and no check.
						coin26.localPosition = new Vector3(coin26.localPosition.x, coin26.localPosition.y + (GameControl.velocity / 120), coin26.localPosition.z);
					} else {
						coin26.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin26_Active_OneTime) {
					if (coin26.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode from obstacle 2.
							if (GameControl.obstacle2Available) {
								ActivateCoins (26, 1); //passar a coin26 para modo de colecao
							} else {
								ActivateCoins (26, 2); //passar a coin26 para modo de colecao
							}
							coin26_Active_OneTime = false;
						}				
					}
				}
				
				// No top-limit reset during sweet rain.
				if (coin26.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (26);
					}
				}
				
				// Recycled once the pickup animation stops.
				if (checkMagnetCollisionCoin26) {
					if (!coin26.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (26);
						checkMagnetCollisionCoin26 = false;
					}
				}
			}
			
			// coin27, number 27, is the last coin with the stage split.
			if (coin27_Active) {
				if (GameControl.powerUpSweet) {
					// Local y test against powerUpSweetLimitY.
					if (coin27.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (27);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin27.position.y > -powerUpMagnetAttractionArea) && (coin27.position.y < powerUpMagnetAttractionArea)) {
						// Pulled at most generalMovement per frame.
						coin27.position = Vector3.MoveTowards(coin27.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin27.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Stage 0 velocity step needs obstacle 2 absent.
					if (GameControl.obstacle2Available == false && GameControl.selectedStage == 0 && GameControl.obstaclesCheckCoins == false) {
						coin27.localPosition = new Vector3(coin27.localPosition.x, coin27.localPosition.y + (GameControl.velocity / 120), coin27.localPosition.z);
					} else if (GameControl.obstacle3Available == false && GameControl.selectedStage == 1 && GameControl.obstaclesCheckCoins == false) {
						// Stage 1 velocity step needs obstacle 3 absent.
						coin27.localPosition = new Vector3(coin27.localPosition.x, coin27.localPosition.y + (GameControl.velocity / 120), coin27.localPosition.z);
					} else {
						coin27.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin27_Active_OneTime) {
					if (coin27.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle 2 selects mode 1 or 2.
							if (GameControl.obstacle2Available) {
								ActivateCoins (27, 1); //passar a coin27 para modo de colecao
							} else {
								ActivateCoins (27, 2); //passar a coin27 para modo de colecao
							}
							coin27_Active_OneTime = false;
						}				
					}
				}
				
				// Reset at or above coinLimit.
				if (coin27.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (27);
					}
				}
				
				// The flag clears right after ResetCoins(27).
				if (checkMagnetCollisionCoin27) {
					if (!coin27.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (27);
						checkMagnetCollisionCoin27 = false;
					}
				}
			}
			
			// coin28, number 28, begins a short group that watches obstacle 2 only, without the
			// stage or the obstacle check.
			if (coin28_Active) {
				if (GameControl.powerUpSweet) {
					// Sweet rain still takes priority for coin28.
					if (coin28.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (28);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin28.position.y > -powerUpMagnetAttractionArea) && (coin28.position.y < powerUpMagnetAttractionArea)) {
						// Pull toward the player, ignoring obstacle 2.
						coin28.position = Vector3.MoveTowards(coin28.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin28.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Only obstacle2Available is tested here; obstaclesCheckCoins and
					// selectedStage do not affect coin28's scroll.
					if (GameControl.obstacle2Available == false) {
						coin28.localPosition = new Vector3(coin28.localPosition.x, coin28.localPosition.y + (GameControl.velocity / 120), coin28.localPosition.z);
					} else {
						// With obstacle 2 flagged, coin28 takes the half-step.
						coin28.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin28_Active_OneTime) {
					if (coin28.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode 1 when obstacle 2 is flagged, mode 2 otherwise.
							if (GameControl.obstacle2Available) {
								ActivateCoins (28, 1); //passar a coin28 para modo de colecao
							} else {
								ActivateCoins (28, 2); //passar a coin28 para modo de colecao
							}
							coin28_Active_OneTime = false;
						}				
					}
				}
				
				// Reset at coinLimit unless sweet rain is on.
				if (coin28.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (28);
					}
				}
				
				// Recycled when the pickup animation has stopped.
				if (checkMagnetCollisionCoin28) {
					if (!coin28.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (28);
						checkMagnetCollisionCoin28 = false;
					}
				}
			}
			
			// coin29, number 29, watches only obstacle 2.
			if (coin29_Active) {
				if (GameControl.powerUpSweet) {
					// Inclusive test against powerUpSweetLimitY.
					if (coin29.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (29);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin29.position.y > -powerUpMagnetAttractionArea) && (coin29.position.y < powerUpMagnetAttractionArea)) {
						// Step capped at generalMovement.
						coin29.position = Vector3.MoveTowards(coin29.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin29.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// The obstacle check flag is not read, so coin29 keeps its velocity step
					// during it whenever obstacle 2 is absent.
					if (GameControl.obstacle2Available == false) {
						coin29.localPosition = new Vector3(coin29.localPosition.x, coin29.localPosition.y + (GameControl.velocity / 120), coin29.localPosition.z);
					} else {
						coin29.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin29_Active_OneTime) {
					if (coin29.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle 2 decides the mode.
							if (GameControl.obstacle2Available) {
								ActivateCoins (29, 1); //passar a coin29 para modo de colecao
							} else {
								ActivateCoins (29, 2); //passar a coin29 para modo de colecao
							}
							coin29_Active_OneTime = false;
						}				
					}
				}
				
				// Inclusive top limit.
				if (coin29.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (29);
					}
				}
				
				// Per-coin pickup wait.
				if (checkMagnetCollisionCoin29) {
					if (!coin29.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (29);
						checkMagnetCollisionCoin29 = false;
					}
				}
			}
			
			// coin30, number 30, is the last coin watching only obstacle 2.
			if (coin30_Active) {
				if (GameControl.powerUpSweet) {
					// Local y at or below the limit resets it.
					if (coin30.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (30);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin30.position.y > -powerUpMagnetAttractionArea) && (coin30.position.y < powerUpMagnetAttractionArea)) {
						// Target 0.01 below the player's z.
						coin30.position = Vector3.MoveTowards(coin30.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin30.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Only obstacle 2 blocks the velocity step.
					if (GameControl.obstacle2Available == false) {
						coin30.localPosition = new Vector3(coin30.localPosition.x, coin30.localPosition.y + (GameControl.velocity / 120), coin30.localPosition.z);
					} else {
						coin30.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin30_Active_OneTime) {
					if (coin30.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode from obstacle 2.
							if (GameControl.obstacle2Available) {
								ActivateCoins (30, 1); //passar a coin30 para modo de colecao
							} else {
								ActivateCoins (30, 2); //passar a coin30 para modo de colecao
							}
							coin30_Active_OneTime = false;
						}				
					}
				}
				
				// Skipped during sweet rain.
				if (coin30.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (30);
					}
				}
				
				// Waits for the sprite to stop.
				if (checkMagnetCollisionCoin30) {
					if (!coin30.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (30);
						checkMagnetCollisionCoin30 = false;
					}
				}
			}
			
			// coin31, number 31, begins the last group, coins 31 to 50, which watches only
			// obstacle 3 for both scrolling and mode.
			if (coin31_Active) {
				if (GameControl.powerUpSweet) {
					// Sweet rain ignores obstacle 3.
					if (coin31.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (31);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin31.position.y > -powerUpMagnetAttractionArea) && (coin31.position.y < powerUpMagnetAttractionArea)) {
						// The pull ignores obstacle 3.
						coin31.position = Vector3.MoveTowards(coin31.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin31.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Neither the stage nor obstaclesCheckCoins is read; obstacle 3 alone decides.
					if (GameControl.obstacle3Available == false) {
						coin31.localPosition = new Vector3(coin31.localPosition.x, coin31.localPosition.y + (GameControl.velocity / 120), coin31.localPosition.z);
					} else {
						coin31.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin31_Active_OneTime) {
					if (coin31.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode 1 with obstacle 3 flagged, mode 2 without.
							if (GameControl.obstacle3Available) {
								ActivateCoins (31, 1); //passar a coin31 para modo de colecao
							} else {
								ActivateCoins (31, 2); //passar a coin31 para modo de colecao
							}
							coin31_Active_OneTime = false;
						}				
					}
				}
				
				// Reset at or above coinLimit.
				if (coin31.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (31);
					}
				}
				
				// Recycled after the pickup animation.
				if (checkMagnetCollisionCoin31) {
					if (!coin31.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (31);
						checkMagnetCollisionCoin31 = false;
					}
				}
			}
			
			// coin32, number 32, watches only obstacle 3.
			if (coin32_Active) {
				if (GameControl.powerUpSweet) {
					// Inclusive lower limit.
					if (coin32.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (32);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin32.position.y > -powerUpMagnetAttractionArea) && (coin32.position.y < powerUpMagnetAttractionArea)) {
						// Capped pull step.
						coin32.position = Vector3.MoveTowards(coin32.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin32.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Velocity step while obstacle 3 is absent.
					if (GameControl.obstacle3Available == false) {
						coin32.localPosition = new Vector3(coin32.localPosition.x, coin32.localPosition.y + (GameControl.velocity / 120), coin32.localPosition.z);
					} else {
						coin32.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin32_Active_OneTime) {
					if (coin32.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle 3 chooses the mode.
							if (GameControl.obstacle3Available) {
								ActivateCoins (32, 1); //passar a coin32 para modo de colecao
							} else {
								ActivateCoins (32, 2); //passar a coin32 para modo de colecao
							}
							coin32_Active_OneTime = false;
						}				
					}
				}
				
				// No top-limit reset during sweet rain.
				if (coin32.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (32);
					}
				}
				
				// Cleared when the animation stops.
				if (checkMagnetCollisionCoin32) {
					if (!coin32.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (32);
						checkMagnetCollisionCoin32 = false;
					}
				}
			}
			
			// coin33, number 33, follows obstacle 3 only.
			if (coin33_Active) {
				if (GameControl.powerUpSweet) {
					// Local y test.
					if (coin33.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (33);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin33.position.y > -powerUpMagnetAttractionArea) && (coin33.position.y < powerUpMagnetAttractionArea)) {
						// World-space pull.
						coin33.position = Vector3.MoveTowards(coin33.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin33.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// A velocity of 24.0 would add 0.2 local units per frame here.
					if (GameControl.obstacle3Available == false) {
						coin33.localPosition = new Vector3(coin33.localPosition.x, coin33.localPosition.y + (GameControl.velocity / 120), coin33.localPosition.z);
					} else {
						coin33.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin33_Active_OneTime) {
					if (coin33.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode from obstacle 3.
							if (GameControl.obstacle3Available) {
								ActivateCoins (33, 1); //passar a coin33 para modo de colecao
							} else {
								ActivateCoins (33, 2); //passar a coin33 para modo de colecao
							}
							coin33_Active_OneTime = false;
						}				
					}
				}
				
				// Inclusive top limit.
				if (coin33.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (33);
					}
				}
				
				// Same pickup wait.
				if (checkMagnetCollisionCoin33) {
					if (!coin33.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (33);
						checkMagnetCollisionCoin33 = false;
					}
				}
			}
			
			// coin34, number 34, watches obstacle 3.
			if (coin34_Active) {
				if (GameControl.powerUpSweet) {
					// Inclusive lower limit.
					if (coin34.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (34);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin34.position.y > -powerUpMagnetAttractionArea) && (coin34.position.y < powerUpMagnetAttractionArea)) {
						// Step capped at generalMovement.
						coin34.position = Vector3.MoveTowards(coin34.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin34.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Only obstacle 3 blocks the velocity step.
					if (GameControl.obstacle3Available == false) {
						coin34.localPosition = new Vector3(coin34.localPosition.x, coin34.localPosition.y + (GameControl.velocity / 120), coin34.localPosition.z);
					} else {
						coin34.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin34_Active_OneTime) {
					if (coin34.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode 1 or 2 by obstacle 3.
							if (GameControl.obstacle3Available) {
								ActivateCoins (34, 1); //passar a coin34 para modo de colecao
							} else {
								ActivateCoins (34, 2); //passar a coin34 para modo de colecao
							}
							coin34_Active_OneTime = false;
						}				
					}
				}
				
				// Reset at coinLimit.
				if (coin34.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (34);
					}
				}
				
				// Waits for the sprite.
				if (checkMagnetCollisionCoin34) {
					if (!coin34.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (34);
						checkMagnetCollisionCoin34 = false;
					}
				}
			}
			
			// coin35, number 35, watches obstacle 3 only.
			if (coin35_Active) {
				if (GameControl.powerUpSweet) {
					// Local y at or below the limit.
					if (coin35.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (35);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin35.position.y > -powerUpMagnetAttractionArea) && (coin35.position.y < powerUpMagnetAttractionArea)) {
						// Pulled toward the player's point.
						coin35.position = Vector3.MoveTowards(coin35.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin35.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// obstacle 3 flagged means the half-step.
					if (GameControl.obstacle3Available == false) {
						coin35.localPosition = new Vector3(coin35.localPosition.x, coin35.localPosition.y + (GameControl.velocity / 120), coin35.localPosition.z);
					} else {
						coin35.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin35_Active_OneTime) {
					if (coin35.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle 3 decides the mode.
							if (GameControl.obstacle3Available) {
								ActivateCoins (35, 1); //passar a coin35 para modo de colecao
							} else {
								ActivateCoins (35, 2); //passar a coin35 para modo de colecao
							}
							coin35_Active_OneTime = false;
						}				
					}
				}
				
				// Skipped during sweet rain.
				if (coin35.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (35);
					}
				}
				
				// Cleared after ResetCoins(35).
				if (checkMagnetCollisionCoin35) {
					if (!coin35.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (35);
						checkMagnetCollisionCoin35 = false;
					}
				}
			}
			
			// coin36, number 36, follows obstacle 3.
			if (coin36_Active) {
				if (GameControl.powerUpSweet) {
					// Inclusive test.
					if (coin36.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (36);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin36.position.y > -powerUpMagnetAttractionArea) && (coin36.position.y < powerUpMagnetAttractionArea)) {
						// Capped step.
						coin36.position = Vector3.MoveTowards(coin36.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin36.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// The obstacle check does not stop this coin.
					if (GameControl.obstacle3Available == false) {
						coin36.localPosition = new Vector3(coin36.localPosition.x, coin36.localPosition.y + (GameControl.velocity / 120), coin36.localPosition.z);
					} else {
						coin36.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin36_Active_OneTime) {
					if (coin36.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode from obstacle 3.
							if (GameControl.obstacle3Available) {
								ActivateCoins (36, 1); //passar a coin36 para modo de colecao
							} else {
								ActivateCoins (36, 2); //passar a coin36 para modo de colecao
							}
							coin36_Active_OneTime = false;
						}				
					}
				}
				
				// Inclusive top limit.
				if (coin36.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (36);
					}
				}
				
				// Pickup wait.
				if (checkMagnetCollisionCoin36) {
					if (!coin36.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (36);
						checkMagnetCollisionCoin36 = false;
					}
				}
			}
			
			// coin37, number 37, watches obstacle 3 only.
			if (coin37_Active) {
				if (GameControl.powerUpSweet) {
					// Local y test.
					if (coin37.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (37);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin37.position.y > -powerUpMagnetAttractionArea) && (coin37.position.y < powerUpMagnetAttractionArea)) {
						// World-space pull.
						coin37.position = Vector3.MoveTowards(coin37.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin37.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Velocity step while obstacle 3 is absent.
					if (GameControl.obstacle3Available == false) {
						coin37.localPosition = new Vector3(coin37.localPosition.x, coin37.localPosition.y + (GameControl.velocity / 120), coin37.localPosition.z);
					} else {
						coin37.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin37_Active_OneTime) {
					if (coin37.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle 3 chooses the mode.
							if (GameControl.obstacle3Available) {
								ActivateCoins (37, 1); //passar a coin37 para modo de colecao
							} else {
								ActivateCoins (37, 2); //passar a coin37 para modo de colecao
							}
							coin37_Active_OneTime = false;
						}				
					}
				}
				
				// Reset at coinLimit.
				if (coin37.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (37);
					}
				}
				
				// Recycled after the animation.
				if (checkMagnetCollisionCoin37) {
					if (!coin37.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (37);
						checkMagnetCollisionCoin37 = false;
					}
				}
			}
			
			// coin38, number 38, follows obstacle 3.
			if (coin38_Active) {
				if (GameControl.powerUpSweet) {
					// Inclusive lower limit.
					if (coin38.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (38);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin38.position.y > -powerUpMagnetAttractionArea) && (coin38.position.y < powerUpMagnetAttractionArea)) {
						// Capped pull.
						coin38.position = Vector3.MoveTowards(coin38.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin38.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Only obstacle 3 matters here.
					if (GameControl.obstacle3Available == false) {
						coin38.localPosition = new Vector3(coin38.localPosition.x, coin38.localPosition.y + (GameControl.velocity / 120), coin38.localPosition.z);
					} else {
						coin38.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin38_Active_OneTime) {
					if (coin38.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode by obstacle 3.
							if (GameControl.obstacle3Available) {
								ActivateCoins (38, 1); //passar a coin38 para modo de colecao
							} else {
								ActivateCoins (38, 2); //passar a coin38 para modo de colecao
							}
							coin38_Active_OneTime = false;
						}				
					}
				}
				
				// No reset during sweet rain.
				if (coin38.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (38);
					}
				}
				
				// Same wait.
				if (checkMagnetCollisionCoin38) {
					if (!coin38.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (38);
						checkMagnetCollisionCoin38 = false;
					}
				}
			}
			
			// coin39, number 39, watches obstacle 3.
			if (coin39_Active) {
				if (GameControl.powerUpSweet) {
					// Local y at or below the limit.
					if (coin39.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (39);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin39.position.y > -powerUpMagnetAttractionArea) && (coin39.position.y < powerUpMagnetAttractionArea)) {
						// Target 0.01 below the player's z.
						coin39.position = Vector3.MoveTowards(coin39.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin39.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Half-step when obstacle 3 is flagged.
					if (GameControl.obstacle3Available == false) {
						coin39.localPosition = new Vector3(coin39.localPosition.x, coin39.localPosition.y + (GameControl.velocity / 120), coin39.localPosition.z);
					} else {
						coin39.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin39_Active_OneTime) {
					if (coin39.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle 3 decides the mode.
							if (GameControl.obstacle3Available) {
								ActivateCoins (39, 1); //passar a coin39 para modo de colecao
							} else {
								ActivateCoins (39, 2); //passar a coin39 para modo de colecao
							}
							coin39_Active_OneTime = false;
						}				
					}
				}
				
				// Inclusive top limit.
				if (coin39.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (39);
					}
				}
				
				// Cleared after ResetCoins(39).
				if (checkMagnetCollisionCoin39) {
					if (!coin39.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (39);
						checkMagnetCollisionCoin39 = false;
					}
				}
			}
			
			// coin40, number 40, follows obstacle 3 only.
			if (coin40_Active) {
				if (GameControl.powerUpSweet) {
					// Inclusive test.
					if (coin40.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (40);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin40.position.y > -powerUpMagnetAttractionArea) && (coin40.position.y < powerUpMagnetAttractionArea)) {
						// Capped step.
						coin40.position = Vector3.MoveTowards(coin40.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin40.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Velocity step without obstacle 3.
					if (GameControl.obstacle3Available == false) {
						coin40.localPosition = new Vector3(coin40.localPosition.x, coin40.localPosition.y + (GameControl.velocity / 120), coin40.localPosition.z);
					} else {
						coin40.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin40_Active_OneTime) {
					if (coin40.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode from obstacle 3.
							if (GameControl.obstacle3Available) {
								ActivateCoins (40, 1); //passar a coin40 para modo de colecao
							} else {
								ActivateCoins (40, 2); //passar a coin40 para modo de colecao
							}
							coin40_Active_OneTime = false;
						}				
					}
				}
				
				// Reset at coinLimit.
				if (coin40.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (40);
					}
				}
				
				// Pickup wait.
				if (checkMagnetCollisionCoin40) {
					if (!coin40.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (40);
						checkMagnetCollisionCoin40 = false;
					}
				}
			}
			
			// coin41, number 41, watches obstacle 3.
			if (coin41_Active) {
				if (GameControl.powerUpSweet) {
					// Local y test.
					if (coin41.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (41);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin41.position.y > -powerUpMagnetAttractionArea) && (coin41.position.y < powerUpMagnetAttractionArea)) {
						// World-space pull.
						coin41.position = Vector3.MoveTowards(coin41.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin41.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Stage and obstacle check not read.
					if (GameControl.obstacle3Available == false) {
						coin41.localPosition = new Vector3(coin41.localPosition.x, coin41.localPosition.y + (GameControl.velocity / 120), coin41.localPosition.z);
					} else {
						coin41.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin41_Active_OneTime) {
					if (coin41.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle 3 chooses the mode.
							if (GameControl.obstacle3Available) {
								ActivateCoins (41, 1); //passar a coin41 para modo de colecao
							} else {
								ActivateCoins (41, 2); //passar a coin41 para modo de colecao
							}
							coin41_Active_OneTime = false;
						}				
					}
				}
				
				// Skipped during sweet rain.
				if (coin41.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (41);
					}
				}
				
				// Recycled after the animation.
				if (checkMagnetCollisionCoin41) {
					if (!coin41.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (41);
						checkMagnetCollisionCoin41 = false;
					}
				}
			}
			
			// coin42, number 42, follows obstacle 3.
			if (coin42_Active) {
				if (GameControl.powerUpSweet) {
					// Inclusive lower limit.
					if (coin42.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (42);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin42.position.y > -powerUpMagnetAttractionArea) && (coin42.position.y < powerUpMagnetAttractionArea)) {
						// Capped pull.
						coin42.position = Vector3.MoveTowards(coin42.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin42.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Only obstacle 3 stops the scroll.
					if (GameControl.obstacle3Available == false) {
						coin42.localPosition = new Vector3(coin42.localPosition.x, coin42.localPosition.y + (GameControl.velocity / 120), coin42.localPosition.z);
					} else {
						coin42.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin42_Active_OneTime) {
					if (coin42.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode by obstacle 3.
							if (GameControl.obstacle3Available) {
								ActivateCoins (42, 1); //passar a coin42 para modo de colecao
							} else {
								ActivateCoins (42, 2); //passar a coin42 para modo de colecao
							}
							coin42_Active_OneTime = false;
						}				
					}
				}
				
				// Inclusive top limit.
				if (coin42.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (42);
					}
				}
				
				// Same wait.
				if (checkMagnetCollisionCoin42) {
					if (!coin42.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (42);
						checkMagnetCollisionCoin42 = false;
					}
				}
			}
			
			// coin43, number 43, watches obstacle 3 only.
			if (coin43_Active) {
				if (GameControl.powerUpSweet) {
					// Local y at or below the limit.
					if (coin43.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (43);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin43.position.y > -powerUpMagnetAttractionArea) && (coin43.position.y < powerUpMagnetAttractionArea)) {
						// Pulled toward the player.
						coin43.position = Vector3.MoveTowards(coin43.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin43.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Half-step with obstacle 3 flagged.
					if (GameControl.obstacle3Available == false) {
						coin43.localPosition = new Vector3(coin43.localPosition.x, coin43.localPosition.y + (GameControl.velocity / 120), coin43.localPosition.z);
					} else {
						coin43.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin43_Active_OneTime) {
					if (coin43.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle 3 decides the mode.
							if (GameControl.obstacle3Available) {
								ActivateCoins (43, 1); //passar a coin43 para modo de colecao
							} else {
								ActivateCoins (43, 2); //passar a coin43 para modo de colecao
							}
							coin43_Active_OneTime = false;
						}				
					}
				}
				
				// Reset at coinLimit.
				if (coin43.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (43);
					}
				}
				
				// Cleared after ResetCoins(43).
				if (checkMagnetCollisionCoin43) {
					if (!coin43.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (43);
						checkMagnetCollisionCoin43 = false;
					}
				}
			}
			
			// coin44, number 44, follows obstacle 3.
			if (coin44_Active) {
				if (GameControl.powerUpSweet) {
					// Inclusive test.
					if (coin44.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (44);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin44.position.y > -powerUpMagnetAttractionArea) && (coin44.position.y < powerUpMagnetAttractionArea)) {
						// Capped step.
						coin44.position = Vector3.MoveTowards(coin44.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin44.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Velocity step without obstacle 3.
					if (GameControl.obstacle3Available == false) {
						coin44.localPosition = new Vector3(coin44.localPosition.x, coin44.localPosition.y + (GameControl.velocity / 120), coin44.localPosition.z);
					} else {
						coin44.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin44_Active_OneTime) {
					if (coin44.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode from obstacle 3.
							if (GameControl.obstacle3Available) {
								ActivateCoins (44, 1); //passar a coin44 para modo de colecao
							} else {
								ActivateCoins (44, 2); //passar a coin44 para modo de colecao
							}
							coin44_Active_OneTime = false;
						}				
					}
				}
				
				// No reset during sweet rain.
				if (coin44.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (44);
					}
				}
				
				// Pickup wait.
				if (checkMagnetCollisionCoin44) {
					if (!coin44.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (44);
						checkMagnetCollisionCoin44 = false;
					}
				}
			}
			
			// coin45, number 45, watches obstacle 3.
			if (coin45_Active) {
				if (GameControl.powerUpSweet) {
					// Local y test.
					if (coin45.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (45);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin45.position.y > -powerUpMagnetAttractionArea) && (coin45.position.y < powerUpMagnetAttractionArea)) {
						// World-space pull.
						coin45.position = Vector3.MoveTowards(coin45.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin45.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Only obstacle 3 is read.
					if (GameControl.obstacle3Available == false) {
						coin45.localPosition = new Vector3(coin45.localPosition.x, coin45.localPosition.y + (GameControl.velocity / 120), coin45.localPosition.z);
					} else {
						coin45.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin45_Active_OneTime) {
					if (coin45.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle 3 chooses the mode.
							if (GameControl.obstacle3Available) {
								ActivateCoins (45, 1); //passar a coin45 para modo de colecao
							} else {
								ActivateCoins (45, 2); //passar a coin45 para modo de colecao
							}
							coin45_Active_OneTime = false;
						}				
					}
				}
				
				// Inclusive top limit.
				if (coin45.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (45);
					}
				}
				
				// Recycled after the animation.
				if (checkMagnetCollisionCoin45) {
					if (!coin45.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (45);
						checkMagnetCollisionCoin45 = false;
					}
				}
			}
			
			// coin46, number 46, follows obstacle 3.
			if (coin46_Active) {
				if (GameControl.powerUpSweet) {
					// Inclusive lower limit.
					if (coin46.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (46);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin46.position.y > -powerUpMagnetAttractionArea) && (coin46.position.y < powerUpMagnetAttractionArea)) {
						// Capped pull.
						coin46.position = Vector3.MoveTowards(coin46.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin46.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Half-step with obstacle 3.
					if (GameControl.obstacle3Available == false) {
						coin46.localPosition = new Vector3(coin46.localPosition.x, coin46.localPosition.y + (GameControl.velocity / 120), coin46.localPosition.z);
					} else {
						coin46.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin46_Active_OneTime) {
					if (coin46.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode by obstacle 3.
							if (GameControl.obstacle3Available) {
								ActivateCoins (46, 1); //passar a coin46 para modo de colecao
							} else {
								ActivateCoins (46, 2); //passar a coin46 para modo de colecao
							}
							coin46_Active_OneTime = false;
						}				
					}
				}
				
				// Reset at coinLimit.
				if (coin46.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (46);
					}
				}
				
				// Same wait.
				if (checkMagnetCollisionCoin46) {
					if (!coin46.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (46);
						checkMagnetCollisionCoin46 = false;
					}
				}
			}
			
			// coin47, number 47, watches obstacle 3 only.
			if (coin47_Active) {
				if (GameControl.powerUpSweet) {
					// Local y at or below the limit.
					if (coin47.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (47);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin47.position.y > -powerUpMagnetAttractionArea) && (coin47.position.y < powerUpMagnetAttractionArea)) {
						// Target 0.01 below the player's z.
						coin47.position = Vector3.MoveTowards(coin47.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin47.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Velocity step without obstacle 3.
					if (GameControl.obstacle3Available == false) {
						coin47.localPosition = new Vector3(coin47.localPosition.x, coin47.localPosition.y + (GameControl.velocity / 120), coin47.localPosition.z);
					} else {
						coin47.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin47_Active_OneTime) {
					if (coin47.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle 3 decides the mode.
							if (GameControl.obstacle3Available) {
								ActivateCoins (47, 1); //passar a coin47 para modo de colecao
							} else {
								ActivateCoins (47, 2); //passar a coin47 para modo de colecao
							}
							coin47_Active_OneTime = false;
						}				
					}
				}
				
				// Skipped during sweet rain.
				if (coin47.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (47);
					}
				}
				
				// Cleared after ResetCoins(47).
				if (checkMagnetCollisionCoin47) {
					if (!coin47.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (47);
						checkMagnetCollisionCoin47 = false;
					}
				}
			}
			
			// coin48, number 48, follows obstacle 3.
			if (coin48_Active) {
				if (GameControl.powerUpSweet) {
					// Inclusive test.
					if (coin48.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (48);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin48.position.y > -powerUpMagnetAttractionArea) && (coin48.position.y < powerUpMagnetAttractionArea)) {
						// Capped step.
						coin48.position = Vector3.MoveTowards(coin48.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin48.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Only obstacle 3 blocks the scroll.
					if (GameControl.obstacle3Available == false) {
						coin48.localPosition = new Vector3(coin48.localPosition.x, coin48.localPosition.y + (GameControl.velocity / 120), coin48.localPosition.z);
					} else {
						coin48.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin48_Active_OneTime) {
					if (coin48.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode from obstacle 3.
							if (GameControl.obstacle3Available) {
								ActivateCoins (48, 1); //passar a coin48 para modo de colecao
							} else {
								ActivateCoins (48, 2); //passar a coin48 para modo de colecao
							}
							coin48_Active_OneTime = false;
						}				
					}
				}
				
				// Inclusive top limit.
				if (coin48.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (48);
					}
				}
				
				// Pickup wait.
				if (checkMagnetCollisionCoin48) {
					if (!coin48.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (48);
						checkMagnetCollisionCoin48 = false;
					}
				}
			}
			
			// coin49, number 49, watches obstacle 3.
			if (coin49_Active) {
				if (GameControl.powerUpSweet) {
					// Local y test.
					if (coin49.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (49);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin49.position.y > -powerUpMagnetAttractionArea) && (coin49.position.y < powerUpMagnetAttractionArea)) {
						// World-space pull.
						coin49.position = Vector3.MoveTowards(coin49.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin49.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Half-step when obstacle 3 is flagged.
					if (GameControl.obstacle3Available == false) {
						coin49.localPosition = new Vector3(coin49.localPosition.x, coin49.localPosition.y + (GameControl.velocity / 120), coin49.localPosition.z);
					} else {
						coin49.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin49_Active_OneTime) {
					if (coin49.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// obstacle 3 chooses the mode.
							if (GameControl.obstacle3Available) {
								ActivateCoins (49, 1); //passar a coin49 para modo de colecao
							} else {
								ActivateCoins (49, 2); //passar a coin49 para modo de colecao
							}
							coin49_Active_OneTime = false;
						}				
					}
				}
				
				// Reset at coinLimit.
				if (coin49.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (49);
					}
				}
				
				// Recycled after the animation.
				if (checkMagnetCollisionCoin49) {
					if (!coin49.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (49);
						checkMagnetCollisionCoin49 = false;
					}
				}
			}
			
			// coin50, number 50, is the last coin of the pool and follows obstacle 3.
			if (coin50_Active) {
				if (GameControl.powerUpSweet) {
					// Inclusive lower limit.
					if (coin50.localPosition.y <= powerUpSweetLimitY) {
						ResetCoins (50);
					}
				} else if (GameControl.powerUpMagnet) {
					if ((coin50.position.y > -powerUpMagnetAttractionArea) && (coin50.position.y < powerUpMagnetAttractionArea)) {
						// Capped pull.
						coin50.position = Vector3.MoveTowards(coin50.position, new Vector3(GameControl.playerPos.x, GameControl.playerPos.y, GameControl.playerPos.z - 0.01f), GameControl.generalMovement);
					} else {
						coin50.Translate(0f, GameControl.generalMovement / 2, 0f);
					}
				} else {
					// Velocity step without obstacle 3.
					if (GameControl.obstacle3Available == false) {
						coin50.localPosition = new Vector3(coin50.localPosition.x, coin50.localPosition.y + (GameControl.velocity / 120), coin50.localPosition.z);
					} else {
						coin50.Translate (0f, GameControl.generalMovement / 2, 0f); //To stop it when an obstacle is near
					}
				}

				if (coin50_Active_OneTime) {
					if (coin50.position.y > coinAnimationTrigger) {
						if (!GameControl.powerUpSweet) {
							// Mode by obstacle 3.
							if (GameControl.obstacle3Available) {
								ActivateCoins (50, 1); //passar a coin50 para modo de colecao
							} else {
								ActivateCoins (50, 2); //passar a coin50 para modo de colecao
							}
							coin50_Active_OneTime = false;
						}				
					}
				}
				
				// No reset during sweet rain.
				if (coin50.position.y >= coinLimit) {
					if (!GameControl.powerUpSweet) {
						ResetCoins (50);
					}
				}
				
				// Same wait as every coin.
				if (checkMagnetCollisionCoin50) {
					if (!coin50.GetComponent<tk2dAnimatedSprite>().Playing) {
						ResetCoins (50);
						checkMagnetCollisionCoin50 = false;
					}
				}
			}

			// A sweet-rain request stops every coroutine on this component, then starts
			// StartSweetRain, so at most one coroutine started here is running; clearing the flag
			// in the same frame serves each request once.
			if (startSweetCoins) {
				StopAllCoroutines ();
				StartCoroutine (StartSweetRain ());
				startSweetCoins = false;
			}

			// Served after all fifty blocks, so it overrides any movement made this frame;
			// StopAllCoroutines also ends a running StartSweetRain. The loop runs i from 1 to 50
			// inclusive, the same 1-based numbers the blocks pass to ResetCoins.
			if (resetCoins) {
				StopAllCoroutines ();
				for (int i = 1; i < 51; i++) {
					ResetCoins (i);
				}
				// The pool is then marked available directly instead of waiting for the
				// availability scan, and the scan is switched off so it cannot raise the signal a
				// second time.
				coinsAvailable = true;
				coinsCheckAvailability = false;
				resetCoins = false;
			}
		}
	}
}
