/*
 * Fills a speech-bubble text mesh with one localized gameplay tip when the object starts. Awake
 * caches the child transform named "TextoBuble". Start, which Unity runs after Awake, reads
 * GameControl.languageSelection to pick a language block and Loader.helpText to pick the tip
 * within it, and writes that string to the child's tk2dTextMesh. It then sets the font from
 * MainCamera.SelectedFont and commits the mesh. The text is chosen once, so later changes to
 * either static leave an existing bubble as it is.
 */
using UnityEngine;

/// <summary>
/// Meant to sit on the object that owns the bubble child, and keeps no state other than the cached
/// transform.
/// </summary>
public class LoaderHelp : MonoBehaviour 
{	
	/// <summary>
	/// Set in Awake and read in Start. FindChild searches direct children by name, so this stays
	/// null if no child named "TextoBuble" exists, and the first GetComponent call in Start then
	/// throws.
	/// </summary>
	private Transform Text;
	
	/// <summary>
	/// Unity runs Awake before Start, so the lookup is finished by the time Start uses Text. The
	/// name must match the child's name exactly, spelling included.
	/// </summary>
	private void Awake()
	{
		Text = transform.FindChild("TextoBuble");	
	}
	
	/// <summary>
	/// Two-level dispatch: the outer chain picks a language by languageSelection (1 through 12 are
	/// handled), and the inner chain picks a tip by helpText (0 through 9). If either value is
	/// outside those ranges, no branch writes text and the mesh keeps the text it already had, but
	/// the font change and Commit at the end still run. For example, languageSelection 3 with
	/// helpText 5 makes only the fifth test of the third block true, so exactly one string is
	/// written.
	/// </summary>
	private void Start()
	{
		// This block holds the English texts, and every other block repeats the same ten tips
		// under the same helpText values. A new tip therefore needs a branch with its value in all
		// twelve blocks; any language left without one shows whatever text the mesh held before.
		if(GameControl.languageSelection == 1)
		{
			// Going by the English text: 0 is dodging, 1 missions and the multiplier, 2 grabbing
			// power ups, 3 speeding up, 4 filling the bar, 5 reviving with hearts, 6 costumes, 7
			// upgrades, 8 head starts and 9 weather medals. The tests run 0, 1, 4, 3, 5, 6, 7, 8,
			// 9, 2 in every block. Each compares against a different value, so at most one matches
			// and the order does not change the result.
			if(Loader.helpText == 0)
				Text.GetComponent<tk2dTextMesh>().text = "DANGER! MOVE LEFT" + "\n" + "OR RIGHT TO DODGE" + "\n" + "BETWEEN ADVERSARIES";
			else if(Loader.helpText == 1)
				Text.GetComponent<tk2dTextMesh>().text = "COMPLETE! ALL THE"  + "\n" + "MISSIONS IN ORDER TO" + "\n" + "INCREASE YOUR MULTIPLIER";
			else if(Loader.helpText == 4)
                Text.GetComponent<tk2dTextMesh>().text = "KEEP FALLING! FILL"  + "\n" + "THE BAR TO UNLOCK"   + "\n" + "PRIZES, POWER UPS"      + "\n" + "& MORE";
			else if(Loader.helpText == 3)
				Text.GetComponent<tk2dTextMesh>().text = "SPEED UP! TO ESCAPE" + "\n" + "FROM THE ENEMY"; 
			else if(Loader.helpText == 5)
				Text.GetComponent<tk2dTextMesh>().text = "REVIVE! USE HEARTS"  + "\n" + "TO GET A SECOND CHANCE";
			else if(Loader.helpText == 6)
				Text.GetComponent<tk2dTextMesh>().text = "USE COSTUMES! THE"   + "\n" + "STORE IS FULL OF THEM";
			else if(Loader.helpText == 7)
                Text.GetComponent<tk2dTextMesh>().text = "UPGRADE! REACH TO"     + "\n" + "MAX LV. YOUR NEW"   + "\n" + "POWER UPS IN THE STORE";
			else if(Loader.helpText == 8)
				Text.GetComponent<tk2dTextMesh>().text = "USE HEAD STARTS TO MAKE"    + "\n" + "YOUR FALL EASIER"; 
			else if(Loader.helpText == 9)
				Text.GetComponent<tk2dTextMesh>().text = "MASTER THE WEATHER!" + "\n" + "PLAY IN DIFFERENT" + "\n" + "LOCATIONS TO COLLECT" + "\n" + "WEATHER MEDALS";
			else if(Loader.helpText == 2)
				Text.GetComponent<tk2dTextMesh>().text = "GRAB POWER UPS TO MAKE" + "\n" + "YOUR FALL MORE EASY!";
		}
		else if(GameControl.languageSelection == 2)
		{
			// Spanish texts with opening exclamation marks. Tips 0 and 5 take four lines here,
			// against three and two for the same tips in English, so each string's break points
			// are set for its own wording and cannot be copied between languages.
			if(Loader.helpText == 0)
				Text.GetComponent<tk2dTextMesh>().text = "¡CUIDADO! MUÉVETE" + "\n" + "A LOS LADOS PARA" + "\n" + "ESQUIVAR A LOS" + "\n" + "ENEMIGOS";
			else if(Loader.helpText == 1)
				Text.GetComponent<tk2dTextMesh>().text = "¡COMPLETA! TODAS"  + "\n" + "LAS MISIONES PARA" + "\n" + "AUMENTAR EL"      + "\n" + "MULTIPLICADOR";
			else if(Loader.helpText == 4)
                Text.GetComponent<tk2dTextMesh>().text = "¡LLENA LA BARRA"  + "\n" + "PARA DESBLOQUEAR"    + "\n" + "PREMIOS, PODERES" + "\n" + "ESPECIALES Y MÁS!";
			else if(Loader.helpText == 3)
				Text.GetComponent<tk2dTextMesh>().text = "¡ACELERA! ¡PARA"     + "\n" + "ESCAPAR DEL ENEMIGO!"; 
			else if(Loader.helpText == 5)
				Text.GetComponent<tk2dTextMesh>().text = "¡RESUCITA! ¡USA EL" + "\n" + "CORAZÓN PARA"       + "\n" + "TENER UNA SEGUNDA" + "\n" + "OPORTUNIDAD!";
			else if(Loader.helpText == 6)
				Text.GetComponent<tk2dTextMesh>().text = "¡DISFRAZATE! LA TIENDA"  + "\n" + "ESTÁ LLENA DE ELLOS";
			else if(Loader.helpText == 7)
                Text.GetComponent<tk2dTextMesh>().text = "¡AUMENTA AL MÁXIMO"       + "\n" + "NIVEL DE TUS PODERES" + "\n" + "ESPECIALES EN LA TIENDA!";
			else if(Loader.helpText == 8)
				Text.GetComponent<tk2dTextMesh>().text = "¡INICIO RÁPIDO! USALOS"     + "\n" + "AL INICIO DEL JUEGO" + "\n" + "PARA HACER TU CAÍDA" + "\n" + "MÁS FÁCIL"; 
			else if(Loader.helpText == 9)
				Text.GetComponent<tk2dTextMesh>().text = "¡DOMINA LOS CLIMAS!" + "\n" + "JUEGA EN DIFERENTES"      + "\n" + "LUGARES PARA GANAR"     + "\n" + "MEDALLAS DEL CLIMA";
			else if(Loader.helpText == 2)
				Text.GetComponent<tk2dTextMesh>().text = "¡ATRAPA LOS PODERES ESPECIALES" + "\n" + "PARA FACILITAR TU CAÍDA!";
		}
		else if(GameControl.languageSelection == 3)
		{
			// French texts. Tip 4 uses three lines where English uses four, and tip 6 uses three
			// where English uses two. When a line is reworded, the "\n" positions in that string
			// have to be rechosen by hand.
			if(Loader.helpText == 0)
				Text.GetComponent<tk2dTextMesh>().text = "ATTENTION DÉPLACER" + "\n" + "VERS LE CÔTÉ POUR" + "\n" + "ESQUIVER LES"  + "\n" + "ADVERSAIRES";
			else if(Loader.helpText == 1)
				Text.GetComponent<tk2dTextMesh>().text = "REMPLIR TOUTES LES" + "\n" + "MISSIONS AFIN" + "\n" + "D'AUGMENTER VOTRE" + "\n" + "MULTIPLICATEUR";
			else if(Loader.helpText == 4)
                Text.GetComponent<tk2dTextMesh>().text = "GARDER LA CHUTE REMPLIR" + "\n" + "LA BARRE DE DÉBLOQUER DES"               + "\n" + "PRIX, BONUS ET PLUS ENCORE";
			else if(Loader.helpText == 3)
				Text.GetComponent<tk2dTextMesh>().text = "ACCÉLÉRER POUR"      + "\n" + "ÉCHAPPER À L'ENNEMI"; 
			else if(Loader.helpText == 5)
				Text.GetComponent<tk2dTextMesh>().text = "RETOUR UTILISER LES"  + "\n" + "CŒURS POUR OBTENIR" + "\n" + "UNE SECONDE CHANCE";
			else if(Loader.helpText == 6)
				Text.GetComponent<tk2dTextMesh>().text = "PERSONNALISATIONS"    + "\n" + "LE MAGASIN EST PLEIN" + "\n" + "D'ENTRE EUX!";
			else if(Loader.helpText == 7)
                Text.GetComponent<tk2dTextMesh>().text = "MISE A JOUR ATTEINDRE" + "\n" + "AU MAXIMUM LV VOS"    + "\n" + "NOUVEAUX BONUS DANS"   + "\n" + "LE MAGASIN";
			else if(Loader.helpText == 8)
				Text.GetComponent<tk2dTextMesh>().text = "AVANCE TÊTE COMMENCE" + "\n" + "À FAIRE USAGE DE" + "\n" + "VOTRE CHUTE PLUS FACILE"; 
			else if(Loader.helpText == 9)
				Text.GetComponent<tk2dTextMesh>().text = "MAITRISER LE TEMPS JOUER" + "\n" + "DANS DES ENDROITS"  + "\n" + "DIFFÉRENTS POUR COLLECTER" + "\n" + "DES MÉDAILLES";
			else if(Loader.helpText == 2)
				Text.GetComponent<tk2dTextMesh>().text = "REVENDICATIONS DES BONUS" + "\n" + "POUR FACILITER VOTRE AUTOMNE!";
		}
		else if(GameControl.languageSelection == 4)
		{
			// German texts. Some lines run longer than any English line: "UM IHREN FALL MEHR
			// EINFACH!" in tip 2 is 27 characters, while the longest English line, "INCREASE YOUR
			// MULTIPLIER", is 24. Line width therefore varies by language just as line count does.
			if(Loader.helpText == 0)
				Text.GetComponent<tk2dTextMesh>().text = "GEFAHR NACH LINKS" + "\n" + "ODER RECHTS, UM"   + "\n" + "ZWISCHEN GEGNERN" + "\n" + "AUSWEICHEN";
			else if(Loader.helpText == 1)
				Text.GetComponent<tk2dTextMesh>().text = "KOMPLETT ALLE MISSIONEN," + "\n" + "UM IHREN MULTIPLIKATOR" + "\n" + "ERHÖHEN";
			else if(Loader.helpText == 4)
                Text.GetComponent<tk2dTextMesh>().text = "KEEP FALLING FÜLLEN"  + "\n" + "DIE BAR ZU PREISEN,"     + "\n" + "POWERUPS UND MEHR"  + "\n" + "FREIZUSCHALTEN";
			else if(Loader.helpText == 3)
				Text.GetComponent<tk2dTextMesh>().text = "SPEED UP UM DEM" + "\n" + "FEIND ZU ENTKOMMEN"; 
			else if(Loader.helpText == 5)
				Text.GetComponent<tk2dTextMesh>().text = "WIEDERBELEBEN VERWENDEN" + "\n" + "HERZEN EINE ZWEITE" + "\n" + "CHANCE BEKOMMEN";
			else if(Loader.helpText == 6)
				Text.GetComponent<tk2dTextMesh>().text = "SPECIALS DER LADEN"  + "\n" + "IST VOLL DAVON";
			else if(Loader.helpText == 7)
                Text.GetComponent<tk2dTextMesh>().text = "UPGRADE ZU ERREICHEN"    + "\n" + "MAX LV. IHRE NEUE" + "\n" + "POWERUPS IN DEN LADEN!";
			else if(Loader.helpText == 8)
				Text.GetComponent<tk2dTextMesh>().text = "BLITZSTAR VERWENDEN" + "\n" + "KOPF BEGINNT, UM IHREN" + "\n" + "FALL LEICHTER"; 
			else if(Loader.helpText == 9)
				Text.GetComponent<tk2dTextMesh>().text = "MASTER DAS WETTER" + "\n" + "SPIELEN IN VERSCHIEDENEN" + "\n" + "ORTEN DES WETTERS" + "\n" + "MEDAILLEN ZU SAMMELN";
			else if(Loader.helpText == 2)
				Text.GetComponent<tk2dTextMesh>().text = "GREIFEN POWER-UPS," + "\n" + "UM IHREN FALL MEHR EINFACH!";
		}
		else if(GameControl.languageSelection == 5)
		{
			// Italian texts. Tip 4 here is split into five lines, more than any other string in
			// the method; everywhere else the most is four.
			if(Loader.helpText == 0)
				Text.GetComponent<tk2dTextMesh>().text = "PERICOLOI SPOSTARSI A" + "\n" + "SINISTRA OA DESTRA PER" + "\n" + "SCHIVARE TRA AVVERSARI";
			else if(Loader.helpText == 1)
				Text.GetComponent<tk2dTextMesh>().text = "COMPLETO  TUTTE LE MISSIONI" + "\n" + "IN MODO DA AUMENTARE" + "\n" + "IL VOSTRO MOLTIPLICATORE";
			else if(Loader.helpText == 4)
                Text.GetComponent<tk2dTextMesh>().text = "CONTINUANO A CADERE"    + "\n" + "RIEMPIRE LA BARRA PER" + "\n" + "SBLOCCARE PREMI,"     + "\n" + "POTENZIAMENTI E"       + "\n" + "ALTRO ANCORA";
			else if(Loader.helpText == 3)
				Text.GetComponent<tk2dTextMesh>().text = "SPEED UP PER SFUGGIRE" + "\n" + "AL NEMICO"; 
			else if(Loader.helpText == 5)
				Text.GetComponent<tk2dTextMesh>().text = "RESUSCITA UTILIZZARE I" + "\n" + "CUORI PER OTTENERE UNA" + "\n" + "SECONDA POSSIBILITÀ!";
			else if(Loader.helpText == 6)
				Text.GetComponent<tk2dTextMesh>().text = "PERSONALIZZAZIONI IL" + "\n" + "NEGOZIO È PIENO DI LORO";
			else if(Loader.helpText == 7)
                Text.GetComponent<tk2dTextMesh>().text = "UPGRADE ARRIVARE AD UN"  + "\n" + "MASSIMO DI LV. I NUOVI" + "\n" + "POTENZIAMENTI NEL NEGOZIO!";
			else if(Loader.helpText == 8)
				Text.GetComponent<tk2dTextMesh>().text = "TURBO USA LA TESTA" + "\n" + "INIZIA A FARE LA VOSTRA" + "\n" + "CADUTA PIÙ FACILE"; 
			else if(Loader.helpText == 9)
				Text.GetComponent<tk2dTextMesh>().text = "MASTER IL TEMPO SVOLGONO" + "\n" + "IN LUOGHI DIVERSI PER" + "\n" + "RACCOGLIERE MEDAGLIE METEO";
			else if(Loader.helpText == 2)
				Text.GetComponent<tk2dTextMesh>().text = "AFFERRARE POTENZIAMENTI PER" + "\n" + "RENDERE IL VOSTRO CADUTA"  + "\n" + "PIÙ FACILE!";
		}
		else if(GameControl.languageSelection == 6)
		{
			// A second set of Spanish texts, worded apart from the block for language 2. Only tip
			// 2 here opens with an inverted exclamation mark. An edit to a Spanish tip in one of
			// these blocks is not carried into the other.
			if(Loader.helpText == 0)
				Text.GetComponent<tk2dTextMesh>().text = "CUIDADO MUÉVETE A LOS" + "\n" + "LADOS PARA ESQUIVAR" + "\n" + "A LOS ENEMIGOS";
			else if(Loader.helpText == 1)
				Text.GetComponent<tk2dTextMesh>().text = "COMPLETA TODAS LAS"    + "\n" + "MISIONES PARA AUMENTAR" + "\n" + "EL MULTIPLICADOR";
			else if(Loader.helpText == 4)
                Text.GetComponent<tk2dTextMesh>().text = "SIGUE ESCAPANDO LLENA" + "\n" + "LA BARRA PARA DESBLOQUEAR" + "\n" + "PREMIOS, POTENCIADORES" + "\n" + "Y MÁS";
			else if(Loader.helpText == 3)
				Text.GetComponent<tk2dTextMesh>().text = "ACELERA PARA ESCAPAR" + "\n" + "DEL ENEMIGO"; 
			else if(Loader.helpText == 5)
				Text.GetComponent<tk2dTextMesh>().text = "RESUCITA UTILIZA EL" + "\n" + "CORAZÓN PARA TENER" + "\n" + "UNA SEGUNDA OPORTUNIDAD";
			else if(Loader.helpText == 6)
				Text.GetComponent<tk2dTextMesh>().text = "DISFRAZATE LA TIENDA" + "\n" + "ESTÁ LLENA DE ELLOS";
			else if(Loader.helpText == 7)
                Text.GetComponent<tk2dTextMesh>().text = "AUMENTA EL NIVEL DE TUS" + "\n" + "POTENCIADORES EN LA TIENDA";
			else if(Loader.helpText == 8)
				Text.GetComponent<tk2dTextMesh>().text = "INICIO RÁPIDO UTILIZALOS" + "\n" + "AL INICIO DEL JUEGO PARA" + "\n" + "HACER TU CAÍDA MÁS FÁCIL";
			else if(Loader.helpText == 9)
				Text.GetComponent<tk2dTextMesh>().text = "DOMINA LOS CLIMAS JUEGA" + "\n" + "EN DIFERENTES LUGARES" + "\n" + "PARA OBTENER"  + "\n" + "MEDALLAS CLIMÁTICAS";
			else if(Loader.helpText == 2)
				Text.GetComponent<tk2dTextMesh>().text = "¡ATRAPA LOS POTENCIADORES" + "\n" + "PARA FACILITAR TU CAÍDA!";
		}
		else if(GameControl.languageSelection == 7)
		{
			// Portuguese texts. Tips 6 and 7 are two lines each, and tip 5 fits "REVIVER USAR
			// CORAÇÕES PARA" into a single 26-character first line.
			if(Loader.helpText == 0)
				Text.GetComponent<tk2dTextMesh>().text = "PERIGO MOVER PARA" + "\n" + "A ESQUERDA OU PARA" + "\n" + "A DIREITA PARA DESVIAR" + "\n" + "ENTRE ADVERSÁRIOS";
			else if(Loader.helpText == 1)
				Text.GetComponent<tk2dTextMesh>().text = "COMPLETA TODAS AS MISSÕES" + "\n" + "A FIM DE AUMENTAR" + "\n" + "O SEU MULTIPLICADOR";
			else if(Loader.helpText == 4)
                Text.GetComponent<tk2dTextMesh>().text = "CONTINUAM CAINDO ENCHER" + "\n" + "A BARRA PARA DESTRAVAR" + "\n" + "PRÊMIOS, PODERES E"      + "\n" + "MUITO MAIS";
			else if(Loader.helpText == 3)
				Text.GetComponent<tk2dTextMesh>().text = "ACELERAR PARA" + "\n" + "ESCAPAR DO INIMIGO"; 
			else if(Loader.helpText == 5)
				Text.GetComponent<tk2dTextMesh>().text = "REVIVER USAR CORAÇÕES PARA" + "\n" + "TER UMA SEGUNDA CHANCE";
			else if(Loader.helpText == 6)
				Text.GetComponent<tk2dTextMesh>().text = "DISFARCES A LOJA"  + "\n" + "ESTÁ CHEIA DELES";
			else if(Loader.helpText == 7)
                Text.GetComponent<tk2dTextMesh>().text = "UPGRADE SEUS NOVOS" + "\n" + "PODERES NA LOJA";
			else if(Loader.helpText == 8)
				Text.GetComponent<tk2dTextMesh>().text = "VANTAGEM INICIAL CABEÇA DE" + "\n" + "USO COMEÇA A FAZER A SUA" + "\n" + "QUEDA MAIS FÁCIL"; 
			else if(Loader.helpText == 9)
				Text.GetComponent<tk2dTextMesh>().text = "DOMINE O TEMPO JOGAR EM" + "\n" + "DIFERENTES LOCAIS PARA" + "\n" + "COLETAR MEDALHAS"  + "\n" + "DE TEMPO";
			else if(Loader.helpText == 2)
				Text.GetComponent<tk2dTextMesh>().text = "PEGAR PODERES PARA FAZER" + "\n" + "A SUA QUEDA MAIS FÁCIL!";
		}
		else if(GameControl.languageSelection == 8)
		{
			// Russian texts in Cyrillic. One font is applied after the dispatch whatever the
			// language, so that font has to supply these letters as well as the accented Latin,
			// Japanese, Korean and Chinese characters used by other blocks, or those characters
			// cannot be drawn.
			if(Loader.helpText == 0)
				Text.GetComponent<tk2dTextMesh>().text = "ОПАСНО ПЕРЕМЕЩЕНИЯ" + "\n" + "ВЛЕВО ИЛИ ВПРАВО, ЧТОБЫ" + "\n" + "УКЛОНИТЬСЯ МЕЖДУ"  + "\n" + "ПРОТИВНИКАМИ";
			else if(Loader.helpText == 1)
				Text.GetComponent<tk2dTextMesh>().text = "ПОЛНЫЙ ВСЕ МИССИИ ДЛЯ" + "\n" + "ТОГО, ЧТОБЫ УВЕЛИЧИТЬ" + "\n" + "МНОЖИТЕЛЬ";
			else if(Loader.helpText == 4)
                Text.GetComponent<tk2dTextMesh>().text = "ПАДАТЬ ЗАПОЛНИТЬ БАР" + "\n" + "ЧТОБЫ РАЗБЛОКИРОВАТЬ" + "\n" + "ПРИЗЫ, БОНУСЫ И БОЛЕЕ";
			else if(Loader.helpText == 3)
				Text.GetComponent<tk2dTextMesh>().text = "УСКОРИТЬ ЧТОБЫ" + "\n" + "СПАСТИСЬ ОТ ВРАГА"; 
			else if(Loader.helpText == 5)
				Text.GetComponent<tk2dTextMesh>().text = "ВОЗРОДИТЬ ИСПОЛЬЗОВАТЬ" + "\n" + "СЕРДЦАХ, ЧТОБЫ ПОЛУЧИТЬ" + "\n" + "ВТОРОЙ ШАНС";
			else if(Loader.helpText == 6)
				Text.GetComponent<tk2dTextMesh>().text = "ИСПОЛЬЗОВАНИЕ КОСТЮМЫ" + "\n" + "В МАГАЗИНЕ ИХ ПОЛНО";
			else if(Loader.helpText == 7)
                Text.GetComponent<tk2dTextMesh>().text = "УВЕЛИЧИВАЕТСЯ НОВЫХ" + "\n" + "БОНУСОВ В МАГАЗИНЕ";
			else if(Loader.helpText == 8)
				Text.GetComponent<tk2dTextMesh>().text = "БЫСТРО ИСПОЛЬЗОВАНИЕ"  + "\n" + "ГОЛОВА НАЧИНАЕТ ДЕЛАТЬ" + "\n" + "ВАШЕ ПАДЕНИЕ" + "\n" + "БОЛЕЕ ЛЕГКИМ";
			else if(Loader.helpText == 9)
				Text.GetComponent<tk2dTextMesh>().text = "МАСТЕР ПОГОДА ИГРАТЬ В" + "\n" + "РАЗНЫХ МЕСТАХ, ЧТОБЫ" + "\n" + "СОБРАТЬ ПОГОДА" + "\n" + "МЕДАЛЕЙ";
			else if(Loader.helpText == 2)
				Text.GetComponent<tk2dTextMesh>().text = "ЗАХВАТИТЬ, ЧТОБЫ УСИЛЕНИЯ"   + "\n" + "ВАШЕ ПАДЕНИЕ БОЛЕЕ ЛЕГКИМ!";
		}
		else if(GameControl.languageSelection == 9)
		{
			// Dutch texts. No tip here goes past three lines, and tip 0 opens with "GEVAAR NAAR
			// LINKS OF RECHTS", a 27-character line.
			if(Loader.helpText == 0)
                Text.GetComponent<tk2dTextMesh>().text = "GEVAAR NAAR LINKS OF RECHTS" + "\n" + "TE ONTWIJKEN TUSSEN"       + "\n" + "TEGENSTANDERS";
			else if(Loader.helpText == 1)
				Text.GetComponent<tk2dTextMesh>().text = "COMPLETE ALLE MISSIES OM UW" + "\n" + "MULTIPLIER TE VERHOGEN";
			else if(Loader.helpText == 4)
                Text.GetComponent<tk2dTextMesh>().text = "KEEP FALLING VUL DE BAR OM" + "\n" + "PRIJZEN, POWERUPS EN MEER" + "\n" + "TE OPENEN";
			else if(Loader.helpText == 3)
				Text.GetComponent<tk2dTextMesh>().text = "SPEED UP OM TE ONTSNAPPEN" + "\n" + "AAN DE VIJAND"; 
			else if(Loader.helpText == 5)
				Text.GetComponent<tk2dTextMesh>().text = "HERLEVE GEBRUIK MAKEN VAN" + "\n" + "HARTEN OM EEN TWEEDE KANS" + "\n" + "TE KRIJGEN";
			else if(Loader.helpText == 6)
				Text.GetComponent<tk2dTextMesh>().text = "GEBRUIK KOSTUUMS DE WINKEL" + "\n" + "STAAT ER VOL MEE";
			else if(Loader.helpText == 7)
                Text.GetComponent<tk2dTextMesh>().text = "UPGRADE UW NIEUWE" + "\n" + "POWERUPS IN DE WINKEL";
			else if(Loader.helpText == 8)
				Text.GetComponent<tk2dTextMesh>().text = "VOORSPRONG GEBRUIK HOOFD"  + "\n" + "BEGINT OM UW VAL" + "\n" + "GEMAKKELIJKER"; 
			else if(Loader.helpText == 9)
				Text.GetComponent<tk2dTextMesh>().text = "MASTER HET WEER SPELEN OP" + "\n" + "VERSCHILLENDE LOCATIES WEER" + "\n" + "MEDAILLES TE VERZAMELEN";
			else if(Loader.helpText == 2)
				Text.GetComponent<tk2dTextMesh>().text = "GRIJPEN POWER-UPS OM" + "\n" + "UW VAL GEMAKKELIJKER!";
		}
		else if(GameControl.languageSelection == 10)
		{
			// Japanese texts. The "\n" positions are fixed inside the strings, and in tips 2, 4
			// and 5 they fall in the middle of a word, so the bubble shows the break exactly where
			// the string puts it.
			if(Loader.helpText == 0)
				Text.GetComponent<tk2dTextMesh>().text = "危険！" + "\n" + "敵との間でかわす移動左または右";
			else if(Loader.helpText == 1)
				Text.GetComponent<tk2dTextMesh>().text = "仕上げる！" + "\n" + "あなたの乗数を増やすために" + "\n" + "すべてのミッション";
			else if(Loader.helpText == 4)
                Text.GetComponent<tk2dTextMesh>().text = "落ち続ける！" + "\n" + "賞品、パワーアップ＆その他のロッ" + "\n" + "クを解除するためにバーを埋める";
			else if(Loader.helpText == 3)
				Text.GetComponent<tk2dTextMesh>().text = "スピードアップ！" + "\n" + "敵から逃れるために";
			else if(Loader.helpText == 5)
				Text.GetComponent<tk2dTextMesh>().text = "生き返る！" + "\n" + "二度目のチャンスを得" + "\n" + "るために心を使う";
			else if(Loader.helpText == 6)
				Text.GetComponent<tk2dTextMesh>().text = "衣装を使用してください！" + "\n" + "店はそれらの完全である";
			else if(Loader.helpText == 7)
                Text.GetComponent<tk2dTextMesh>().text = "アップグレード！" + "\n" + "ストア内の新しいパワーアップ";
			else if(Loader.helpText == 8)
				Text.GetComponent<tk2dTextMesh>().text = "クイックスタート！" + "\n" + "使用ヘッドはあなたの秋をより容易に" + "\n" + "するために開始"; 
			else if(Loader.helpText == 9)
				Text.GetComponent<tk2dTextMesh>().text = "天気をマスター！" + "\n" + "メダル気候に勝つために別の場所で遊ぶ";
			else if(Loader.helpText == 2)
				Text.GetComponent<tk2dTextMesh>().text = "あなたの秋をより容易にす" + "\n" + "るためにパワーアップをつかむ";
		}
		else if(GameControl.languageSelection == 11)
		{
			// Korean texts. Tips 3, 6 and 7 are single strings with no "\n", so each shows as one
			// line as written.
			if(Loader.helpText == 0)
				Text.GetComponent<tk2dTextMesh>().text = "위험! 적 사이에 피로" + "\n" + "이동 왼쪽이나 오른쪽으로";
			else if(Loader.helpText == 1)
				Text.GetComponent<tk2dTextMesh>().text = "완료! 당신의 배율을 증가하기" + "\n"+ "위해 모든 임무";
			else if(Loader.helpText == 4)
                Text.GetComponent<tk2dTextMesh>().text = "떨어지! 상품, 파워 업 및 기타의" + "\n" + "잠금을 해제하기 위해 줄을 입력";
			else if(Loader.helpText == 3)
				Text.GetComponent<tk2dTextMesh>().text = "속도! 적에서 탈출하려면";
			else if(Loader.helpText == 5)
				Text.GetComponent<tk2dTextMesh>().text = "부활! 두 번째 기회를 얻을" + "\n" + "마음을 사용하여";
			else if(Loader.helpText == 6)
				Text.GetComponent<tk2dTextMesh>().text = "의상을 사용! 가게 그들 가득";
			else if(Loader.helpText == 7)
                Text.GetComponent<tk2dTextMesh>().text = "증가!가게에서 전력 업의 수준";
			else if(Loader.helpText == 8)
				Text.GetComponent<tk2dTextMesh>().text = "시작 머리! 사용 머리는"  + "\n" + "가을에 더 쉽게 시작"; 
			else if(Loader.helpText == 9)
				Text.GetComponent<tk2dTextMesh>().text = "날씨를 습득! 날씨 메달을" + "\n" + "수집하기 위해 다른"+ "\n" + "위치에서 재생";
			else if(Loader.helpText == 2)
				Text.GetComponent<tk2dTextMesh>().text = "당신의 가을보다 쉽게하기"  + "\n" + "위해 전원 를 잡아!";
		}
		else if(GameControl.languageSelection == 12)
		{
			// Chinese texts. Tips 0, 2, 3, 5, 6 and 7 are single strings without "\n", and the
			// rest have two lines each.
			if(Loader.helpText == 0)
				Text.GetComponent<tk2dTextMesh>().text = "危险！向左或向右移动躲避对手之间";
			else if(Loader.helpText == 1)
				Text.GetComponent<tk2dTextMesh>().text = "完成！ 所有的任务," + "\n" + "以提高您的乘数";
			else if(Loader.helpText == 4)
                Text.GetComponent<tk2dTextMesh>().text = "不断下跌！" + "\n" + "填写栏解锁奖，大功率";
			else if(Loader.helpText == 3)
				Text.GetComponent<tk2dTextMesh>().text = "加快！要逃跑的敌人"; 
			else if(Loader.helpText == 5)
				Text.GetComponent<tk2dTextMesh>().text = "复兴！使用心得到第二次机会";
			else if(Loader.helpText == 6)
				Text.GetComponent<tk2dTextMesh>().text = "使用服装！他们存储已满";
			else if(Loader.helpText == 7)
                Text.GetComponent<tk2dTextMesh>().text = "升级！您新的电源商店";
			else if(Loader.helpText == 8)
				Text.GetComponent<tk2dTextMesh>().text = "先声夺人!" + "\n" + "使用头开始让你的秋天更容易"; 
			else if(Loader.helpText == 9)
				Text.GetComponent<tk2dTextMesh>().text = "掌握天气！" + "\n" + "玩在不同的地方收集气象奖牌";
			else if(Loader.helpText == 2)
				Text.GetComponent<tk2dTextMesh>().text = "抢功，更容易使你的坠落";
		}
		// Runs whichever branch matched, and also when none did. The font is set after the text so
		// that both changes go into the single Commit that follows.
		Text.GetComponent<tk2dTextMesh>().font = MainCamera.SelectedFont.data;
		// Commit applies the text and font set above to the mesh in one rebuild, instead of once
		// for each property change.
		Text.GetComponent<tk2dTextMesh>().Commit();
	}


}
