/*
 * Localizes the game-over screen by picking one branch of an if/else-if chain on the static
 * GameControl.languageSelection, numbered 1 to 12, and filling that language's strings in one
 * pass. Labels already on screen are written straight into the tk2dTextMesh components of the
 * title objects, each with a uniform scale sized to its text. Texts for unlock popups, prize tags
 * and weather medals are only stored in string fields of this partial class and are not displayed
 * by this method. Two more static flags steer the pass: GameControl.alertHighScore picks the score
 * caption and GameControl.gamestickAvailable decides whether the four button captions are
 * rewritten, so both must hold their final values before the method runs. Any other language
 * number matches no branch and leaves every label and field as it was.
 */
using UnityEngine;

public partial class GameOverControl : MonoBehaviour {

	/// <summary>
	/// Takes no arguments and returns nothing; its whole effect is writes to this component's
	/// fields and to text meshes it reaches through GetComponent. Every assignment overwrites
	/// rather than appends, so calling it again after a language change re-localizes the screen,
	/// except for values that only some branches write, such as the metersText scale and the button
	/// captions. Each GetComponent&lt;tk2dTextMesh&gt;() lookup runs anew; if an object lacked that
	/// component the call would return null and the following property write would throw a
	/// NullReferenceException, stopping the pass midway with earlier labels already changed.
	/// </summary>
	private void UpdateGameoverTexts()
	{
		// Branches are tested in order with ==, so exactly one body runs for a value from 1 to 12
		// and none runs for 0, negatives or 13 and above; there is no else fallback to English.
		// Each body assigns the same fields in the same sequence: unit texts, visible titles with
		// scales, score caption, congratulation banner, power-up triples, reward texts, weather
		// medals, in some branches a metersText scale, then the optional button captions. Keeping
		// that order makes the languages easy to compare line by line.
		if(GameControl.languageSelection==1)//ENGLISH
		{
			// mtsText is the short distance unit; unlockText and nextPrizeText put the same unit
			// in front of a phrase, so the unit word is repeated in three literals per branch and
			// must be changed in all three together. The \n in nextPrizeText forces a two-line
			// layout wherever that string ends up.
			mtsText="MTS";
			unlockText="MTS TO UNLOCK";
			nextPrizeText="MTS FOR\nNEXT PRIZE";
			// Each on-screen label gets both its text and its scale in the same branch, so
			// switching language also resets any size chosen by the previous language. Scale is a
			// uniform Vector3, equal on x, y and z, which keeps glyph proportions. English uses
			// 0.75 for the missions heading, the same value as branches 2 to 9, while branches 10
			// to 12 use 1.
			MissionsTitle.GetComponent<tk2dTextMesh>().text="MISSIONS";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.75f,.75f,.75f);
			// The game-over heading is split over two meshes, one word each here, so each half can
			// be sized on its own; with both at 1 neither word is shrunk. Other languages shrink
			// only the longer half, for example branch 2 keeps its first word at 1 and scales the
			// second to 0.55.
			GameOverTitle1.GetComponent<tk2dTextMesh>().text="GAME";
			GameOverTitle1.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			GameOverTitle2.GetComponent<tk2dTextMesh>().text="OVER";	
			GameOverTitle2.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			// English keeps the high-score and total-coins headings on one line at 0.31, whereas
			// most other Latin-script branches break them over two lines with \n and use 0.3. The
			// coins, distance and score captions stay at 0.35 in all Latin-script branches, so a
			// new language of similar length can start from these numbers.
			HighScoreTitle.GetComponent<tk2dTextMesh>().text="HIGHSCORE";
			HighScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.31f,.31f,.31f);	
			// Only the English captions for coins, distance and score end with a colon; the other
			// branches give bare words, so the strings that sit beside the displayed values differ
			// in length and ending from language to language.
			CoinsTitle.GetComponent<tk2dTextMesh>().text="COINS:";
			CoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().text="TOTAL COINS";
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.31f,.31f,.31f);	
			DistanceTitle.GetComponent<tk2dTextMesh>().text="DISTANCE:";
			DistanceTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			// GameControl.alertHighScore is read once, at the moment this runs: when true the
			// score caption becomes the high-score wording, otherwise plain score. Setting the
			// flag after the call leaves the caption unchanged until the method is called again,
			// so whatever decides that a new record was reached must run first.
			if(GameControl.alertHighScore)
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="HIGHSCORE:";
			}
			else
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="SCORE:";
			}
			// The scale write sits after the if/else so it applies to both captions; here the
			// longer high-score wording gets the same 0.35 as the plain score caption.
			ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			// The congratulation banner gets text but no scale in every branch, so its size stays
			// at whatever the scene or an earlier assignment gave it, and every translation is
			// shown at that one size.
			PriceTagCongratsTitle.GetComponent<tk2dTextMesh>().text="CONGRATULATIONS SOLDIER!";
			// From here on the branch fills plain string fields instead of meshes. Each unlockable
			// comes as a triple: a short name, a title announcing the unlock, and a description.
			// Lines in descriptions are broken by hand with \n, so a popup's layout is fixed by
			// the literal itself; rewording a description means re-balancing its line breaks too.
			// The title repeats the name, so the two are edited together.
			shieldPowerName="SHIELD POWER";
			shieldPowerTitle="SHIELD POWER UNLOCKED";
			shieldPowerDescription="BE LIKE A KNIGHT, POWERFUL,\nSTRONG AND... GREY!";
			sweetPowerName="SWEET DREAMS POWER";
			sweetPowerTitle="SWEET DREAMS POWER UNLOCKED";
			sweetPowerDescription="TIME FOR A NAP?. TAKE A BREAK\nIN A SHOWER OF COINS";
			cannonPowerName="CANNON MAN POWER";
			cannonPowerTitle="CANNON MAN POWER UNLOCKED";
			cannonPowerDescription="DIVE AND BLAST THROUGH THE\nAIR WITH A HELMET!. SAFETY FIRST!";
			// The temple description has the most lines of the English descriptions, five, and its
			// translations in the other branches use between three and five lines, so whatever
			// shows it must allow for that range.
			dragonsTempleName="DRAGON'S TEMPLE";
			dragonsTempleTitle="DRAGON'S TEMPLE UNLOCKED";
			dragonsTempleDescription="CONGRATULATIONS SOLDIER,\nSEEMS THAT YOU COULD\nAVOID THE DANGER, ALTHOUGH\nYOUR JOURNEY DOES NOT END\nHERE. SAVE YOUR HONOR!";
			luckyPowerName="LUCKY CLOVER POWER";
			luckyPowerTitle="LUCKY CLOVER POWER UNLOCKED";
			luckyPowerDescription="BE GREEDY! GET DOUBLE COINS\nFOR EACH ONE YOU COLLECT";
			superPowerName="SUPER POWER";
			superPowerTitle="SUPER POWER UNLOCKED";
			superPowerDescription="GET READY TO BECOME INVINCIBLE.\nGREAT RESPONSABILITY!";
			magnetPowerName="MAGNET POWER";
			magnetPowerTitle="MAGNET POWER UNLOCKED";
			magnetPowerDescription="FORGET ABOUT THE COINS... DON'T\nNEED TO TRANSFORM INTO MUTANT";
			// Reward texts pair a label with a description that repeats the label inside a fixed
			// sentence; head start, super head start and revive share the same sentence with only
			// the item word swapped. Renaming an item therefore means changing both its label and
			// the matching phrase inside its description.
			headStartText="HEAD START";
			headStartDescription="HEY SOLDIER, YOUR\nEFFORT WILL BE REWARDED,\nTAKE THIS HEAD START\nBECAUSE I'M HAPPY TODAY";
			superHeadStartText="SUPER HEAD START";
			superHeadStartDescription="HEY SOLDIER, YOUR\nEFFORT WILL BE REWARDED,\nTAKE THIS SUPER HEAD START\nBECAUSE I'M HAPPY TODAY";
			reviveText="REVIVE";
			reviveDescription="HEY SOLDIER, YOUR\nEFFORT WILL BE REWARDED,\nTAKE THIS REVIVE\nBECAUSE I'M HAPPY TODAY";
			// The coin amounts 200 and 500 are written into titles and descriptions as literals in
			// every branch rather than built from a number, so changing the size of either pack
			// means editing two strings per pack in each of the twelve branches.
			packOfCoinsTitle1="PACK OF 200 COINS";
			packOfCoinsDescription1="HEY SOLDIER, YOUR\nEFFORT WILL BE REWARDED,\nTAKE THESE 200 COINS\nBECAUSE I'M HAPPY TODAY";
			packOfCoinsTitle2="PACK OF 500 COINS";
			packOfCoinsDescription2="HEY SOLDIER, YOUR\nEFFORT WILL BE REWARDED,\nTAKE THESE 500 COINS\nBECAUSE I'M HAPPY TODAY";
			// Medal headings are empty strings here and the whole message sits in the description.
			// Only branch 7 assigns non-empty headings; every other branch leaves all seven
			// heading fields holding empty text after this runs.
			weatherDayMedal="";
			weatherDayMedalDescription="YOU WON THE DAY MEDAL";
			weatherNightMedal="";
			weatherNightMedalDescription="YOU WON THE NIGHT MEDAL";
			weatherSnowyMedal="";
			weatherSnowyMedalDescription="YOU WON THE SNOW MEDAL";
			weatherRainyMedal="";
			weatherRainyMedalDescription="YOU WON THE RAIN MEDAL";
			weatherCloudyMedal="";
			weatherCloudyMedalDescription="YOU WON THE CLOUDY MEDAL";
			weatherStormyMedal="";
			weatherStormyMedalDescription="YOU WON THE STORM MEDAL";
			weatherWindyMedal="";
			weatherWindyMedalDescription="YOU WON THE WINDY MEDAL";
			// Button captions are rewritten only when GameControl.gamestickAvailable is true; when
			// it is false these four meshes are not touched at all and keep the text set in the
			// scene or by an earlier call. Every branch writes the same four meshes under the same
			// condition, and none of them sets a scale for them.
			if(GameControl.gamestickAvailable)
			{
				ButtonRestartText.GetComponent<tk2dTextMesh>().text = "RESTART";
				ButtonStoreText.GetComponent<tk2dTextMesh>().text = "STORE";
				ButtonHomeText.GetComponent<tk2dTextMesh>().text = "HOME";
				ButtonCloseTagText.GetComponent<tk2dTextMesh>().text = "TO CONTINUE";
			}
				
		}
		else if(GameControl.languageSelection==2)//Spanish
		{
			// Branch 2 assigns the same fields in the same order as the English branch with
			// Spanish strings; only the values and a few scales differ, and it adds a metersText
			// scale write that English leaves out.
			mtsText="MTS";
			unlockText="MTS PARA DESBLOQUEAR";
			nextPrizeText="MTS PARA\nEL PRÓXIMO PREMIO";
			// Visible titles in this branch are lower-case literals while the English branch uses
			// capitals; this method passes the strings to the meshes exactly as written, with no
			// case conversion.
			MissionsTitle.GetComponent<tk2dTextMesh>().text="misiones";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.75f,.75f,.75f);
			GameOverTitle1.GetComponent<tk2dTextMesh>().text="juego";
			GameOverTitle1.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			// The second half of the heading is much longer than the English OVER, so it is shrunk
			// to 0.55 while the first half stays at 1; the two halves therefore carry different
			// sizes in this language.
			GameOverTitle2.GetComponent<tk2dTextMesh>().text="terminado";	
			GameOverTitle2.GetComponent<tk2dTextMesh>().scale= new Vector3(.55f,.55f,.55f);
			// The high-score and total-coins headings take two lines through \n and drop to 0.3,
			// slightly under the English 0.31 used for a single line.
			HighScoreTitle.GetComponent<tk2dTextMesh>().text="puntuación\nmás alta";
			HighScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.3f,.3f,.3f);	
			CoinsTitle.GetComponent<tk2dTextMesh>().text="monedas";
			CoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().text="total de\nmonedas";
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.3f,.3f,.3f);	
			DistanceTitle.GetComponent<tk2dTextMesh>().text="distancia";
			DistanceTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			// In the high-score case the score caption scale is set inside this block and then
			// again after the if/else, both to 0.35, so the final size is 0.35 whichever caption
			// is chosen.
			if(GameControl.alertHighScore)
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="puntuación\nmás alta";
				ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			}
			else
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="puntuación";
			}
			ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			// The banner keeps mixed case with the inverted opening exclamation mark; as in every
			// branch, no scale is written for it.
			PriceTagCongratsTitle.GetComponent<tk2dTextMesh>().text="¡Felicidades Soldado!";
			shieldPowerName="ESCUDO";
			shieldPowerTitle="ESCUDO DESBLOQUEADO";
			shieldPowerDescription="¡SE COMO UN CABALLERO,\nPODEROSO, FUERTE Y… GRIS!";
			sweetPowerName="DULCES SUEÑOS";
			sweetPowerTitle="DULCES SUEÑOS DESBLOQUEADO";
			// Several Spanish descriptions run to three lines where English uses two, the
			// sweet-dreams text being one example, so the stored strings vary in line count
			// between languages for the same item.
			sweetPowerDescription="¿TIEMPO DE UNA SIESTA? TOMATE UN\nDESCANSO MIENTRAS ALGUNAS\nMONEDAS CAEN DURANTE TU MISIÓN";
			cannonPowerName="HOMBRE BALA";
			cannonPowerTitle="HOMBRE BALA DESBLOQUEADO";
			cannonPowerDescription="CAERÁS EN PICADA Y VOLARÁS A TRAVÉS\nDEL AIRE... PERO MÁS IMPORTANTE,\nCON UN CASCO. SEGURIDAD PRIMERO";
			dragonsTempleName="TEMPLO DEL DRAGÓN";
			dragonsTempleTitle="TEMPLO DEL DRAGÓN DESBLOQUEADO";
			dragonsTempleDescription="PARECE QUE HAS EVITADO EL PELIGRO,\nAUNQUE TU VIAJE NO TERMINA AQUÍ.\n¡SALVA TU HONOR!";
			luckyPowerName="TRÉBOL DE LA SUERTE";
			luckyPowerTitle="TRÉBOL DE LA SUERTE DESBLOQUEADO";
			luckyPowerDescription="¡SE CODICIOSO! OBTÉN OTRA MONEDA AL\nMOMENTO DE AGARRAR UNA…";
			superPowerName="SUPER PODER";
			superPowerTitle="SUPER PODER DESBLOQUEADO";
			superPowerDescription="PREPÁRATE PARA SER INVENCIBLE Y ACABARLOS\nA TODOS. PUEDES CONSEGUIR PUNTOS EXTRA.\nCON UN GRAN PODER,\nVIENE UNA GRAN RESPONSABILIDAD";
			magnetPowerName="IMÁN";
			magnetPowerTitle="IMÁN DESBLOQUEADO";
			magnetPowerDescription="OLVÍDATE DE LAS MONEDAS,\nMIENTRAS ELLAS VIENEN\nHACIA TI INMEDIATAMENTE…\nY NO TE TENDRÁS QUE\nTRANSFORMAR EN UN MUTANTE";
			headStartText="INICIO RÁPIDO";
			headStartDescription="¡HOLA SOLDADO!, TU ESFUERZO\nSERÁ RECOMPENSADO, TOMA ESTE\nINICIO RÁPIDO\nSOLAMENTE POR QUE ESTOY\nFELIZ HOY";
			superHeadStartText="SUPER INICIO RÁPIDO";
			superHeadStartDescription="¡HOLA SOLDADO!, TU ESFUERZO\nSERÁ RECOMPENSADO, TOMA ESTE\nSUPER INICIO RÁPIDO\nSOLAMENTE POR QUE ESTOY\nFELIZ HOY";
			reviveText="RESUCITAR";
			reviveDescription="¡HOLA SOLDADO!, TU ESFUERZO\nSERÁ RECOMPENSADO, TOMA ESTE\nRESUCITAR SOLAMENTE\nPOR QUE ESTOY FELIZ HOY";
			// The coin-pack titles here drop the pack wording of the English title and put the
			// amount first, but the amounts 200 and 500 are the same literals as in English.
			packOfCoinsTitle1="200 MONEDAS GRATIS";
			packOfCoinsDescription1="¡HOLA SOLDADO!, TU ESFUERZO\nSERÁ RECOMPENSADO, TOMA ESTAS\n200 MONEDAS SOLAMENTE\nPOR QUE ESTOY FELIZ HOY";
			packOfCoinsTitle2="500 MONEDAS GRATIS";
			packOfCoinsDescription2="¡HOLA SOLDADO!, TU ESFUERZO\nSERÁ RECOMPENSADO, TOMA ESTAS\n500 MONEDAS SOLAMENTE\nPOR QUE ESTOY FELIZ HOY";
			weatherDayMedal="";
			weatherDayMedalDescription="HAS GANADO LA MEDALLA DEL DÍA";
			weatherNightMedal="";
			weatherNightMedalDescription="HAS GANADO LA MEDALLA DE LA NOCHE";
			weatherSnowyMedal="";
			weatherSnowyMedalDescription="HAS GANADO LA MEDALLA DE LA NIEVE";
			weatherRainyMedal="";
			weatherRainyMedalDescription="HAS GANADO LA MEDALLA DE LA LLUVIA";
			weatherCloudyMedal="";
			weatherCloudyMedalDescription="HAS GANADO LA MEDALLA DE LA NUBE";
			weatherStormyMedal="";
			weatherStormyMedalDescription="HAS GANADO LA MEDALLA DEL TRUENO";
			weatherWindyMedal="";
			weatherWindyMedalDescription="HAS GANADO LA MEDALLA DEL VIENTO";
			// metersText is given a scale only in branches 2, 6, 8 and 10, at 0.775, 0.775, 0.6
			// and 0.7. The other branches never write it, so this method does not restore the size
			// when a later call runs one of those other branches; the last written scale stays.
			metersText.GetComponent<tk2dTextMesh>().scale= new Vector3(.775f,.775f,.775f);
			// Spanish button captions, written under the same gamestick condition as in the
			// English branch.
			if(GameControl.gamestickAvailable)
			{
				ButtonRestartText.GetComponent<tk2dTextMesh>().text = "EMPEZAR DE NUEVO";
				ButtonStoreText.GetComponent<tk2dTextMesh>().text = "TIENDA";
				ButtonHomeText.GetComponent<tk2dTextMesh>().text = "INICIO";
				ButtonCloseTagText.GetComponent<tk2dTextMesh>().text = "PARA CONTINUAR";
			}
		}
		else if(GameControl.languageSelection==3)//French
		{
			// French uses a lower-case m as the unit, and the two derived phrases repeat it in the
			// same unit-first order as English.
			mtsText="m";
			unlockText="m POUR DÉVERROUILLER";
			nextPrizeText="m TO\nNEXT PRIX";	
			MissionsTitle.GetComponent<tk2dTextMesh>().text="missions";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.75f,.75f,.75f);
			GameOverTitle1.GetComponent<tk2dTextMesh>().text="partie";
			GameOverTitle1.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			GameOverTitle2.GetComponent<tk2dTextMesh>().text="terminée";	
			// The second heading word is scaled to 0.77, between the 0.55 of branch 2 and the
			// English 1; each branch carries its own value for this half.
			GameOverTitle2.GetComponent<tk2dTextMesh>().scale= new Vector3(.77f,.77f,.77f);
			HighScoreTitle.GetComponent<tk2dTextMesh>().text="meilleur\nscore";
			HighScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.3f,.3f,.3f);	
			CoinsTitle.GetComponent<tk2dTextMesh>().text="pièces";
			CoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().text="total\npièces";
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.3f,.3f,.3f);	
			DistanceTitle.GetComponent<tk2dTextMesh>().text="distance";
			DistanceTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			// The high-score caption reuses the two-line heading text, so in that case the score
			// caption takes two lines while staying at 0.35.
			if(GameControl.alertHighScore)
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="meilleur\nscore";
			}
			else
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="score";
			}
			ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			PriceTagCongratsTitle.GetComponent<tk2dTextMesh>().text="félicitations soldat!";
			shieldPowerName="BOUCLIER";
			shieldPowerTitle="BOUCLIER DÉBLOQUÉ";
			// Unlike the English text, this shield description has no \n and is stored as a single
			// line.
			shieldPowerDescription="UN CHEVALIER, PUISSANT, FORT ET… GRIS !";
			sweetPowerName="FAITES DE BEAUX RÊVES";
			sweetPowerTitle="FAITES DE BEAUX RÊVES DÉBLOQUÉ";
			sweetPowerDescription="UNE SIESTE ? DÉTENDEZ-VOUS\nSOUS UNE PLUIE DE PIÈCES";
			cannonPowerName="L'HOMME CANON";
			cannonPowerTitle="L'HOMME CANON DÉBLOQUÉ";
			cannonPowerDescription="VOUS PLONGEREZ PLUS VITE,\nFILANT À TRAVERS LE CIEL!…\nMAIS AVEC UN CASQUE.\nSÉCURITÉ AVANT TOUT !";
			dragonsTempleName="TEMPLE DU DRAGON";
			dragonsTempleTitle="TEMPLE DU DRAGON DÉBLOQUÉ";
			dragonsTempleDescription="IL SEMBLERAIT QUE VOUS SOYEZ PARVENU\nÀ PASSER ENTRE LES GOUTTES,\nMAIS LE VOYAGE EST ENCORE LONG.\nSAUVEZ L'HONNEUR !";
			luckyPowerName="TRÈFLE";
			luckyPowerTitle="TRÈFLE DÉBLOQUÉ";
			luckyPowerDescription="DEMANDEZ-EN PLUS!\nOBTENEZ DEUX PIÈCES POUR CHAQUE\nPIÈCE RÉCUPÉRÉE…";
			superPowerName="SUPER POUVOIR";
			superPowerTitle="SUPER POUVOIR DÉBLOQUÉ";
			superPowerDescription="DEVENEZ INVINCIBLE ET FINISSEZ-LES TOUS.\nLES POINTS BONUS SONT À PORTÉE…\nUN GRAND POUVOIR IMPLIQUE\nDE GRANDES RESPONSABILITÉS";
			magnetPowerName="AIMANT";
			magnetPowerTitle="AIMANT DÉBLOQUÉ";
			magnetPowerDescription="OUBLIEZ LES PIÈCES… ELLES VIENDRONT\nVERS VOUS AUTOMATIQUEMENT…\nET N'OUBLIEZ PAS DE VOUS\nTRANSFORMER EN MUTANT";
			headStartText="AVANCE";
			headStartDescription="SALUT, SOLDAT. VOS EFFORTS\nSERONT RÉCOMPENSÉS. PRENEZ\nCES AVANCE… JE ME SENS\nD'HUMEUR GÉNÉREUSE, AUJOURD'HUI";
			superHeadStartText="SUPER AVANCE";
			superHeadStartDescription="SALUT, SOLDAT. VOS EFFORTS\nSERONT RÉCOMPENSÉS. PRENEZ\nCES SUPER AVANCE… JE ME SENS\nD'HUMEUR GÉNÉREUSE, AUJOURD'HUI";
			reviveText="RETOUR";
			reviveDescription="SALUT, SOLDAT. VOS EFFORTS\nSERONT RÉCOMPENSÉS. PRENEZ\nCES RETOUR… JE ME SENS\nD'HUMEUR GÉNÉREUSE, AUJOURD'HUI";
			packOfCoinsTitle1="200 PIÈCES GRATUITES";
			packOfCoinsDescription1="SALUT, SOLDAT. VOS EFFORTS\nSERONT RÉCOMPENSÉS. PRENEZ\nCES 200 PIÈCES… JE ME SENS\nD'HUMEUR GÉNÉREUSE, AUJOURD'HUI";
			packOfCoinsTitle2="500 PIÈCES GRATUITES";
			packOfCoinsDescription2="SALUT, SOLDAT. VOS EFFORTS\nSERONT RÉCOMPENSÉS. PRENEZ\nCES 500 PIÈCES… JE ME SENS\nD'HUMEUR GÉNÉREUSE, AUJOURD'HUI";
			weatherDayMedal="";
			weatherDayMedalDescription="VOUS AVEZ GAGNÉ LE MÉDAILLE DE JOUR";
			weatherNightMedal="";
			weatherNightMedalDescription="VOUS AVEZ GAGNÉ LE MÉDAILLE DE NUIT";
			weatherSnowyMedal="";
			weatherSnowyMedalDescription="VOUS AVEZ GAGNÉ LE MÉDAILLE DE NEIGE";
			weatherRainyMedal="";
			weatherRainyMedalDescription="VOUS AVEZ GAGNÉ LE MÉDAILLE DE PLUIE";
			weatherCloudyMedal="";
			weatherCloudyMedalDescription="VOUS AVEZ GAGNÉ LE MÉDAILLE DE CLOUD";
			weatherStormyMedal="";
			weatherStormyMedalDescription="VOUS AVEZ GAGNÉ LE MÉDAILLE DE TEMPÊTE";
			weatherWindyMedal="";
			weatherWindyMedalDescription="VOUS AVEZ GAGNÉ LE MÉDAILLE DE VENT";
			// French button captions; as everywhere, they replace the mesh text only when the
			// gamestick flag is set.
			if(GameControl.gamestickAvailable)
			{
				ButtonRestartText.GetComponent<tk2dTextMesh>().text = "REPRISE";
				ButtonStoreText.GetComponent<tk2dTextMesh>().text = "STOCKER";
				ButtonHomeText.GetComponent<tk2dTextMesh>().text = "ACCUEIL";
				ButtonCloseTagText.GetComponent<tk2dTextMesh>().text = "POUR CONTINUER";
			}
		}
		else if(GameControl.languageSelection==4)//German
		{
			// The German branch uses a capital M as the unit, as branches 5 and 7 also do.
			mtsText="M";
			unlockText="M TO UNLOCK";
			nextPrizeText="M TO\nNEXT PRIZE";
			MissionsTitle.GetComponent<tk2dTextMesh>().text="missionen";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.75f,.75f,.75f);
			GameOverTitle1.GetComponent<tk2dTextMesh>().text="game";
			GameOverTitle1.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			GameOverTitle2.GetComponent<tk2dTextMesh>().text="over";	
			GameOverTitle2.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			// This high-score heading ends with \n after a single word, so the string has an empty
			// second line and the same two-line count as the other headings scaled to 0.3; branch
			// 9 does the same with its heading.
			HighScoreTitle.GetComponent<tk2dTextMesh>().text="highscore\n";
			HighScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.3f,.3f,.3f);	
			CoinsTitle.GetComponent<tk2dTextMesh>().text="münzen";
			CoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().text="münzen\ngesamt";
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.3f,.3f,.3f);	
			DistanceTitle.GetComponent<tk2dTextMesh>().text="entfernung";
			DistanceTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			if(GameControl.alertHighScore)
			{
				// The high-score caption here has no trailing newline, unlike the heading above,
				// so the score caption stays one line in both cases.
				ScoreTitle.GetComponent<tk2dTextMesh>().text="highscore";
			}
			else
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="punkte";
			}
			ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			PriceTagCongratsTitle.GetComponent<tk2dTextMesh>().text="GLÜCKWUNSCH SOLDAT!";
			shieldPowerName="SCHILD-POWER";
			shieldPowerTitle="SCHILD-POWER FREIGESCHALTET";
			shieldPowerDescription="WERDE ZUM RITTER: MÄCHTIG, STARK\nUND... GRAU!";
			sweetPowerName="SÜSSE TRÄUME";
			sweetPowerTitle="SÜSSE TRÄUME FREIGESCHALTET";
			sweetPowerDescription="ZEIT FÜR EIN NICKERCHEN?\nMACH DOCH EINE PAUSE\nUND NIMM EINE MÜNZDUSCHE";
			cannonPowerName="KANONENMANN";
			cannonPowerTitle="KANONENMANN FREIGESCHALTET";
			cannonPowerDescription="MACHT DICH NOCH SCHNELLER,\nSCHNELL WIE EINE KANONENKUGEL!…\nAM WICHTIGSTEN IST ABER EIGENTLICH\nDER HELM. SICHERHEIT GEHT VOR!";
			dragonsTempleName="DRACHENTEMPEL";
			dragonsTempleTitle="DRACHENTEMPEL FREIGESCHALTET";
			dragonsTempleDescription="SCHEINBAR KONNTEST DU DIE GEFAHREN\nMEISTERN, ABER DEINE REISE IST NOCH\nNICHT ZU ENDE. RETTE DEINE EHRE!";
			luckyPowerName="GLÜCKSKLEE-POWER";
			luckyPowerTitle="GLÜCKSKLEE-POWER FREIGESCHALTET";
			luckyPowerDescription="SEI GIERIG! DOPPELTE MÜNZEN: FÜR JEDE\nGESAMMELTE MÜNZE ERHÄLTST DU EINE\nWEITERE DAZU…";
			superPowerName="SUPER POWER";
			superPowerTitle="SUPER POWER FREIGESCHALTET";
			// This super power description spans five lines, against two for the English text, so
			// the description fields hold quite different line counts per language.
			superPowerDescription="SIE MACHT DICH UNBESIEGBAR,\nUND DU MACHST SIE ALLE FERTIG.\nDU KANNST BONUSPUNKTE VERDIENEN…\nBESONDERE FÄHIGKEITEN BEDEUTEN AUCH\nBESONDERE VERANTWORTUNG.";
			magnetPowerName="MAGNET-POWER";
			magnetPowerTitle="MAGNET-POWER FREIGESCHALTET";
			magnetPowerDescription="VERGISS DIE MÜNZEN, DIE KOMMEN\nJETZT GANZ VON SELBST ZU DIR…\nUND DU MUSST DICH DAZU NICHT\nEINMAL IN EINEN MUTANTEN VERWANDELN.";
			headStartText="BLITZSTART";
			headStartDescription="HEY SOLDAT, DU HAST DIR EINE\nBELOHNUNG VERDIENT. NIMM DIESE\nBLITZSTART, EINFACH, WEIL ICH\nHEUTE GLÜCKLICH BIN";
			superHeadStartText="SUPER BLITZSTART";
			superHeadStartDescription="HEY SOLDAT, DU HAST DIR EINE\nBELOHNUNG VERDIENT. NIMM DIESE\nSUPER BLITZSTART, EINFACH, WEIL ICH\nHEUTE GLÜCKLICH BIN";
			reviveText="WIEDERBELEBEN";
			reviveDescription="HEY SOLDAT, DU HAST DIR EINE\nBELOHNUNG VERDIENT. NIMM DIESE\nWIEDERBELEBEN, EINFACH, WEIL ICH\nHEUTE GLÜCKLICH BIN";
			packOfCoinsTitle1="200 GRATISMÜNZEN";
			packOfCoinsDescription1="HEY SOLDAT, DU HAST DIR EINE\nBELOHNUNG VERDIENT. NIMM DIESE\n200 MÜNZEN, EINFACH, WEIL ICH\nHEUTE GLÜCKLICH BIN";
			packOfCoinsTitle2="500 GRATISMÜNZEN";
			packOfCoinsDescription2="HEY SOLDAT, DU HAST DIR EINE\nBELOHNUNG VERDIENT. NIMM DIESE\n500 MÜNZEN, EINFACH, WEIL ICH\nHEUTE GLÜCKLICH BIN";
			weatherDayMedal="";
			weatherDayMedalDescription="SIE GEWANN DEN TAG MEDAL";
			weatherNightMedal="";
			weatherNightMedalDescription="SIE GEWANN DEN NACHT MEDAL";
			weatherSnowyMedal="";
			weatherSnowyMedalDescription="SIE GEWANN DEN SCHNEE MEDAL";
			weatherRainyMedal="";
			weatherRainyMedalDescription="SIE GEWANN DEN REGEN MEDAL";
			weatherCloudyMedal="";
			weatherCloudyMedalDescription="SIE GEWANN DEN BEWÖLKT MEDAL";
			weatherStormyMedal="";
			weatherStormyMedalDescription="SIE GEWANN DEN GEWITTER MEDAL";
			weatherWindyMedal="";
			weatherWindyMedalDescription="SIE GEWANN DEN WINDIG MEDAL";
			if(GameControl.gamestickAvailable)
			{
				ButtonRestartText.GetComponent<tk2dTextMesh>().text = "NEUSTART";
				ButtonStoreText.GetComponent<tk2dTextMesh>().text = "SPEICHERN";
				ButtonHomeText.GetComponent<tk2dTextMesh>().text = "ZUHAUSE";
				ButtonCloseTagText.GetComponent<tk2dTextMesh>().text = "WEITER";
			}
		}
		else if(GameControl.languageSelection==5)//Italian
		{
			mtsText="M";
			unlockText="M PER SBLOCCARE";
			nextPrizeText="M A\nPREMIO AVANTI";
			MissionsTitle.GetComponent<tk2dTextMesh>().text="missioni";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.75f,.75f,.75f);
			// Here the first mesh holds the shorter word at scale 1 and the second mesh the longer
			// word at 0.8, so only the second half is shrunk.
			GameOverTitle1.GetComponent<tk2dTextMesh>().text="fine";
			GameOverTitle1.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			GameOverTitle2.GetComponent<tk2dTextMesh>().text="partita";	
			GameOverTitle2.GetComponent<tk2dTextMesh>().scale= new Vector3(.8f,.8f,.8f);
			HighScoreTitle.GetComponent<tk2dTextMesh>().text="punteggio\nmassimo";
			HighScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.3f,.3f,.3f);	
			CoinsTitle.GetComponent<tk2dTextMesh>().text="monete";
			CoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().text="monete\ntotali";
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.3f,.3f,.3f);	
			DistanceTitle.GetComponent<tk2dTextMesh>().text="distanza";
			DistanceTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			if(GameControl.alertHighScore)
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="punteggio\nmassimo";
			}
			else
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="punteggio";
			}
			ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			PriceTagCongratsTitle.GetComponent<tk2dTextMesh>().text="COMPLIMENTI SOLDATO!";
			shieldPowerName="SCUDO DI FORZA";
			shieldPowerTitle="SCUDO DI FORZA SBLOCCATO";
			shieldPowerDescription="DIVENTA UN CAVALIERE, POTENTE,\nFORTE E… GRIGIO!";
			sweetPowerName="SOGNI D'ORO";
			sweetPowerTitle="SOGNI D'ORO SBLOCCATO";
			sweetPowerDescription="ORA DEL RIPOSINO? FAI UNA\nPAUSA IN UNA PIOGGIA DI MONETE";
			cannonPowerName="UOMO CANNONE";
			cannonPowerTitle="UOMO CANNONE SBLOCCATO";
			cannonPowerDescription="TI LANCERAI PIÙ VELOCE E FENDERAI\nL'ARIA! PERÒ RICORDA IL CASCO,\nLA SICUREZZA PRIMA DI TUTTO!";
			dragonsTempleName="TEMPIO DEL DRAGO";
			dragonsTempleTitle="TEMPIO DEL DRAGO SBLOCCATO";
			dragonsTempleDescription="SEMBRA CHE TU SIA RIUSCITO A\nEVITARE IL PERICOLO MA IL TUO\nVIAGGIO NON TERMINA QUI.\nSALVA IL TUO ONORE!";
			luckyPowerName="TRIFOGLIO DI FORZA";
			luckyPowerTitle="TRIFOGLIO DI FORZA SBLOCCATO";
			luckyPowerDescription="DIVENTA AVIDO! OTTIENI UNA DOPPIA\nMONETA PER OGNUNA CHE NE RACCOGLI...";
			superPowerName="SUPER POTERI";
			superPowerTitle="SUPER POTERI SBLOCCATO";
			superPowerDescription="PREPARATI A DIVENTARE INVINCIBILE\nE A FINIRLI TUTTO. POTRAI OTTENERE\nPUNTI BONUS... DA UN GRANDE POTERE\nDERIVANO GRANDI RESPONSABILITÀ";
			magnetPowerName="FORZA MAGNETICA";
			magnetPowerTitle="FORZA MAGNETICA SBLOCCATO";
			magnetPowerDescription="PUOI SCORDARTI DELLE MONETE,\nDATO CHE LE ATTIRERAI\nAUTOMATICAMENTE... E NON\nHAI BISOGNO DI TRASFORMARTI\nIN UN MUTANTE";
			headStartText="TURBO";
			headStartDescription="EHILÀ SOLDATO, I TUOI SFORZI\nSARANNO RICOMPENSATI: ECCOTI\nTURBO, MI SONO SVEGLIATO\nDI BUON UMORE OGGI";
			superHeadStartText="SUPER TURBO";
			superHeadStartDescription="EHILÀ SOLDATO, I TUOI SFORZI\nSARANNO RICOMPENSATI: ECCOTI\nSUPER TURBO, MI SONO SVEGLIATO\nDI BUON UMORE OGGI";
			reviveText="RESUSCITA";
			reviveDescription="EHILÀ SOLDATO, I TUOI SFORZI\nSARANNO RICOMPENSATI: ECCOTI\nRESUSCITA, MI SONO SVEGLIATO\nDI BUON UMORE OGGI";
			packOfCoinsTitle1="200 MONETE GRATIS";
			packOfCoinsDescription1="EHILÀ SOLDATO, I TUOI SFORZI\nSARANNO RICOMPENSATI: ECCOTI\n200 MONETE, MI SONO SVEGLIATO\nDI BUON UMORE OGGI";
			packOfCoinsTitle2="500 MONETE GRATIS";
			packOfCoinsDescription2="EHILÀ SOLDATO, I TUOI SFORZI\nSARANNO RICOMPENSATI: ECCOTI\n500 MONETE, MI SONO SVEGLIATO\nDI BUON UMORE OGGI";
			weatherDayMedal="";
			weatherDayMedalDescription="HAI VINTO IL MEDAGLIA SOLEGGIATO";
			weatherNightMedal="";
			weatherNightMedalDescription="HAI VINTO IL MEDAGLIA NOTTE";
			weatherSnowyMedal="";
			weatherSnowyMedalDescription="HAI VINTO IL MEDAGLIA NEVE";
			weatherRainyMedal="";
			weatherRainyMedalDescription="HAI VINTO IL MEDAGLIA PIOGGIA";
			weatherCloudyMedal="";
			weatherCloudyMedalDescription="HAI VINTO IL MEDAGLIA NUVOLOSO";
			weatherStormyMedal="";
			weatherStormyMedalDescription="HAI VINTO IL MEDAGLIA TEMPESTA";
			weatherWindyMedal="";
			weatherWindyMedalDescription="HAI VINTO IL MEDAGLIA VENTOSO";
			// Italian button captions, applied only under the gamestick flag.
			if(GameControl.gamestickAvailable)
			{
				ButtonRestartText.GetComponent<tk2dTextMesh>().text = "NUOVO INIZIO";
				ButtonStoreText.GetComponent<tk2dTextMesh>().text = "NEGOZIO";
				ButtonHomeText.GetComponent<tk2dTextMesh>().text = "CASA";
				ButtonCloseTagText.GetComponent<tk2dTextMesh>().text = "PER CONTINUARE";
			}
		}
		else if(GameControl.languageSelection==6)//Spanish
		{
			mtsText="MTS";
			unlockText="MTS PARA DESBLOQUEAR";
			nextPrizeText="MTS PARA\nEL PRÓXIMO PREMIO";
			MissionsTitle.GetComponent<tk2dTextMesh>().text="misiones";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.75f,.75f,.75f);
			GameOverTitle1.GetComponent<tk2dTextMesh>().text="fin de la";
			GameOverTitle1.GetComponent<tk2dTextMesh>().scale= new Vector3(.7f,.7f,.7f);
			GameOverTitle2.GetComponent<tk2dTextMesh>().text="partida";	
				GameOverTitle2.GetComponent<tk2dTextMesh>().scale= new Vector3(.8f,.8f,.8f);
			HighScoreTitle.GetComponent<tk2dTextMesh>().text="puntuación\nmas alta";
			HighScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.3f,.3f,.3f);	
			CoinsTitle.GetComponent<tk2dTextMesh>().text="monedas";
			CoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().text="total de\nmonedas";
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.3f,.3f,.3f);	
			DistanceTitle.GetComponent<tk2dTextMesh>().text="distancia";
			DistanceTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			if(GameControl.alertHighScore)
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="puntuación\nmás alta";
			}
			else
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="puntuación";
			}
			ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			PriceTagCongratsTitle.GetComponent<tk2dTextMesh>().text="¡Felicidades Soldado!";
			shieldPowerName="ESCUDO";
			shieldPowerTitle="ESCUDO DESBLOQUEADO";
			shieldPowerDescription="PROPIO DE UN CABALLERO ANDANTE.\nPODEROSO, FUERTE Y… ¡GRIS!";
			sweetPowerName="DULCES SUEÑOS";
			sweetPowerTitle="DULCES SUEÑOS DESBLOQUEADO";
			sweetPowerDescription="¿TE APETECE ECHARTE UNA SIESTECITA?\nTÚ DESCANSA: LAS MONEDAS\nCAERÁN SOLITAS.";
			cannonPowerName="HOMBRE BALA";
			cannonPowerTitle="HOMBRE BALA DESBLOQUEADO";
			cannonPowerDescription="SURCARÁS EL CIELO A UNA\nVELOCIDAD DE VÉRTIGO… CON CASCO.\n¡LA SEGURIDAD NO ES\nCOSA DE BROMA!";
			dragonsTempleName="TEMPLO DEL DRAGÓN";
			dragonsTempleTitle="TEMPLO DEL DRAGÓN DESBLOQUEADO";
			dragonsTempleDescription="HAS LOGRADO ESQUIVAR EL PELIGRO;\nPERO TU VIAJE NO TERMINA AQUÍ...\n¡SALVA TU HONOR!";
			luckyPowerName="TRÉBOL DE LA SUERTE";
			luckyPowerTitle="TRÉBOL DE LA SUERTE DESBLOQUEADO";
			luckyPowerDescription="¡LA AVARICIA NO ES MALA!\nOBTÉN UNA MONEDA EXTRA\nPOR CADA UNA QUE CONSIGAS";
			superPowerName="SUPERPODER";
			superPowerTitle="SUPERPODER DESBLOQUEADO";
			superPowerDescription="PREPÁRATE PARA SER INVENCIBLE\nY ACABAR CON TODOS. CONSIGUE\nPUNTOS EXTRA Y GESTIÓNALOS\nCON RESPONSABILIDAD";
			magnetPowerName="IMÁN";
			magnetPowerTitle="IMÁN DESBLOQUEADO";
			magnetPowerDescription="NO TENDRÁS QUE PREOCUPARTE\nPOR LAS MONEDAS PORQUE IRÁN\nA TI AUTOMÁTICAMENTE… Y SIN\nNECESIDAD DE CONVERTIRTE\nEN MUTANTE";
			headStartText="INICIO RÁPIDO";
			headStartDescription="SOLDADO, TU ESFUERZO TENDRÁ\nSU RECOMPENSA: QUÉDATE ESTE\nINICIO RÁPIDO. HOY ESTOY\nDE BUEN HUMOR";
			superHeadStartText="SUPER INICIO RÁPIDO";
			superHeadStartDescription="SOLDADO, TU ESFUERZO TENDRÁ\nSU RECOMPENSA: QUÉDATE ESTE\nSUPER INICIO RÁPIDO.\nHOY ESTOY DE BUEN HUMOR";
			reviveText="RESUCITAR";
			reviveDescription="SOLDADO, TU ESFUERZO TENDRÁ\nSU RECOMPENSA: QUÉDATE ESTE\nRESUCITAR. HOY ESTOY\nDE BUEN HUMOR";
			packOfCoinsTitle1="200 MONEDAS GRATIS";
			packOfCoinsDescription1="SOLDADO, TU ESFUERZO TENDRÁ\nSU RECOMPENSA: QUÉDATE ESTAS\n200 MONEDAS. HOY ESTOY\nDE BUEN HUMOR";
			packOfCoinsTitle2="500 MONEDAS GRATIS";	
			packOfCoinsDescription2="SOLDADO, TU ESFUERZO TENDRÁ\nSU RECOMPENSA: QUÉDATE ESTAS\n500 MONEDAS. HOY ESTOY\nDE BUEN HUMOR.";
			weatherDayMedal="";
			weatherDayMedalDescription="HAS GANADO LA MEDALLA DEL DÍA";
			weatherNightMedal="";
			weatherNightMedalDescription="HAS GANADO LA MEDALLA DE LA NOCHE";
			weatherSnowyMedal="";
			weatherSnowyMedalDescription="HAS GANADO LA MEDALLA DE LA NIEVE";
			weatherRainyMedal="";
			weatherRainyMedalDescription="HAS GANADO LA MEDALLA DE LA LLUVIA";
			weatherCloudyMedal="";
			weatherCloudyMedalDescription="HAS GANADO LA MEDALLA DE LA NUBE";
			weatherStormyMedal="";
			weatherStormyMedalDescription="HAS GANADO LA MEDALLA DE LA TORMENTA";
			weatherWindyMedal="";
			weatherWindyMedalDescription="HAS GANADO LA MEDALLA DEL VIENTO";
			// Same metersText scale as branch 2, so both Spanish branches leave the meters label
			// at 0.775.
			metersText.GetComponent<tk2dTextMesh>().scale= new Vector3(.775f,.775f,.775f);
			if(GameControl.gamestickAvailable)
			{
				ButtonRestartText.GetComponent<tk2dTextMesh>().text = "EMPEZAR DE NUEVO";
				ButtonStoreText.GetComponent<tk2dTextMesh>().text = "TIENDA";
				ButtonHomeText.GetComponent<tk2dTextMesh>().text = "INICIO";
				ButtonCloseTagText.GetComponent<tk2dTextMesh>().text = "PARA CONTINUAR";
			}
		}
		else if(GameControl.languageSelection==7)//Brazilian
		{
			// Brazilian Portuguese uses M as the unit; nextPrizeText is split after the unit
			// phrase like the other Latin-script branches.
			mtsText="M";
			unlockText="M PARA DESBLOQUEAR";
			nextPrizeText="M PARA\nPRÓXIMO PRÊMIO";
			MissionsTitle.GetComponent<tk2dTextMesh>().text="missões";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.75f,.75f,.75f);
			// The heading splits into a two-word first half at 0.77 and a one-word second half at
			// 1, the reverse of branch 2, where the first half stays at 1 and the second shrinks.
			GameOverTitle1.GetComponent<tk2dTextMesh>().text="fim do";
			GameOverTitle1.GetComponent<tk2dTextMesh>().scale= new Vector3(.77f,.77f,.77f);
			GameOverTitle2.GetComponent<tk2dTextMesh>().text="jogo";	
			GameOverTitle2.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			HighScoreTitle.GetComponent<tk2dTextMesh>().text="maior\npontuação";
			HighScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.3f,.3f,.3f);	
			CoinsTitle.GetComponent<tk2dTextMesh>().text="moedas";
			CoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().text="total de\nmoedas";
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.3f,.3f,.3f);	
			DistanceTitle.GetComponent<tk2dTextMesh>().text="distância";
			DistanceTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			if(GameControl.alertHighScore)
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="maior\npontuação";
			}
			else
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="pontuação";
			}
			ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			PriceTagCongratsTitle.GetComponent<tk2dTextMesh>().text="MUITO BEM SOLDADO!";
			shieldPowerName="ESCUDO";
			shieldPowerTitle="ESCUDO DESBLOQUEADO";
			shieldPowerDescription="SINTA-SE COMO UM CAVALEIRO,\nPODEROSO, FORTE E... CINZA!";
			sweetPowerName="BONS SONHOS";
			sweetPowerTitle="BONS SONHOS DESBLOQUEADO";
			sweetPowerDescription="ESTÁ NA HORA DE UMA SONECA?\nDESCANSE EM MEIO A UMA\nCHUVA DE MOEDAS";
			cannonPowerName="HOMEM-BALA";
			cannonPowerTitle="HOMEM-BALA DESBLOQUEADO";
			cannonPowerDescription="VOCÊ IRÁ MERGULHAR MAIS RÁPIDO E\nDISPARAR PELO AR... MAS O\nIMPORTANTE É QUE USARÁ UM\nCAPACETE! SEGURANÇA\nEM PRIMEIRO LUGAR!";
			dragonsTempleName="TEMPLO DO DRAGÃO";
			dragonsTempleTitle="TEMPLO DO DRAGÃO DESBLOQUEADO";
			dragonsTempleDescription="PARECE QUE VOCÊ FOI CAPAZ DE\nEVITAR O PERIGO, MAS A SUA\nJORNADA NÃO TERMINA AQUI.\nDEFENDA A SUA HONRA!";
			luckyPowerName="TREVO DA SORTE";
			luckyPowerTitle="TREVO DA SORTE DESBLOQUEADO";
			luckyPowerDescription="SEJA GANANCIOSO! GANHE O\nDOBRO DE MOEDAS PARA\nCADA UMA QUE COLETAR... ";
			superPowerName="SUPER PODER";
			superPowerTitle="SUPER PODER DESBLOQUEADO";
			superPowerDescription="PREPARE-SE PARA FICAR\nINVENCÍVEL E ACABAR COM TODOS.\nVOCÊ PODE OBTER PONTOS BÔNUS…\nCOM GRANDES PODERES,\nVÊM GRANDES\nRESPONSABILIDADES";
			magnetPowerName="IMÃ";
			magnetPowerTitle="IMÃ DESBLOQUEADO";
			magnetPowerDescription="ESQUEÇA AS MOEDAS, PORQUE\nELAS VIRÃO ATÉ VOCÊ\nAUTOMATICAMENTE... E VOCÊ\nNÃO PRECISA SE TORNAR\nUM MUTANTE";
			headStartText="VANTAGEM INICIAL";
			headStartDescription="EI, SOLDADO, OS SEUS ESFORÇOS\nSERÃO RECOMPENSADOS, PEGUE\nESSA VANTAGEM INICIAL,\nSÓ POR QUE EU ESTOU\nDE BOM HUMOR HOJE";
			superHeadStartText="SUPER VANTAGEM INICIAL";
			superHeadStartDescription="EI, SOLDADO, OS SEUS ESFORÇOS\nSERÃO RECOMPENSADOS, PEGUE\nESSA SUPER VANTAGEM INICIAL,\nSÓ POR QUE EU ESTOU\nDE BOM HUMOR HOJE";
			reviveText="REVIVER";
			reviveDescription="EI, SOLDADO, OS SEUS ESFORÇOS\nSERÃO RECOMPENSADOS, PEGUE\nESSA REVIVER, SÓ POR QUE\nEU ESTOU DE BOM HUMOR HOJE";
			packOfCoinsTitle1="200 MOEDAS GRÁTIS";
			packOfCoinsDescription1="EI, SOLDADO, OS SEUS ESFORÇOS\nSERÃO RECOMPENSADOS, PEGUE\nESTAS 200 MOEDAS, SÓ POR QUE\nEU ESTOU DE BOM HUMOR HOJE";
			packOfCoinsTitle2="500 MOEDAS GRÁTIS";
			packOfCoinsDescription2="EI, SOLDADO, OS SEUS ESFORÇOS\nSERÃO RECOMPENSADOS, PEGUE\nESTAS 500 MOEDAS, SÓ POR QUE\nEU ESTOU DE BOM HUMOR HOJE";
			// This is the only branch that gives the medal headings non-empty text; all seven
			// headings share one congratulation string and the descriptions name the individual
			// medal. Every other branch assigns empty headings, so heading text exists for medals
			// only in this language.
			weatherDayMedal="MUITO BEM, SOLDADO";
			weatherDayMedalDescription="VOCÊ GANHOU O MEDALHA DE DIA";
			weatherNightMedal="MUITO BEM, SOLDADO";
			weatherNightMedalDescription="VOCÊ GANHOU O MEDALHA DE NOITE";
			weatherSnowyMedal="MUITO BEM, SOLDADO";
			weatherSnowyMedalDescription="VOCÊ GANHOU O MEDALHA DE NEVE";
			weatherRainyMedal="MUITO BEM, SOLDADO";
			weatherRainyMedalDescription="VOCÊ GANHOU O MEDALHA DE CHUVA";
			weatherCloudyMedal="MUITO BEM, SOLDADO";
			weatherCloudyMedalDescription="VOCÊ GANHOU O MEDALHA DE NUBLADO";
			weatherStormyMedal="MUITO BEM, SOLDADO";
			weatherStormyMedalDescription="VOCÊ GANHOU O MEDALHA DE TEMPESTADE";
			weatherWindyMedal="MUITO BEM, SOLDADO";
			weatherWindyMedalDescription="VOCÊ GANHOU O MEDALHA DE VENTANIA";
			if(GameControl.gamestickAvailable)
			{
				// No branch writes a scale for the button meshes, so longer captions such as the
				// home caption here are shown at whatever size the scene gives those meshes.
				ButtonRestartText.GetComponent<tk2dTextMesh>().text = "RESTART";
				ButtonStoreText.GetComponent<tk2dTextMesh>().text = "LOJA";
				ButtonHomeText.GetComponent<tk2dTextMesh>().text = "PÁGINA PRINCIPAL";
				ButtonCloseTagText.GetComponent<tk2dTextMesh>().text = "PARA CONTINUAR";
			}
		}
		else if(GameControl.languageSelection==8)//Russian
		{
			// Russian labels get larger scales than the Latin-script branches: 0.42 for coins and
			// distance instead of 0.35, 0.35 for the two-line headings instead of 0.3, and 0.4 for
			// the score caption.
			mtsText="M";
			unlockText="M ЧТОБЫ РАЗБЛОКИРОВАТЬ";
			nextPrizeText="M ДО\nВПЕРЕД ПРИЗ";
			MissionsTitle.GetComponent<tk2dTextMesh>().text="МИССИИ";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.75f,.75f,.75f);
			GameOverTitle1.GetComponent<tk2dTextMesh>().text="ИГРА";
			GameOverTitle1.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			GameOverTitle2.GetComponent<tk2dTextMesh>().text="ЗАКОНЧЕНА";	
			// The long second heading word is scaled to 0.6 while the first stays at 1.
			GameOverTitle2.GetComponent<tk2dTextMesh>().scale= new Vector3(.6f,.6f,.6f);
			HighScoreTitle.GetComponent<tk2dTextMesh>().text="ЛУЧШИЙ\nСЧЕТ";
			HighScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			CoinsTitle.GetComponent<tk2dTextMesh>().text="МОНЕТЫ";
			CoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.42f,.42f,.42f);	
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().text="ВСЕГО\nМОНЕТ";
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			DistanceTitle.GetComponent<tk2dTextMesh>().text="РАССТОЯНИЕ";
			DistanceTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.42f,.42f,.42f);	
			// Both the inner write and the later one set the score caption to 0.4, so the two-line
			// high-score caption and the one-word score caption end at one size.
			if(GameControl.alertHighScore)
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="ЛУЧШИЙ\nСЧЕТ";
				ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.4f,.4f,.4f);	
			}
			else
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="СЧЕТ";
			}
			ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.4f,.4f,.4f);	
			PriceTagCongratsTitle.GetComponent<tk2dTextMesh>().text="ПОЗДРАВЛЯЕМ СОЛДАТ!";
			shieldPowerName="СИЛА ЩИТА";
			shieldPowerTitle="СИЛА ЩИТА РАЗБЛОКИРОВАНО";
			// Russian descriptions use more line breaks than the English ones; the super power
			// text below reaches seven lines and the cannon text six.
			shieldPowerDescription="БУДЬ КАК РЫЦАРЬ -\nМОГУЩЕСТВЕННЫМ,\nСИЛЬНЫМ И… СЕРЫМ!";
			sweetPowerName="СИЛА СЛАДКИХ СНОВ";
			sweetPowerTitle="СИЛА СЛАДКИХ СНОВ РАЗБЛОКИРОВАНО";
			sweetPowerDescription="ВРЕМЯ ПРИКОРНУТЬ?\nОТДОХНИ ПОД ДУШЕМ\nИЗ МОНЕТ";
			cannonPowerName="СИЛА ЧЕЛОВЕКА-ПУШКИ";
			cannonPowerTitle="СИЛА ЧЕЛОВЕКА-ПУШКИ РАЗБЛОКИРОВАНО";
			cannonPowerDescription="ТЫ БУДЕШЬ НЫРЯТЬ БЫСТРЕЕ,\nРАССЕКАЯ ВОЗДУХ ПОДОБНО\nСНАРЯДУ… НО, ЧТО БОЛЕЕ\nВАЖНО, В ШЛЕМЕ.\nБЕЗОПАСНОСТЬ\nПРЕЖДЕ ВСЕГО!";
			dragonsTempleName="ХРАМ ДРАКОНА";
			dragonsTempleTitle="ХРАМ ДРАКОНА РАЗБЛОКИРОВАНО";
			dragonsTempleDescription="ПОХОЖЕ, ТЕБЕ УДАЛОСЬ УЙТИ\nОТ ОПАСНОСТИ, НО НА ЭТОМ\nТВОЕ ПУТЕШЕСТВИЕ НЕ\nЗАКАНЧИВАЕТСЯ. СБЕРЕГИ\nСВОЮ ЧЕСТЬ!";
			luckyPowerName="ЭНЕРГИЯ КЛЕВЕРА НА УДАЧУ";
			// Within this branch only this unlock title contains \n, so it is stored as a two-line
			// string while the other titles stay on one line.
			luckyPowerTitle="ЭНЕРГИЯ КЛЕВЕРА НА УДАЧУ\nРАЗБЛОКИРОВАНО";
			luckyPowerDescription="БУДЬ ЖАДНЫМ! ПОЛУЧАЙ\nВ ДВА РАЗА БОЛЬШЕ\nМОНЕТ…";
			superPowerName="СУПЕРСИЛА";
			superPowerTitle="СУПЕРСИЛА РАЗБЛОКИРОВАНО";
			superPowerDescription="ПРИГОТОВЬСЯ СТАТЬ НЕУЯЗВИМЫМ\nИ ПОКОНЧИТЬ С НИМИ ВСЕМИ. ТЫ\nМОЖЕШЬ ПОЛУЧИТЬ БОНУСНЫЕ\nОЧКИ… ВМЕСТЕ С БОЛЬШОЙ\nСИЛОЙ ПОЯВЛЯЕТСЯ\nБОЛЬШАЯ\nОТВЕТСТВЕННОСТЬ";
			magnetPowerName="СИЛА МАГНИТА";
			magnetPowerTitle="СИЛА МАГНИТА РАЗБЛОКИРОВАНО";
			magnetPowerDescription="ЗАБУДЬ О МОНЕТАХ, ТАК КАК\nОНИ БУДУТ ПРИТЯГИВАТЬСЯ\nК ТЕБЕ АВТОМАТИЧЕСКИ... И\nТЕБЕ НЕ НУЖНО\nПРЕВРАЩАТЬСЯ\nВ МУТАНТА";
			headStartText="РЫВОК НА СТАРТЕ";
			headStartDescription="ЭЙ, СОЛДАТ, ТВОИ СТАРАНИЯ\nБУДУТ ВОЗНАГРАЖДЕНЫ.\nВОЗЬМИ РЫВОК НА\nСТАРТЕ,ЧТО\nСЕГОДНЯ Я ЧУВСТВУЮ\nСЕБЯ СЧАСТЛИВЫМ";
			superHeadStartText="СУПЕРРЫВОК НА СТАРТЕ";
			superHeadStartDescription="ЭЙ, СОЛДАТ, ТВОИ СТАРАНИЯ\nБУДУТ ВОЗНАГРАЖДЕНЫ.\nВОЗЬМИ СУПЕРРЫВОК\nНА СТАРТЕ,ЧТО\nСЕГОДНЯ Я ЧУВСТВУЮ\nСЕБЯ СЧАСТЛИВЫМ";
			reviveText="ОЖИВИТЬ";
			reviveDescription="ЭЙ, СОЛДАТ, ТВОИ СТАРАНИЯ\nБУДУТ ВОЗНАГРАЖДЕНЫ.\nВОЗЬМИ ОЖИВИТЬ,\nЧТО СЕГОДНЯ Я\nЧУВСТВУЮ\nСЕБЯ СЧАСТЛИВЫМ";
			packOfCoinsTitle1="200 БЕСПЛАТНЫЕ МОНЕТЫ";
			packOfCoinsDescription1="ЭЙ, СОЛДАТ, ТВОИ СТАРАНИЯ\nБУДУТ ВОЗНАГРАЖДЕНЫ.\nВОЗЬМИ ЭТИ 200 МОНЕТ ЛИШЬ\nПОТОМУ, ЧТО СЕГОДНЯ Я\nЧУВСТВУЮ\nСЕБЯ СЧАСТЛИВЫМ";
			packOfCoinsTitle2="500 БЕСПЛАТНЫЕ МОНЕТЫ";
			packOfCoinsDescription2="ЭЙ, СОЛДАТ, ТВОИ СТАРАНИЯ\nБУДУТ ВОЗНАГРАЖДЕНЫ.\nВОЗЬМИ ЭТИ 500 МОНЕТ ЛИШЬ\nПОТОМУ, ЧТО СЕГОДНЯ Я\nЧУВСТВУЮ\nСЕБЯ СЧАСТЛИВЫМ";
			weatherDayMedal="";
			weatherDayMedalDescription="ВЫ ВЫИГРАЛИ ДЕНЬ МЕДАЛЬ";
			weatherNightMedal="";
			weatherNightMedalDescription="ВЫ ВЫИГРАЛИ НОЧЬ ВЫИГРАЛИ";
			weatherSnowyMedal="";
			weatherSnowyMedalDescription="ВЫ ВЫИГРАЛИ СНЕГ ВЫИГРАЛИ";
			weatherRainyMedal="";
			weatherRainyMedalDescription="ВЫ ВЫИГРАЛИ ДОЖДЬ ВЫИГРАЛИ";
			weatherCloudyMedal="";
			weatherCloudyMedalDescription="ВЫ ВЫИГРАЛИ ОБЛАЧНЫЙ ВЫИГРАЛИ";
			weatherStormyMedal="";
			weatherStormyMedalDescription="ВЫ ВЫИГРАЛИ ШТОРМ ВЫИГРАЛИ";
			weatherWindyMedal="";
			weatherWindyMedalDescription="ВЫ ВЫИГРАЛИ ВЕТРЕНО ВЫИГРАЛИ";
			// metersText drops to 0.6 here, the smallest of the four values this method ever
			// writes to it.
			metersText.GetComponent<tk2dTextMesh>().scale= new Vector3(.6f,.6f,.6f);
			if(GameControl.gamestickAvailable)
			{
				ButtonRestartText.GetComponent<tk2dTextMesh>().text = "ПЕРЕЗАГРУЖАТЬ";
				ButtonStoreText.GetComponent<tk2dTextMesh>().text = "ХРАНИТЕ";
				ButtonHomeText.GetComponent<tk2dTextMesh>().text = "ГЛАВНАЯ";
				ButtonCloseTagText.GetComponent<tk2dTextMesh>().text = "ПРОДОЛЖИТЬ";
			}
		}
		else if(GameControl.languageSelection==9)//Dutch
		{
			// Dutch writes the unit with a trailing period, and both derived phrases keep that
			// period.
			mtsText="M.";
			unlockText="M. TE ONTGRENDELEN";
			nextPrizeText="M. NAAR\nVOLGENDE PRIJS";
			MissionsTitle.GetComponent<tk2dTextMesh>().text="missies";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.75f,.75f,.75f);
			GameOverTitle1.GetComponent<tk2dTextMesh>().text="game";
			GameOverTitle1.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			GameOverTitle2.GetComponent<tk2dTextMesh>().text="over";	
			GameOverTitle2.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			// Like the German heading, this one ends with \n after a single word, so the string
			// carries an empty second line at scale 0.3.
			HighScoreTitle.GetComponent<tk2dTextMesh>().text="record\n";
			HighScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.3f,.3f,.3f);	
			CoinsTitle.GetComponent<tk2dTextMesh>().text="munten";
			CoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().text="totale\nmunten";
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.3f,.3f,.3f);	
			DistanceTitle.GetComponent<tk2dTextMesh>().text="afstand";
			DistanceTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			if(GameControl.alertHighScore)
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="record";
			}
			else
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="score";
			}
			ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.35f,.35f,.35f);	
			PriceTagCongratsTitle.GetComponent<tk2dTextMesh>().text="GEFELICITEERD SOLDAAT!";
			shieldPowerName="SCHILDKRACHT";
			shieldPowerTitle="SCHILDKRACHT ONTGRENDELD";
			shieldPowerDescription="WEES ALS EEN RIDDER,\nMACHTIG, STERK EN … GRIJS!";
			sweetPowerName="DROOMKRACHT";
			sweetPowerTitle="DROOMKRACHT ONTGRENDELD";
			sweetPowerDescription="TIKKELTJE VERMOEID? RUST LEKKER\nUIT IN EEN BERG MET MUNTEN";
			cannonPowerName="MENSELIJK KANON";
			cannonPowerTitle="MENSELIJK KANON ONTGRENDELD";
			cannonPowerDescription="JE DUIKT SNELLER EN SUIST DOOR\nDE LUCHT… MAAR NATUURLIJK\nWEL MET EEN HELM.\nVEILIGHEID BOVEN ALLES!";
			dragonsTempleName="DRAKENTEMPEL";
			dragonsTempleTitle="DRAKENTEMPEL ONTGRENDELD";
			dragonsTempleDescription="JE HEBT HET GEVAAR WETEN TE\nONTWIJKEN MAAR JE REIS HOUDT\nHIER NIET OP. RED JE EER!";
			luckyPowerName="KLAVERTJE VIER";
			luckyPowerTitle="KLAVERTJE VIER ONTGRENDELD";
			luckyPowerDescription="WEES HEBZUCHTIG! KRIJG DUBBEL\nZOVEEL MUNTEN VOOR\nELK KLAVERTJE DAT JE VERZAMELT...";
			superPowerName="SUPERKRACHT";
			superPowerTitle="SUPERKRACHT ONTGRENDELD";
			superPowerDescription="HAK ZE ALLEMAAL IN DE PAN.\nJE KUNT BONUSPUNTEN VERDIENEN…\nMAAR BIJ GROTE MACHT,HOORT\nOOK EEN GROTE\nVERANTWOORDELIJKHEID";
			magnetPowerName="MAGNEETKRACHT";
			magnetPowerTitle="MAGNEETKRACHT ONTGRENDELD";
			magnetPowerDescription="JE HEBT EEN ONWEERSTAANBARE\nAANTREKKINGSKRACHT OP MUNTEN…\nEN JE HOEFT JE NIET EENS\nIN EEN MUTANT TE VERANDEREN";
			headStartText="VOORSPRONG";
			headStartDescription="ZEG, SOLDAATJE, JE INSPANNINGEN\nWORDEN BELOOND. IK BEN IN EEN\nGOEDE BUI VANDAAG DUS DEZE\nVOORSPRONG KRIJG JE VAN MIJ";
			superHeadStartText="SUPERVOORSPRONG";
			superHeadStartDescription="ZEG, SOLDAATJE, JE INSPANNINGEN\nWORDEN BELOOND. IK BEN IN EEN\nGOEDE BUI VANDAAG DUS DEZE\nSUPERVOORSPRONG KRIJG JE VAN MIJ";
			reviveText="HERLEVEN";
			reviveDescription="ZEG, SOLDAATJE, JE INSPANNINGEN\nWORDEN BELOOND. IK BEN IN EEN\nGOEDE BUI VANDAAG DUS DEZE\nHERLEVEN KRIJG JE VAN MIJ";
			packOfCoinsTitle1="200 GRATIS MUNTEN";
			packOfCoinsDescription1="ZEG, SOLDAATJE, JE INSPANNINGEN\nWORDEN BELOOND. IK BEN IN EEN\nGOEDE BUI VANDAAG DUS DEZE\n200 MUNTEN KRIJG JE VAN MIJ";
			packOfCoinsTitle2="500 GRATIS MUNTEN";
			packOfCoinsDescription2="ZEG, SOLDAATJE, JE INSPANNINGEN\nWORDEN BELOOND. IK BEN IN EEN\nGOEDE BUI VANDAAG DUS DEZE\n500 MUNTEN KRIJG JE VAN MIJ";
			weatherDayMedal="";
			weatherDayMedalDescription="JE HEBT GEWONNEN DAG MEDAILLE";
			weatherNightMedal="";
			weatherNightMedalDescription="JE HEBT GEWONNEN NACHT MEDAILLE";
			weatherSnowyMedal="";
			weatherSnowyMedalDescription="JE HEBT GEWONNEN SNEEUW MEDAILLE";
			weatherRainyMedal="";
			weatherRainyMedalDescription="JE HEBT GEWONNEN REGEN MEDAILLE";
			weatherCloudyMedal="";
			weatherCloudyMedalDescription="JE HEBT GEWONNEN BEWOLKT MEDAILLE";
			weatherStormyMedal="";
			weatherStormyMedalDescription="JE HEBT GEWONNEN STORM MEDAILLE";
			weatherWindyMedal="";
			weatherWindyMedalDescription="JE HEBT GEWONNEN WINDERIG MEDAILLE";
			if(GameControl.gamestickAvailable)
			{
				// Dutch button captions, applied only under the gamestick flag.
				ButtonRestartText.GetComponent<tk2dTextMesh>().text = "HERSTART";
				ButtonStoreText.GetComponent<tk2dTextMesh>().text = "WINKEL";
				ButtonHomeText.GetComponent<tk2dTextMesh>().text = "HUIS";
				ButtonCloseTagText.GetComponent<tk2dTextMesh>().text = "TO BLIJVEN";
			}
		}
		else if(GameControl.languageSelection==10)//Japanese
		{
			// Branches 10 to 12 use a full word for the unit instead of a one-letter abbreviation.
			// Here nextPrizeText starts with \n, so its first line is empty and all its text sits
			// on the second line.
			mtsText="メートル";
			unlockText="ロックを解除するためのメーター";
			nextPrizeText="\n次の賞にメーター";
			MissionsTitle.GetComponent<tk2dTextMesh>().text="ミッション";
			// Branches 10 to 12 show the missions heading at 1 and most other labels at 0.5,
			// larger than the Latin-script values, and they keep every heading on a single line
			// with no \n.
			MissionsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			// The game-over phrase is cut between the two meshes at a point inside the phrase,
			// with the first part at 0.7 and the rest at 0.8.
			GameOverTitle1.GetComponent<tk2dTextMesh>().text="ゲームオー";
			GameOverTitle1.GetComponent<tk2dTextMesh>().scale= new Vector3(.7f,.7f,.7f);
			GameOverTitle2.GetComponent<tk2dTextMesh>().text="バー時";	
			GameOverTitle2.GetComponent<tk2dTextMesh>().scale= new Vector3(.8f,.8f,.8f);
			HighScoreTitle.GetComponent<tk2dTextMesh>().text="ハイスコア";
			HighScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			CoinsTitle.GetComponent<tk2dTextMesh>().text="コイン";
			CoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().text="総コイン数";
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			DistanceTitle.GetComponent<tk2dTextMesh>().text="距離";
			DistanceTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			if(GameControl.alertHighScore)
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="ハイスコア";
				ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			}
			else
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="スコア";
			}
			ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			PriceTagCongratsTitle.GetComponent<tk2dTextMesh>().text="おめでとうソルジャー";
			shieldPowerName="シールドパワー";
			shieldPowerTitle="シールドパワーアンロック";
			shieldPowerDescription="騎士の様に力強く、たくましく,\nそして…灰色に！";
			sweetPowerName="おねんねパワー";
			sweetPowerTitle="おねんねパワーアンロック";
			sweetPowerDescription="お昼寝の時間？コインの雨\nの中で休憩しよう";
			cannonPowerName="人間キャノンパワー";
			cannonPowerTitle="人間キャノンパワー アンロック";
			cannonPowerDescription="より早くダイブし,\n空中をロケットのように突き進むよ！…\nでももっと重要なことは,\nヘルメットがついてくること.\n安全第１だからね！";
			dragonsTempleName="竜の寺院";
			dragonsTempleTitle="竜の寺院アンロック";
			dragonsTempleDescription="危険を回避することが出来たようだね.\nでも君の旅はまだ終わりではないよ\nメンツを保とう！";
			luckyPowerName="幸せのクローバーパワー";
			luckyPowerTitle="幸せのクローバーパワーアンロック";
			luckyPowerDescription="貪欲になろう！獲得コインが２倍になるよ…";
			superPowerName="スーパーパワー";
			superPowerTitle="スーパーパワーアンロック";
			superPowerDescription="無敵状態になって全部フィニッシュしよう\nボーナスポイントがゲットできるよ…\n偉大なパワーには多大な\n責任がついてくるよ";
			magnetPowerName="マグネットパワー";
			magnetPowerTitle="マグネットパワーアンロック";
			magnetPowerDescription="コインの方から集まってくるから,\n取るのを気にしなくていいよ…\nそれにミュータントに変身\nする必要はないよ";
			headStartText="先駆け";
			headStartDescription="ようソルジャー,\n君の努力は報われるだろう.\n今日私はハッピーな気分だから,\n先駆けはあなたを与えるだろう";
			superHeadStartText="先駆けスーパー";
			superHeadStartDescription="ようソルジャー,\n君の努力は報われるだろう.\n今日私はハッピーな気分だから,\n先駆けはあなた\nを与えるだろう";
			reviveText="リバイブ";
			reviveDescription="ようソルジャー,\n君の努力は報われるだろう.\n今日私はハッピーな気分だから,\nリバイブはあなたを与えるだろう";
			packOfCoinsTitle1="200 フリーコイン";
			packOfCoinsDescription1="ようソルジャー,\n君の努力は報われるだろう.\n今日私はハッピーな気分だから,\nコインを2００枚あげよう";
			packOfCoinsTitle2="500 フリーコイン";
			packOfCoinsDescription2="ようソルジャー,\n君の努力は報われるだろう.\n今日私はハッピーな気分だから,\nコインを5００枚あげよう";
			weatherDayMedal="";
			weatherDayMedalDescription="あなたは一日の金メダルを獲得 ";
			weatherNightMedal="";
			weatherNightMedalDescription="あなたは夜の金メダルを獲得";
			weatherSnowyMedal="";
			weatherSnowyMedalDescription="は雪金メダルを獲得";
			weatherRainyMedal="";
			weatherRainyMedalDescription="は雨メダルを獲得";
			weatherCloudyMedal="";
			weatherCloudyMedalDescription="は曇り金メダルを獲得";
			weatherStormyMedal="";
			weatherStormyMedalDescription="は嵐の金メダルを獲得";
			weatherWindyMedal="";
			weatherWindyMedalDescription="あなたは風の金メダルを獲得";
			// metersText is set to 0.7 here; branches 11 and 12 do not write it.
			metersText.GetComponent<tk2dTextMesh>().scale= new Vector3(.7f,.7f,.7f);
			if(GameControl.gamestickAvailable)
			{
				ButtonRestartText.GetComponent<tk2dTextMesh>().text = "再起動";
				ButtonStoreText.GetComponent<tk2dTextMesh>().text = "保管";
				ButtonHomeText.GetComponent<tk2dTextMesh>().text = "家";
				ButtonCloseTagText.GetComponent<tk2dTextMesh>().text = "継続する";
			}
		} 
		else if(GameControl.languageSelection==11)//Korean
		{
			mtsText="미터";
			unlockText="잠금을 해제 미터";
			nextPrizeText="다음\nPRIZE TO 미터";
			MissionsTitle.GetComponent<tk2dTextMesh>().text="미션";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			// The whole game-over phrase goes into the first mesh at 0.8 while the second mesh is
			// cleared with an empty string and scaled to 0.5; with empty text that second scale
			// has nothing to size.
			GameOverTitle1.GetComponent<tk2dTextMesh>().text="게임 완료";
			GameOverTitle1.GetComponent<tk2dTextMesh>().scale= new Vector3(.8f,.8f,.8f);
			GameOverTitle2.GetComponent<tk2dTextMesh>().text="";	
			GameOverTitle2.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);
			HighScoreTitle.GetComponent<tk2dTextMesh>().text="최고득점";
			HighScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			CoinsTitle.GetComponent<tk2dTextMesh>().text="코인";
			CoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().text="코인 총합";
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			DistanceTitle.GetComponent<tk2dTextMesh>().text="거리";
			DistanceTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			if(GameControl.alertHighScore)
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="최고득점";
				ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			}
			else
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="점수";
			}
			ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			PriceTagCongratsTitle.GetComponent<tk2dTextMesh>().text="축하합니다 용사님!";
			shieldPowerName="방어 능력";
			shieldPowerTitle="방어 능력 잠금해제";
			shieldPowerDescription="기사처럼 힘있고 강하게 되고….\n회색이지!";
			sweetPowerName="달콤한 꿈 능력";
			sweetPowerTitle="달콤한 꿈 능력 잠금해제";
			sweetPowerDescription="잠깐 잠드는 시간? 코인\n소나기 속에서 휴식을 취하라.";
			cannonPowerName="대포 인간 능력";
			cannonPowerTitle="대포 인간 능력 잠금해제";
			cannonPowerDescription="더 빠르게 낙하하며 공기\n중에 폭발한다!…\n하지만 더 중요한 건,\n헬멧 착용. 안전이 우선이다!";
			dragonsTempleName="용의 사원";
			dragonsTempleTitle="용의 사원 잠금해제";
			dragonsTempleDescription="위험을 피한 것 같군요.\n하지만 여행은 여기서\n끝이 아닙니다.\n명예를 지키세요!";
			luckyPowerName="행운의 클로버 능력";
			luckyPowerTitle="행운의 클로버 능력 잠금해제";
			luckyPowerDescription="욕심 부려라! 하나를\n모으면 코인을\n두배로 얻을 수 있다...";
			superPowerName="초능력";
			superPowerTitle="초능력 잠금해제";
			superPowerDescription="천하무적이 될 준비를 하고\n모두 끝내라. 보너스 포인트를\n얻을 수 있다…위대한\n능력에는 큰 책임이 따른다.";
			magnetPowerName="자석 능력";
			magnetPowerTitle="자석 능력 잠금해제";
			magnetPowerDescription="코인은 잊어버려라.\n코인이 자동으로 너에게 올\n것이다..... 그리고 돌연변이로\n바꿀 필요가 없다.";
			headStartText="우선권";
			headStartDescription="용사님, 보상으로\n우선권 드립니다.제가\n오늘 기분이 좋거든요";
			superHeadStartText="최우선권";
			superHeadStartDescription="용사님, 보상으로\n최우선권 드립니다.제가\n오늘 기분이 좋거든요";
			reviveText="소생";
			// This revive description is a single line with no \n, unlike the head-start and coin
			// descriptions in the same branch, which use three lines each.
			reviveDescription="베테랑에 대한 소생, 보상은 오늘 기분이 좋에있";
			packOfCoinsTitle1="200 무료 코인";
			packOfCoinsDescription1="용사님, 보상으로 200\n코인을 드립니다. 제가\n오늘 기분이 좋거든요";
			packOfCoinsTitle2="500 무료 코인";
			packOfCoinsDescription2="용사님, 보상으로 500\n코인을 드립니다. 제가\n오늘 기분이 좋거든요";
			weatherDayMedal="";
			// Korean medal descriptions are short labels naming the medal, and the headings stay
			// empty as in most branches.
			weatherDayMedalDescription="하루메달";
			weatherNightMedal="";
			weatherNightMedalDescription="밤메달";
			weatherSnowyMedal="";
			weatherSnowyMedalDescription="눈 메달";
			weatherRainyMedal="";
			weatherRainyMedalDescription="비 메달";
			weatherCloudyMedal="";
			weatherCloudyMedalDescription="흐린 메달";
			weatherStormyMedal="";
			weatherStormyMedalDescription="폭풍 메달";
			weatherWindyMedal="";
			weatherWindyMedalDescription="바람 메달";
			if(GameControl.gamestickAvailable)
			{
				ButtonRestartText.GetComponent<tk2dTextMesh>().text = "다시 시작";
				ButtonStoreText.GetComponent<tk2dTextMesh>().text = "저장";
				ButtonHomeText.GetComponent<tk2dTextMesh>().text = "홈";
				ButtonCloseTagText.GetComponent<tk2dTextMesh>().text = "계속하려면";
			}
		}
		else if(GameControl.languageSelection==12)//Chinese
		{
			// This nextPrizeText has no line break, the only branch where it lacks one, so it
			// stays one line wherever it is used.
			mtsText="米";
			unlockText="米要解锁";
			nextPrizeText="米，奖";
			MissionsTitle.GetComponent<tk2dTextMesh>().text="任务";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			// As in branch 11, the phrase sits in the first mesh and the second is emptied, here
			// with both scales at 1.
			GameOverTitle1.GetComponent<tk2dTextMesh>().text="游戏结束";
			GameOverTitle1.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			GameOverTitle2.GetComponent<tk2dTextMesh>().text="";	
			GameOverTitle2.GetComponent<tk2dTextMesh>().scale= new Vector3(1f,1f,1f);
			HighScoreTitle.GetComponent<tk2dTextMesh>().text="高分";
			HighScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			CoinsTitle.GetComponent<tk2dTextMesh>().text="硬币";
			CoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().text="硬币总额";
			TotalCoinsTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			DistanceTitle.GetComponent<tk2dTextMesh>().text="距离";
			DistanceTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			if(GameControl.alertHighScore)
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="高分";
				ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			}
			else
			{
				ScoreTitle.GetComponent<tk2dTextMesh>().text="得分";
			}
			ScoreTitle.GetComponent<tk2dTextMesh>().scale= new Vector3(.5f,.5f,.5f);	
			PriceTagCongratsTitle.GetComponent<tk2dTextMesh>().text="祝贺你，战士！";
			shieldPowerName="护盾力量";
			shieldPowerTitle="护盾力量 解锁";
			shieldPowerDescription="像一个骑士，厉害的，强壮的…\n老练的！";
			sweetPowerName="美梦力量";
			sweetPowerTitle="美梦力量 解锁";
			sweetPowerDescription="需要时间小憩？\n在硬币雨中休息一下。";
			cannonPowerName="加农人力量";
			cannonPowerTitle="加农人力量 解锁";
			cannonPowerDescription="你会更快地滑行，冲破天空…...\n但更重要的是,\n带着头盔！安全第一！";
			dragonsTempleName="龙圣殿已";
			dragonsTempleTitle="龙圣殿已解锁";
			dragonsTempleDescription="看来你能够躲避危险,\n但是你的路途并没有就此结束.\n保住你的荣誉！";
			luckyPowerName="幸运草力量";
			luckyPowerTitle="幸运草力量 解锁";
			luckyPowerDescription="贪心!\n妳每收集一个就获得两倍的硬币……";
			superPowerName="超级力量";
			superPowerTitle="超级力量 解锁";
			superPowerDescription="准备好变得无坚不摧击败全部敌人.\n你可以得到奖励分数…...\n强大的力量意味着巨大的责任";
			magnetPowerName="磁铁力量";
			magnetPowerTitle="磁铁力量 解锁";
			magnetPowerDescription="忘了硬币吧,\n因为它们会自动来找你……\n你不必转换成变异人。";
			headStartText="先声夺人";
			headStartDescription="嘿战士, 你的努力会得到回报,\n拿着先声夺人,\n只是因为我今天很高兴";
			superHeadStartText="超级先声夺人";
			superHeadStartDescription="嘿战士, 你的努力会得到回报,\n拿着这超级先声夺人,\n只是因为我今天很高兴";
			reviveText="复活";
			reviveDescription="嘿战士, 你的努力会得到回报,\n拿着这复活,\n只是因为我今天很高兴";
			packOfCoinsTitle1="200 免费硬币";
			packOfCoinsDescription1="嘿战士, 你的努力会得到回报,\n拿着这200个硬币,\n只是因为我今天很高兴";
			packOfCoinsTitle2="500 免费硬币";
			packOfCoinsDescription2="嘿战士, 你的努力会得到回报,\n拿着这500个硬币,\n只是因为我今天很高兴";
			weatherDayMedal="";
			weatherDayMedalDescription="你赢了天奖章";
			weatherNightMedal="";
			weatherNightMedalDescription="你赢了夜晚奖章 ";
			weatherSnowyMedal="";
			weatherSnowyMedalDescription="你赢了一场雪";
			weatherRainyMedal="";
			weatherRainyMedalDescription="你赢了雨勋章";
			weatherCloudyMedal="";
			weatherCloudyMedalDescription="你赢了一个多云的金牌";
			 weatherStormyMedal="";
			weatherStormyMedalDescription="你赢了一场风暴奖章";
			weatherWindyMedal="";
			weatherWindyMedalDescription="你赢了风奖章";
			// Chinese button captions, again written only under the gamestick flag. This is the
			// last branch of the chain; a selection outside 1 to 12 falls past it and the method
			// returns without any assignment.
			if(GameControl.gamestickAvailable)
			{
				ButtonRestartText.GetComponent<tk2dTextMesh>().text = "重新开始";
				ButtonStoreText.GetComponent<tk2dTextMesh>().text = "存储";
				ButtonHomeText.GetComponent<tk2dTextMesh>().text = "家";
				ButtonCloseTagText.GetComponent<tk2dTextMesh>().text = "续";
			}
		} 
	}
}
