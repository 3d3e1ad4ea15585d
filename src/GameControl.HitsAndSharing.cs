/*
 * Picks localized prompt and notification text, and handles the player colliding with an enemy.
 * HitEnemy2, HitEnemy3 and HitEnemy4 store which enemy hit, add to lifetime and mission counters
 * in PlayerPrefs, and then branch on the power-up state. A super or cannon power-up turns the hit
 * into a score bonus. With no power-up, the hit goes through EnemiesDamage. Any other active
 * power-up is used up through ValidatePowerHit, LooseItem and ChangeEnemy. ShareOnFacebook posts a
 * Graph action only when both publish flags are set.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public partial class GameControl : MonoBehaviour
{
	/// <summary>
	/// Sets rateTitle and rateMessage from languageSelection, which must be 1 to 12. Any other
	/// value, including 0, matches no branch and leaves both fields holding whatever they held
	/// before, so they should be set before this runs or the selection kept in range.
	/// </summary>
	private void SelectRateAppText()
	{
		if(languageSelection == 1)
		{
			rateTitle				= "Enjoying Sky Hero?";
			rateMessage				= "Rate this game on the App Store with 5 stars so we can keep the free updates coming";
		}
		else if(languageSelection == 2)
		{
			rateTitle				= "¿Te gustó Sky Hero?";
			rateMessage				= "Califica el juego en la App Store con 5 estrellas para tener más actualizaciones gratis";
		}
		else if(languageSelection == 3)
		{
			rateTitle				= "DVous aimez Sky Hero?";
			rateMessage				= "Donnez 5 étoiles à ce jeu sur l'App Store pour que nous puissions vous offrir d'autres mises à jour";
		}
		else if(languageSelection == 4)
		{
			rateTitle				= "Gefällt dir Sky Hero?";
			rateMessage				= "Bewerte das Spiel im App Store mit 5 Sternen, damit wir weiterhin kostenlose Updates bereitstellen können";
		}
		else if(languageSelection == 5)
		{
			rateTitle				= "Ti è piaciuto Sky Hero?";
			rateMessage				= "Dai una valutazione di 5 stelle sull'App Store così potremo continuare a fornire aggiornamenti gratis";
		}
		else if(languageSelection == 6)
		{
			rateTitle				= "¿Lo has pasado bien con Sky Hero?";
			rateMessage				= "Puntúa el juego en la App Store con 5 estrellas para que puedas seguir disfrutando de actualizaciones gratuitas";
		}
		else if(languageSelection == 7)
		{
			rateTitle				= "Está gostando do Sky Hero?";
			rateMessage				= "Avalie este jogo com 5 estrelas na App Store para podermos continuar oferecendo atualizações";
		}
		else if(languageSelection == 8)
		{
			rateTitle				= "Нравится Sky Hero?";
			rateMessage				= "Оцени эту игру в App Store 5-ю звездочками, чтобы мы могли и дальше выпускать бесплатные обновления.";
		}
		else if(languageSelection == 9)
		{
			rateTitle				= "Vond je Sky Hero leuk?";
			rateMessage				= "Waardeer dit spel in de App Store met 5 sterren voor gratis updates";
		}
		else if(languageSelection == 10)
		{
			rateTitle				= "Sky Heroを楽しんでくれてる？";
			rateMessage				= "Ａｐｐストアで５つ星を付けてくれたら、無料アップデートをアップし続けられるんだ";
		}
		else if(languageSelection == 11)
		{
			rateTitle				= "스카이히어로를 즐기고 계십니까?";
			rateMessage				= "앱스토어에서 별 5개로 평가하여 주시면 저희의 무료 업데이트가 계속 될 수 있습니다";
		}
		else if(languageSelection == 12)
		{
			rateTitle				= "喜欢Sky Hero？";
			rateMessage				= "在 App Store上给这个游戏打5星，让我们可以继续提供免费更新";
		}
	}
	
	/// <summary>
	/// Fills all five notificationAlert fields for languageSelection 1 to 12. The alerts are not in
	/// the same order in every language, so the same field number can carry a different message per
	/// language. An out-of-range selection changes none of the five fields.
	/// </summary>
	private void SelectPushNotificationText()
	{
		if(languageSelection == 1)
		{
			notificationAlert1 ="Soldier, do you know the Dragon's Temple? Return to Sky Hero to find out!";
			notificationAlert2 ="Soldier, drop back in and drop back down in Sky Hero";
			notificationAlert3 ="Time flies by and and so should you Soldier! Wing it over to Sky Hero";
			notificationAlert4 ="We are looking for a hero! Your Sky Hero needs you!";
			notificationAlert5 ="Hi Soldier, your people need you! Return to Sky Hero and save your honor!";
		}
		else if(languageSelection == 2)
		{
			notificationAlert1 ="¡Hola Soldado, tu gente te necesita! Regresa a Sky Hero a salvar tu honor";
			notificationAlert2 ="Soldado, ¿conoces el Templo del Dragón? ¡Vuelve a Sky Hero y descúbrelo!";
			notificationAlert3 ="El tiempo pasa volando… ¡Y tú deberías hacer lo mismo, soldado! Regresa a Sky Hero";
			notificationAlert4 ="¡Se busca héroe! ¡SkyHero te necesita!";
			notificationAlert5 ="Soldado, regresa y prepárate para caer otra vez en Sky Hero";
		}
		else if(languageSelection == 3)
		{
			notificationAlert1 ="Salut, soldat. Votre peuple a besoin de vous! Retournez sur Sky Hero et sauve l'honneur!";
			notificationAlert2 ="Soldat, connaissez-vous Temple du dragon? Découvrez-le sur Sky Hero!";
			notificationAlert3 ="Soldat, on se pose et on plonge dans Sky Hero";
			notificationAlert4 ="Les jours s'envolent… vous devriez en faire de même, soldat ! Décollez dans Sky Hero";
			notificationAlert5 ="Cherchons héros! Votre Sky Hero a besoin de vous!";
		}
		else if(languageSelection == 4)
		{
			notificationAlert1 ="Hey Soldat, deine Leute brauchen dich! Kehre zu Sky Hero zurück und rette deine Ehre!";
			notificationAlert2 ="Soldat, weißt du, was es mit Drachentempel auf sich hat? Kehre zu Sky Hero zurück und finde es heraus!";
			notificationAlert3 ="Soldat, stürze dich wieder ins Spiel und stürze dich in Sky Hero in die Tiefe!";
			notificationAlert4 ="Die Zeit verfliegt, und auch du solltest wieder fliegen, Soldat! Hüpf rüber zu Sky Hero!";
			notificationAlert5 ="Wir brauchen einen Helden! Dein Sky Hero braucht dich!";
		}
		else if(languageSelection == 5)
		{
			notificationAlert1 ="Salve soldato, il tuo popolo ha bisogno di te! Ritorna a Sky Hero e salva il tuo onore!";
			notificationAlert2 ="Soldato, conosci il Tempio del Drago? Ritorna a Sky Hero per scoprirlo!";
			notificationAlert3 ="Soldato, ritorna presto a Sky Hero";
			notificationAlert4 ="Stiamo cercando un eroe! Il tuo Sky Hero ha bisogno di te!";
			notificationAlert5 ="Stiamo cercando un eroe! Il tuo Sky Hero ha bisogno di te!";
		}
		else if(languageSelection == 6)
		{
			notificationAlert1 ="¡Hola Soldado, tu gente te necesita!your people need you! Regresa a Sky Hero a salvar tu honor";
			notificationAlert2 ="Soldado, ¿conoces el Templo del dragón? ¡Vuelve a Sky Hero y descúbrelo!";
			notificationAlert3 ="El tiempo pasa volando… ¡y tú deberías hacer lo mismo, soldado! Échale un par de alas y ven a Sky Hero";
			notificationAlert4 ="¡Se busca héroe! ¡SkyHero te necesita!";
			notificationAlert5 ="Soldado, regresa y prepárate para caer otra vez en Sky Hero";
		}
		else if(languageSelection == 7)
		{
			notificationAlert1 ="Olá, Soldado, o seu povo precisa de você! Retorne ao SkyHero e defenda a sua honra!";
			notificationAlert2 ="Soldado, você já conheceu o estágio Templo do Dragão? Retorne ao Sky Hero para conhecer!";
			notificationAlert3 ="Soldado, volte e se jogue de cabeça no Sky Hero";
			notificationAlert4 ="O tempo voa e você deveria fazer o mesmo, Soldado! Dê um pulo no Sky Hero";
			notificationAlert5 ="Estamos procurando por um herói! O Sky Hero precisa de você!";
		}
		else if(languageSelection == 8)
		{
			notificationAlert1 ="Эй, солдат, ты нужен своему народу! Возвращайся в Sky Hero и спаси свою честь!";
			notificationAlert2 ="Солдат, тебе знаком уровень Храм дракона? Возвращайся в Sky Hero, чтобы узнать больше!";
			notificationAlert3 ="Солдат, хватит бездельничать и побыстрей возвращайся в игру Sky Hero!";
			notificationAlert4 ="Время летит, и ты должен делать то же самое, солдат! Лети в Sky Hero!";
			notificationAlert5 ="Мы ищем героя! Ты нужен Sky Hero!";
		}
		else if(languageSelection == 9)
		{
			notificationAlert1 ="Zeg soldaat, je mensen rekenen op je! Keer terug naar Sky Hero en red je eer!";
			notificationAlert2 ="Zeg soldaat, ken je Drakentempel? Keer terug naar Sky Hero om kennis te maken!";
			notificationAlert3 ="Waar zit je toch? Kom terug naar Sky Hero, soldaat";
			notificationAlert4 ="De tijd vliegt voorbij en dat zou jij ook moeten doen, soldaat! Vlieg onmiddellijk terug naar Sky Hero";
			notificationAlert5 ="We zijn op zoek naar een held! Sky Hero heeft je nodig! ";
		}
		else if(languageSelection == 10)
		{
			notificationAlert1 ="やあソルジャー、みんなが君を必要としてるよ！Ｓｋｙ Ｈｅｒｏに戻って、メンツを保とう！";
			notificationAlert2 ="ソルジャー、戻ってきてＳｋｙ Ｈｅｒｏで遊ぼうよ";
			notificationAlert3 ="ソルジャー、戻ってきてＳｋｙ Ｈｅｒｏで遊ぼうよ";
			notificationAlert4 ="時間は跳ぶようにすぎてしまった。ソルジャー、君も飛ぶべきなのに！Ｓｋｙ Ｈｅｒｏに向かって飛び立とう";
			notificationAlert5 ="僕たちにはヒーローが必要だ！Ｓｋｙ Ｈｅｒｏが君を必要としているよ！";
		}
		else if(languageSelection == 11)
		{
			notificationAlert1 ="용사님, 당신이 필요합니다! 스카이히어로 돌아오셔서 명예를 지켜주세요!";
			notificationAlert2 ="용사님, 스카이히어로에 돌아 오세요";
			notificationAlert3 ="용사님, 스카이히어로에 돌아 오세요";
			notificationAlert4 ="시간이 빠르게 흘러가네요. 용사님! 스카이히어로에 즉시 돌아 오세요";
			notificationAlert5 ="히어로를 찾고 있습니다! 스카이히어로에는 당신이 필요합니다!";
		}
		else if(languageSelection == 12)
		{
			notificationAlert1 ="嘿，战士，你的人民需要你！回到SkyHero去维护你的荣誉！";
			notificationAlert2 ="战士，你知道龙的圣殿吗？回到SkyHero来找找吧！";
			notificationAlert3 ="战士，常回Sky Hero看看";
			notificationAlert4 ="时间飞逝，战士你也应该如此！飞来Sky Hero吧";
			notificationAlert5 ="我们正在寻找一个英雄！Sky Hero需要你！";
		}
	}
	
	// ENEMIES //
	
	public static void HitEnemy2(string side)
	{
		// Set before any branch, so the enemy type is recorded even when a power-up absorbs the
		// hit. PlayerPrefs.GetInt returns 0 for a key that has never been written, so each counter
		// below starts from zero on first use.
		enemyHit = 2;
		
		// Database - Last Enemy Hit
		
		PlayerPrefs.SetInt("LifeTimeEnemiesHit", PlayerPrefs.GetInt("LifeTimeEnemiesHit") + 1);
		
		// Stage 0 hits also count toward the Achievement6Count tally, whatever power-up is active.
		if(selectedStage == 0)
		{
			// Achievement - Dark Knight
			PlayerPrefs.SetInt("Achievement6Count", PlayerPrefs.GetInt("Achievement6Count") + 1);
		}
		
		// The super power-up takes priority over every other state: the hit never damages the
		// player and instead adds 100 to scoreBonus. For example, three enemies hit during one
		// super run raise scoreBonus by 300 and superPowerDestroyEnemiesCount by 3.
		if(powerUpSuper)
		{
			if(PlayerPrefs.GetInt("MissionChina15") == 1)
			{
				PlayerPrefs.SetInt("SuperDestroyedEnemiesCount", PlayerPrefs.GetInt("SuperDestroyedEnemiesCount") + 1);
			}
			
			// The Phoenix tally only grows while Achievement10 is still 0, so it stops counting
			// once that flag is set.
			if(PlayerPrefs.GetInt("Achievement10") == 0)
			{
				// Achievement - Phoenix
				PlayerPrefs.SetInt("LifeTimeSuperPowerHits", PlayerPrefs.GetInt("LifeTimeSuperPowerHits") + 1);
			}
			
			superPowerDestroyEnemiesCount++;
			
			scoreBonus += 100;
			
			completeCoinsPlay = true;
		}
		else
		{
			// While powerUpSweet or johnAttackActive is set, nothing below runs: the hit changes
			// no score, triggers no damage and does not end the power-up. Only the counters above
			// and the UpdateFlurry call at the end still run.
			if(!powerUpSweet && !johnAttackActive)
			{
				// The cannon is checked before powerUpActivated, so a cannon hit gives the same
				// 100-point bonus as super and leaves the power-up running.
				if(powerUpCannon)
				{
					scoreBonus += 100;
					
					completeCoinsPlay = true;
				}
				else if(powerUpActivated == false)
				{
					// The side match is case-sensitive. A value other than exactly "Left" or
					// "Right" sets no collision flag, but EnemiesDamage still runs.
					switch(side)
					{
						case "Left":
							
							Player_Controler.balaColisionL = true;
							break;
						
						case "Right":
							
							Player_Controler.balaColisionR = true;
							break;
					}
					
					EnemiesDamage();
				}
				else
				{
					// This branch is reached only when powerUpActivated is true and the power-up
					// is not super, cannon or sweet, so the hit is absorbed by ending the
					// power-up.
					if(powerUpShield)
					{
						PlayerPrefs.SetInt("LifeTimeShieldPowerDestroyed", PlayerPrefs.GetInt("LifeTimeShieldPowerDestroyed") + 1);
					}
					
					// The order matters: ValidatePowerHit reads powerUpShield, powerUpLucky and
					// powerUpMagnet, which should still describe the power-up being lost when
					// LooseItem runs next and clears powerUpActivated.
					ValidatePowerHit();
					
					LooseItem();
					
					ChangeEnemy();
				}
			}
		}
		
		// Flurry
		
		if(selectedStage == 0)
		{
			UpdateFlurry("Enemy", "CannonBall");
		}
		else if(selectedStage == 1)
		{
			UpdateFlurry("Enemy", "Dragon");
		}
	}
	
	public static void HitEnemy3(string side)
	{
		// Follows the same branch order as HitEnemy2. It differs in three ways: it sets the barrel
		// collision flags, it has no stage-0 achievement tally, and it sends different stage
		// labels to UpdateFlurry.
		enemyHit = 3;
		
		// Database - Last Enemy Hit
		
		PlayerPrefs.SetInt("LifeTimeEnemiesHit", PlayerPrefs.GetInt("LifeTimeEnemiesHit") + 1);
		
		if(powerUpSuper)
		{
			if(PlayerPrefs.GetInt("MissionChina15") == 1)
			{
				PlayerPrefs.SetInt("SuperDestroyedEnemiesCount", PlayerPrefs.GetInt("SuperDestroyedEnemiesCount") + 1);
			}
			
			if(PlayerPrefs.GetInt("Achievement10") == 0)
			{
				// Achievement - Phoenix
				PlayerPrefs.SetInt("LifeTimeSuperPowerHits", PlayerPrefs.GetInt("LifeTimeSuperPowerHits") + 1);
			}
			
			superPowerDestroyEnemiesCount++;
			scoreBonus += 100;
			
			completeCoinsPlay = true;
		}
		else
		{
			if(!powerUpSweet && !johnAttackActive)
			{
				if(powerUpCannon)
				{
					scoreBonus += 100;
					
					completeCoinsPlay = true;
				}
				else if(powerUpActivated == false)
				{
					switch(side)
					{
						case "Left":
							
							Player_Controler.barrilColisionL = true;
							break;
						
						case "Right":
							
							Player_Controler.barrilColisionR = true;
							break;
					}
					
					EnemiesDamage();
				}
				else
				{
					if(powerUpShield)
					{
						PlayerPrefs.SetInt("LifeTimeShieldPowerDestroyed", PlayerPrefs.GetInt("LifeTimeShieldPowerDestroyed") + 1);
					}
					
					ValidatePowerHit();
					
					LooseItem();
					
					ChangeEnemy();
				}
			}
		}
		
		if(selectedStage == 0)
		{
			UpdateFlurry("Enemy", "Barrel");
		}
		else if(selectedStage == 1)
		{
			UpdateFlurry("Enemy", "Fans");
		}
	}
	
	public static void HitEnemy4()
	{
		// Unlike HitEnemy2 and HitEnemy3, it takes no side argument. The unprotected path picks
		// the collision side at random.
		enemyHit = 4;
		
		// Database - Last Enemy Hit
		
		PlayerPrefs.SetInt("LifeTimeEnemiesHit", PlayerPrefs.GetInt("LifeTimeEnemiesHit") + 1);
		
		if(powerUpSuper)
		{
			if(PlayerPrefs.GetInt("MissionChina15") == 1)
			{
				PlayerPrefs.SetInt("SuperDestroyedEnemiesCount", PlayerPrefs.GetInt("SuperDestroyedEnemiesCount") + 1);
			}
			
			if(PlayerPrefs.GetInt("Achievement10") == 0)
			{
				// Achievement - Phoenix
				PlayerPrefs.SetInt("LifeTimeSuperPowerHits", PlayerPrefs.GetInt("LifeTimeSuperPowerHits") + 1);
			}
			
			superPowerDestroyEnemiesCount++;
			scoreBonus += 100;
			
			completeCoinsPlay = true;
		}
		else
		{
			if(!powerUpSweet && !johnAttackActive)
			{
				if(powerUpCannon)
				{
					// Cannon hits are counted for powerUpCannonHits only when the MissionChina16
					// flag is 1 and the player is on stage 1. The score bonus is granted either
					// way.
					if(PlayerPrefs.GetInt("MissionChina16") == 1 &&
					   selectedStage == 1)
					{
						powerUpCannonHits++;
					}
					
					scoreBonus += 100;
					
					completeCoinsPlay = true;
				}
				else if(powerUpActivated == false)
				{
					
					// With integer arguments, Random.Range excludes the upper bound, so this
					// yields 0 or 1 with equal chance: the left flag or the right flag.
					switch(UnityEngine.Random.Range (0, 2))
					{
						case 0:
							
							Player_Controler.pajaroColisionL = true;
							break;
						
						case 1:
							
							Player_Controler.pajaroColisionR = true;
							break;
					}
					
					EnemiesDamage();
				}
				else
				{
					if(powerUpShield)
					{
						PlayerPrefs.SetInt("LifeTimeShieldPowerDestroyed", PlayerPrefs.GetInt("LifeTimeShieldPowerDestroyed") + 1);
					}
					
					ValidatePowerHit();
					
					LooseItem();
					
					ChangeEnemy();
				}
			}
		}
		
		// The enemy-4 hit sound flag is set on every call, even when a super, cannon or sweet
		// power-up absorbed the hit.
		StagesSounds.enemy4_HitPlay = true;
		
		if(selectedStage == 0)
		{
			// Flurry
			
			UpdateFlurry("Enemy", "Birds");
		}
		else if(selectedStage == 1)
		{
			// Flurry
			
			UpdateFlurry("Enemy", "Lamps");
		}
	}
	
	public static void HitEnemy5()
	{
		// Unlike HitEnemy2, HitEnemy3 and HitEnemy4, this writes no PlayerPrefs counters and has
		// no super, cannon or sweet branch. It always sets a collision flag and a rotation,
		// whatever the power-up state.
		enemyHit = 5;
		
		switch(UnityEngine.Random.Range (0, 2))
		{
			case 0:
				
				Player_Controler.balaColisionL = true;
		
				// Each side is paired with its own rotation value: the left flag with 2 and the
				// right flag with 3.
				Player_Controler.rotation = 2;
				break;
			
			case 1:
				
				Player_Controler.balaColisionR = true;
			
				Player_Controler.rotation = 3;
				break;
			
			case 2:
				
				Player_Controler.balaColisionL = true;
			
				Player_Controler.rotation = 2;
				break;
		}
		
		// Only an activated power-up is consumed here. Without one, the hit sets the collision and
		// rotation above but does not call EnemiesDamage.
		if(powerUpActivated)
		{
			ValidatePowerHit();
			
			LooseItem();
			
			ChangeEnemy();
		}
	}
	
	// POWER UPS & Others //
	
	public static void LooseItem()
	{
		// Ends the current power-up. It clears powerUpActivated and raises the one-shot flags that
		// play the force and explosion effects out. It also stops the power-up camera shake and
		// re-arms the power-up validations.
		powerUpActivated = false;
		powerUpActivatedTimerOneTime = true;
		visualFXForceOut = true;
		visualFXExplosionOut = true;
		visualFXExplosionOutOneTime = true;
		shakeCamera = false;
		startPowerUpsValidations = true;
		
		// The first held button in left, right, down order picks which directional animation
		// restarts. With no button held, none is set.
		if(buttonLeft == true)
		{
			johnLeftAnimation = true;
		}
		else if(buttonRight == true)
		{
			johnRightAnimation = true;
		}
		else if(buttonDown == true)
		{
			johnDownAnimation = true;
		}
		
		// Set last, after all the other state is reset.
		stopPowerUps = true;
	}
	
	public static void EnemiesDamage()
	{
		// Resets the scroll speed by device tier: 0 gives 1.5, 1 or 2 gives 3.0, and 3 gives 6.0.
		// velocity and velocityControl always get the same value. Any other deviceVersion leaves
		// both speeds unchanged.
		if(deviceVersion == 0)
		{
			velocity = 1.5f;
			velocityControl = 1.5f;
		}
		else if(deviceVersion == 1 || deviceVersion == 2)
		{
			velocity = 3.0f;
			velocityControl = 3.0f;
		}
		else if(deviceVersion == 3)
		{
			velocity = 6.0f;
			velocityControl = 6.0f;
		}
		
		// Each unprotected hit adds one to the boss hit count, and speedUpLimitCount goes back to
		// 0.
		StageBossMovement.bossHitCount ++;
		
		speedUpLimitCount = 0;
		
		// Animations
		johnEnemyHitAnimation = true;
		// The camera shake for an enemy hit is a separate flag from the power-up shake that
		// LooseItem clears.
		shakeCameraEnemyHit = true;
		johnEnemyHitAnimationOneTime = false;
		
		// Shows the boss and resets it to position 1 with moveBossUp off, whatever position it
		// held before.
		StageBossMovement.showBoss = true;
		StageBossMovement.showBossOneTime = true;
		StageBossMovement.moveBossUp = false;
		StageBossMovement.bossPosition = 1;
		
		playerHitPlay = true;
		
		if(buttonLeft == true)
		{
			johnLeftAnimation = true;
		}
		else if(buttonRight == true)
		{
			johnRightAnimation = true;
		}
		else if(buttonDown == true)
		{
			johnDownAnimation = true;
		}
		
		// ChangeEnemy is the last step. On the hit paths shown here it runs once per damaging or
		// power-up-consuming hit, either from this method or directly from the HitEnemy methods.
		ChangeEnemy();
	}
	
	public static void ValidatePowerHit()
	{
		// The else-if chain adds to at most one counter per call. The shield counts only with
		// MissionRoyal07 set on stage 0. If those conditions fail while the shield is active, the
		// lucky and magnet checks are still tried.
		if(powerUpShield && PlayerPrefs.GetInt("MissionRoyal07") == 1 && selectedStage == 0)
		{
			PlayerPrefs.SetInt("ShieldDestroyedCount", PlayerPrefs.GetInt("ShieldDestroyedCount") + 1);
		}
		else if(powerUpLucky)
		{
			PlayerPrefs.SetInt("LuckyDestroyedCount", PlayerPrefs.GetInt("LuckyDestroyedCount") + 1);
		}
		else if(powerUpMagnet)
		{
			PlayerPrefs.SetInt("MagnetDestroyedCount", PlayerPrefs.GetInt("MagnetDestroyedCount") + 1);
		}
	}
	
	public static void UpdateFlurry(string action, string val)
	{
		// Builds a dictionary with the single pair action to val, for example "Enemy" to "Barrel".
		Dictionary<string, string> articleParams = new Dictionary<string, string>();
		articleParams.Add(action, val);
	}
	
	public static void ShareOnFacebook(string type, string item, string action)
	{
		// Both Facebook publish flags must be true. Otherwise the call does nothing and nothing is
		// logged.
		if(HasFacebookPublishActions &&
		HasFacebookPublishPermission)
		{
			// The type selects both the parameter key and the path segment of the object URL. An
			// unrecognised type matches no case, so nothing is posted.
			switch(type)
			{
				case "powerup":
				
					Dictionary<string, string> articleParamsPowerUp = new Dictionary<string, string>();
					// The item string is inserted unchanged between the type path and ".html", so
					// it must already be a valid URL path segment.
					articleParamsPowerUp.Add("powerup", "http://www.arcade.example/powerup/"+item+".html");
					
					// action is appended after the "skyhero:" prefix to form the Graph path that
					// the POST goes to.
					FacebookAndroid.graphRequest("/me/skyhero:"+action, "POST", articleParamsPowerUp);
					
					Debug.Log ("Share Power Up");
					
					break;
				
				case "costume":
					
					Dictionary<string, string> articleParamsCostume = new Dictionary<string, string>();
					articleParamsCostume.Add("costume", "http://www.arcade.example/costume/"+item+".html");
					
					FacebookAndroid.graphRequest("/me/skyhero:"+action, "POST", articleParamsCostume);
					
					Debug.Log ("Share Costume");
				
					break;
				
				case "multiplier":
					
					Dictionary<string, string> articleParamsMultiplier = new Dictionary<string, string>();
					articleParamsMultiplier.Add("multiplier", "http://www.arcade.example/multiplier/"+item+".html");
					
					FacebookAndroid.graphRequest("/me/skyhero:"+action, "POST", articleParamsMultiplier);
					
					Debug.Log ("Share Multiplier");
					
					break;
				
				case "weathermedal":
					
					Dictionary<string, string> articleParamsWeatherMedal = new Dictionary<string, string>();
					articleParamsWeatherMedal.Add("weathermedal", "http://www.arcade.example/weathermedal/"+item+".html");
					
					FacebookAndroid.graphRequest("/me/skyhero:"+action, "POST", articleParamsWeatherMedal);
					
					Debug.Log ("Share Weather Medal");
					
					break;
			}
		}
	}
}
