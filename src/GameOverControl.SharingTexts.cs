/*
 * Builds the localized share messages for the game-over screen, restyles its text meshes with the
 * selected fonts, and starts the star sequence. UpdateSharingTexts reads
 * GameControl.languageSelection and GameControl.scoreMeters and writes fourteen fields: a Facebook
 * text and a Twitter text for each of seven weathers. UpdateFonts pushes MainCamera's selected
 * fonts into the title, number and price-tag meshes. StartStars launches StartStarsCoroutine on
 * this component. The sharing texts copy scoreMeters at call time, so they show the final distance
 * only if rebuilt after the score stops changing.
 */
using UnityEngine;

public partial class GameOverControl : MonoBehaviour
{

	/// <summary>
	/// Languages 1 to 12 each have a branch. Any other languageSelection matches none and leaves
	/// all fourteen fields holding whatever they held before. Every branch assigns the same
	/// fourteen fields in the same weather order (day, night, snowy, rainy, cloudy, stormy, windy),
	/// which is also the order CelebrateWeather numbers its medals 0 to 6.
	/// </summary>
	void UpdateSharingTexts(){
		// Branch 1 holds the English texts. In each pair the Facebook sentence ends with the
		// game's name, while the Twitter sentence puts a handle in that place and appends a
		// hashtag and a link.
		if (GameControl.languageSelection == 1) {
		
			facebookDayText = "I reached " + GameControl.scoreMeters + " meters. Hoping for more beautiful days like this one on Sky Hero";
			twitterDayText = "I reached " + GameControl.scoreMeters + " meters. Hoping for more beautiful days like this one on @gamestudio #SkyHero - http://share.example";
		
			// Each assignment replaces the field outright, so calling this method again after the
			// score changes overwrites the earlier number rather than adding to it.
			facebookNightText = "I reached " + GameControl.scoreMeters + " meters looking for that starry night on Sky Hero";
			twitterNightText = "I reached " + GameControl.scoreMeters + " meters looking for that starry night on @gamestudio #SkyHero - http://share.example";
		
			facebookSnowyText = " I reached " + GameControl.scoreMeters + " meters freezing and without feeling my fingers because of the snow on Sky Hero";
			twitterSnowyText = "I reached " + GameControl.scoreMeters + " meters freezing and without feeling my fingers because of the snow on @gamestudio #SkyHero - http://share.example";
		
			facebookRainyText = " I reached " + GameControl.scoreMeters + " meters soaking wet because of the rain on Sky Hero";
			twitterRainyText = " I reached " + GameControl.scoreMeters + " meters soaking wet because of the rain on @gamestudio #SkyHero - http://share.example";
		
			facebookCloudyText = "I reached " + GameControl.scoreMeters + " meters and where is the sun? on Sky Hero";
			twitterCloudyText = "I reached " + GameControl.scoreMeters + " meters and where is the sun? on @gamestudio #SkyHero - http://share.example";
		
			facebookStormyText = " I reached " + GameControl.scoreMeters + " meters slightly scared because of the crashing thunder on Sky Hero";
			twitterStormyText = "I reached " + GameControl.scoreMeters + " meters slightly scared because of the crashing thunder on @gamestudio #SkyHero - http://share.example";
		
			facebookWindyText = " I reached " + GameControl.scoreMeters + " meters disheveled because of the breeze on Sky Hero";
			twitterWindyText = "I reached " + GameControl.scoreMeters + " meters disheveled because of the breeze on @gamestudio #SkyHero - http://share.example";
		} else if (GameControl.languageSelection == 2) {

			// Branch 2 holds Spanish texts. The number sits between the verb and "metros", and the
			// Facebook/Twitter split follows branch 1.
			facebookDayText = "Conseguí " + GameControl.scoreMeters + " metros. Espero tener más días así en Sky Hero";
			twitterDayText = "Conseguí " + GameControl.scoreMeters + " metros. Espero tener más días así en @gamestudio #SkyHero - http://share.example";
		
			facebookNightText = "Conseguí " + GameControl.scoreMeters + " metros en busca de una noche estrellada en Sky Hero";
			twitterNightText = "Conseguí " + GameControl.scoreMeters + " metros en busca de una noche estrellada en @gamestudio #SkyHero - http://share.example";

			facebookSnowyText = "Conseguí " + GameControl.scoreMeters + " metros pasando frío y sin sentirme los dedos por la nieve en Sky Hero";
			twitterSnowyText = "Conseguí " + GameControl.scoreMeters + " metros pasando frío y sin sentirme los dedos por la nieve en @gamestudio #SkyHero - http://share.example";

			facebookRainyText = "Conseguí " + GameControl.scoreMeters + " metros empapándome por la lluvia en Sky Hero";
			twitterRainyText = "Conseguí " + GameControl.scoreMeters + " metros empapándome por la lluvia en @gamestudio #SkyHero - http://share.example";

			// Here the Twitter cloudy text closes its question after the handle, so the hashtag
			// and link follow the question mark.
			facebookCloudyText = "Conseguí " + GameControl.scoreMeters + " metros, ¿y donde está el sol en Sky Hero?";
			twitterCloudyText =  "Conseguí " + GameControl.scoreMeters + " metros, ¿y donde está el sol en @gamestudio? #SkyHero - http://share.example";

			facebookStormyText = "Conseguí " + GameControl.scoreMeters + " metros y me asusté un poco por los truenos en Sky Hero";
			twitterStormyText = "Conseguí " + GameControl.scoreMeters + " metros y me asusté un poco por los truenos en @gamestudio #SkyHero - http://share.example";

			facebookWindyText =  "Conseguí " + GameControl.scoreMeters + " metros y acabé bastante despeinado por el viento en Sky Hero";
			twitterWindyText = "Conseguí " + GameControl.scoreMeters + " metros y acabé bastante despeinado por el viento en @gamestudio #SkyHero - http://share.example";

		} else if (GameControl.languageSelection == 3) {
			// Branch 3 holds French texts. Each sentence opens with the same verb phrase before
			// the number, and "mètres" follows it.
			facebookDayText = "J'ai atteint " + GameControl.scoreMeters + " mètres en espérant. Que je temps ne bougera pas sur Sky Hero";
			twitterDayText = "J'ai atteint " + GameControl.scoreMeters + " mètres en espérant. Que je temps ne bougera pas sur @gamestudio #SkyHero - http://share.example";
		
			facebookNightText = "J'ai atteint " + GameControl.scoreMeters + " mètres, vivement la nuit prochaine sur Sky Hero";
			twitterNightText = "J'ai atteint " + GameControl.scoreMeters + " mètres, vivement la nuit prochaine sur @gamestudio #SkyHero - http://share.example";

			facebookSnowyText = " J'ai atteint " + GameControl.scoreMeters + " mètres les doigts complètement gelés sur Sky Hero";
			twitterSnowyText = " J'ai atteint " + GameControl.scoreMeters + " mètres les doigts complètement gelés sur @gamestudio #SkyHero - http://share.example";

			facebookRainyText = "J'ai atteint " + GameControl.scoreMeters + " mètres complètement trempé sur Sky Hero";
			twitterRainyText = "J'ai atteint " + GameControl.scoreMeters + " mètres complètement trempé sur @gamestudio #SkyHero - http://share.example";

			facebookCloudyText = "J'ai atteint " + GameControl.scoreMeters + " mètres, et où est le soleil sur Sky Hero?";
			twitterCloudyText =  "J'ai atteint " + GameControl.scoreMeters + " metroset, où est le soleil sur @gamestudio? #SkyHero - http://share.example";

			facebookStormyText = "J'ai atteint " + GameControl.scoreMeters + " mètres un peu méfiant du tonnerre qui gronde sur Sky Hero";
			twitterStormyText = "J'ai atteint " + GameControl.scoreMeters + " mètres un peu méfiant du tonnerre qui gronde sur @gamestudio #SkyHero - http://share.example";

			facebookWindyText =  "J'ai atteint " + GameControl.scoreMeters + " mètres les cheveux dans le vent sur Sky Hero";
			twitterWindyText = "J'ai atteint " + GameControl.scoreMeters + " mètres les cheveux dans le vent sur @gamestudio #SkyHero - http://share.example";

		} else if (GameControl.languageSelection == 4) {
			// Branch 4 holds German texts. The number sits between "Ich habe" and "meter", and the
			// Twitter variants keep the handle inside the sentence before the hashtag and link.
			facebookDayText = "Ich habe " + GameControl.scoreMeters + " meter freue mich schon auf viele weitere sonnentage in Sky Hero";
			twitterDayText = "Ich habe " + GameControl.scoreMeters + " meter freue mich schon auf viele weitere sonnentage in @gamestudio #SkyHero - http://share.example";

			facebookNightText = "Ich habe " + GameControl.scoreMeters + " meter dabei in den sternenhimmel von Sky Hero geschaut";
			twitterNightText = "Ich habe " + GameControl.scoreMeters + " meter dabei in den sternenhimmel von @gamestudio geschaut #SkyHero - http://share.example";

			facebookSnowyText = " Ich habe " + GameControl.scoreMeters + " meter, obwohl ich bei diesem schnee in Sky Hero meine finger kaum gespürt habe";
			twitterSnowyText = " Ich habe " + GameControl.scoreMeters + " meter, obwohl ich bei diesem schnee in @gamestudio meine finger kaum gespürt habe #SkyHero - http://share.example";

			facebookRainyText = "Ich habe " + GameControl.scoreMeters + " meter bin dabei im regen von Sky Hero pitschnass geworden";
			twitterRainyText = "Ich habe " + GameControl.scoreMeters + " meter bin dabei im regen von @gamestudio pitschnass geworden #SkyHero - http://share.example";

			facebookCloudyText = "Ich habe " + GameControl.scoreMeters + " meter, und wo ist die sonne am Sky Hero?";
			twitterCloudyText =  "Ich habe " + GameControl.scoreMeters + " meter, und wo ist die sonne am @gamestudio? #SkyHero - http://share.example";

			facebookStormyText = "Ich habe " + GameControl.scoreMeters + " meter, obwohl mir der donner in Sky Hero doch ein bisschen angst gemacht hat";
			twitterStormyText = "Ich habe " + GameControl.scoreMeters + " meter, obwohl mir der donner in @gamestudio doch ein bisschen angst gemacht hat #SkyHero - http://share.example";

			facebookWindyText =  "Ich habe " + GameControl.scoreMeters + " meter geschafft, zerzaust vom wind in Sky Hero";
			twitterWindyText = "Ich habe " + GameControl.scoreMeters + " meter geschafft, zerzaust vom wind in @gamestudio #SkyHero - http://share.example";

		} else if (GameControl.languageSelection == 5) {
			// Branch 5 holds Italian texts. They use "metri" after the number, and the
			// Facebook/Twitter split follows branch 1.
			facebookDayText = "Ho raggiunto " + GameControl.scoreMeters + " metri sperando di avere altre giornate belle come questa qui su Sky Hero";
			twitterDayText = "Ho raggiunto " + GameControl.scoreMeters + " metri sperando di avere altre giornate belle come questa qui su @gamestudio #SkyHero - http://share.example";
			
			facebookNightText = "Ho raggiunto " + GameControl.scoreMeters + " metri cercando la notte stellata su Sky Hero";
			twitterNightText = "Ho raggiunto " + GameControl.scoreMeters + " metri cercando la notte stellata su @gamestudio #SkyHero - http://share.example";
			
			facebookSnowyText = "Ho raggiunto " + GameControl.scoreMeters + " metri al gelo e senza sentirmi più le dita a causa della neve su Sky Hero";
			twitterSnowyText = "Ho raggiunto " + GameControl.scoreMeters + " metri al gelo e senza sentirmi più le dita a causa della neve su @gamestudio #SkyHero - http://share.example";
			
			facebookRainyText = "Ho raggiunto " + GameControl.scoreMeters + " metri completamente bagnato di pioggia su Sky Hero";
			twitterRainyText = "Ho raggiunto " + GameControl.scoreMeters + " metri completamente bagnato di pioggia su @gamestudio #SkyHero - http://share.example";
			
			facebookCloudyText = "Ho raggiunto " + GameControl.scoreMeters + " metri, e dove si trova il sole su Sky Hero?";
			twitterCloudyText =  "Ho raggiunto " + GameControl.scoreMeters + " metri, e dove si trova il sole su @gamestudio? #SkyHero - http://share.example";
			
			facebookStormyText = " Ho raggiunto " + GameControl.scoreMeters + " metri un po' spaventato dai fulmini su Sky Hero";
			twitterStormyText = "Ho raggiunto " + GameControl.scoreMeters + " metri un po' spaventato dai fulmini su @gamestudio #SkyHero - http://share.example";
			
			facebookWindyText =  "Ho raggiunto " + GameControl.scoreMeters + " metri con i capelli in disordine per la brezza su Sky Hero";
			twitterWindyText = "Ho raggiunto " + GameControl.scoreMeters + " metri con i capelli in disordine per la brezza su @gamestudio #SkyHero - http://share.example";
			
		} else if (GameControl.languageSelection == 6) {
			// Branch 6 also holds Spanish texts, nearly identical to branch 2. Any change to the
			// Spanish wording has to be made in both branches to keep them aligned.
			facebookDayText = "Conseguí " + GameControl.scoreMeters + " metros. Espero tener más días así en Sky Hero";
			twitterDayText = "Conseguí " + GameControl.scoreMeters + " metros. Espero tener más días así en @gamestudio #SkyHero - http://share.example";
			
			facebookNightText = "Conseguí " + GameControl.scoreMeters + " metros en busca de una noche estrellada en Sky Hero";
			twitterNightText = "Conseguí " + GameControl.scoreMeters + " metros en busca de una noche estrellada en @gamestudio #SkyHero - http://share.example";
			
			facebookSnowyText = "Conseguí " + GameControl.scoreMeters + " metros pasando frío y sin sentirme los dedos por la nieve en Sky Hero";
			twitterSnowyText = "Conseguí " + GameControl.scoreMeters + " metros pasando frío y sin sentirme los dedos por la nieve en @gamestudio #SkyHero - http://share.example";
			
			facebookRainyText = "Conseguí " + GameControl.scoreMeters + " metros empapándome por la lluvia en Sky Hero";
			twitterRainyText = "Conseguí " + GameControl.scoreMeters + " metros empapándome por la lluvia en @gamestudio #SkyHero - http://share.example";
			
			facebookCloudyText = "Conseguí " + GameControl.scoreMeters + " metros, ¿y donde está el sol en Sky Hero?";
			twitterCloudyText =  "Conseguí " + GameControl.scoreMeters + " metroset, ¿y donde está el sol en @gamestudio? #SkyHero - http://share.example";
			
			facebookStormyText = "Conseguí " + GameControl.scoreMeters + " metros y me asusté un poco por los truenos en Sky Hero";
			twitterStormyText = "Conseguí  " + GameControl.scoreMeters + " metros y me asusté un poco por los truenos en @gamestudio #SkyHero - http://share.example";
			
			facebookWindyText =  "Conseguí " + GameControl.scoreMeters + " metros y acabé bastante despeinado por el viento en Sky Hero";
			twitterWindyText = "Conseguí " + GameControl.scoreMeters + " metros y acabé bastante despeinado por el viento en @gamestudio #SkyHero - http://share.example";

		} else if (GameControl.languageSelection == 7) {
			// Branch 7 holds Portuguese texts. They use "metros" after the number, and the Twitter
			// variants replace the game's name with the handle.
			facebookDayText = "Eu alcancei " + GameControl.scoreMeters + " metros torcendo por mais dias bonitos como este no Sky Hero";
			twitterDayText = "Eu alcancei " + GameControl.scoreMeters + " metros torcendo por mais dias bonitos como este no @gamestudio #SkyHero - http://share.example";
			
			facebookNightText = "Eu alcancei " + GameControl.scoreMeters + " metros esperando por aquela noite estrelada no Sky Hero";
			twitterNightText = "Eu alcancei " + GameControl.scoreMeters + " metros esperando por aquela noite estrelada no @gamestudio #SkyHero - http://share.example";
			
			facebookSnowyText = "Eu alcancei " + GameControl.scoreMeters + " metros congelando e sem sentir os dedos por conta da neve no Sky Hero";
			twitterSnowyText = "Eu alcancei " + GameControl.scoreMeters + " metros congelando e sem sentir os dedos por conta da neve no @gamestudio #SkyHero - http://share.example";
			
			facebookRainyText = " Eu alcancei " + GameControl.scoreMeters + " metros ensopado por causa da chuva no Sky Hero";
			twitterRainyText = "Eu alcancei " + GameControl.scoreMeters + " metros ensopado por causa da chuva no @gamestudio #SkyHero - http://share.example";
			
			facebookCloudyText = " Eu alcancei " + GameControl.scoreMeters + " metros, e onde está o sol no Sky Hero?";
			twitterCloudyText =  "Eu alcancei " + GameControl.scoreMeters + " metros, e onde está o sol no @gamestudio? #SkyHero - http://share.example";
			
			facebookStormyText = "Eu alcancei " + GameControl.scoreMeters + " metros com um pouco de medo por causa dos trovões no Sky Hero";
			twitterStormyText = "Eu alcancei " + GameControl.scoreMeters + " metros com um pouco de medo por causa dos trovões no @gamestudio #SkyHero - http://share.example";
			
			facebookWindyText =  "Eu alcancei " + GameControl.scoreMeters + " metros descabelado por conta do vento no Sky Hero";
			twitterWindyText = "Eu alcancei " + GameControl.scoreMeters + " metros descabelado por conta do vento no @gamestudio #SkyHero - http://share.example";

		
		} else if (GameControl.languageSelection == 8) {
			// Branch 8 holds Russian texts. The number is followed by the abbreviated unit "м" and
			// a comma.
			facebookDayText = "Мне удалось достигнуть " + GameControl.scoreMeters + " м, в надежде провести еще больше прекрасных деньков, подобных этому, в игре Sky Hero";
			twitterDayText = "Мне удалось достигнуть " + GameControl.scoreMeters + " м, в надежде провести еще больше прекрасных деньков, подобных этому, в игре @gamestudio #SkyHero - http://share.example";
			
			facebookNightText = "Мне удалось достигнуть " + GameControl.scoreMeters + " м, наслаждаясь видом звездной ночи в игре Sky Hero";
			twitterNightText = "Мне удалось достигнуть " + GameControl.scoreMeters + " м, наслаждаясь видом звездной ночи в игре @gamestudio #SkyHero - http://share.example";
			
			facebookSnowyText = "Мне удалось достигнуть " + GameControl.scoreMeters + " м, замерзая и с немеющими пальцами в игре Sky Hero";
			twitterSnowyText = "Мне удалось достигнуть " + GameControl.scoreMeters + " м, замерзая и с немеющими пальцами в игре @gamestudio #SkyHero - http://share.example";
			
			facebookRainyText = "Мне удалось достигнуть " + GameControl.scoreMeters + " м, промокнув насквозь из-за дождя в игре Sky Hero";
			twitterRainyText = "Мне удалось достигнуть " + GameControl.scoreMeters + " м, промокнув насквозь из-за дождя в игре @gamestudio #SkyHero - http://share.example";
			
			facebookCloudyText = "Мне удалось достигнуть " + GameControl.scoreMeters + " м, где солнце на Sky Hero?";
			// This Twitter text ends at the handle and question mark, without the hashtag and link
			// the other texts in this branch carry.
			twitterCloudyText =  "Мне удалось достигнуть " + GameControl.scoreMeters + " м, где солнце на @gamestudio?";
			
			facebookStormyText = "Мне удалось достигнуть " + GameControl.scoreMeters + " м, слегка перепугавшись из-за раскатов грома в игре Sky Hero";
			twitterStormyText = "Мне удалось достигнуть " + GameControl.scoreMeters + " м, слегка перепугавшись из-за раскатов грома в игре @gamestudio #SkyHero - http://share.example";
			
			facebookWindyText =  "Мне удалось достигнуть " + GameControl.scoreMeters + " м, потрепанным ветром в игре Sky Hero";
			twitterWindyText = "Мне удалось достигнуть " + GameControl.scoreMeters + " м, потрепанным ветром в игре @gamestudio #SkyHero - http://share.example";
		
		} else if (GameControl.languageSelection == 9) {
			// Branch 9 holds Dutch texts. They use "meter" after the number, and the
			// Facebook/Twitter split follows branch 1.
			facebookDayText = "Ik heb " + GameControl.scoreMeters + " meter op zoek naar nog meer zonnige dagen als deze in Sky Hero";
			twitterDayText = "Ik heb " + GameControl.scoreMeters + " meter op zoek naar nog meer zonnige dagen als deze in @gamestudio #SkyHero - http://share.example";
			
			facebookNightText = "Ik heb " + GameControl.scoreMeters + " meter op zoek naar een sterrenhemel in Sky Hero";
			twitterNightText = "Ik heb " + GameControl.scoreMeters + " meter op zoek naar een sterrenhemel in @gamestudio #SkyHero - http://share.example";
			
			facebookSnowyText = "Ik heb " + GameControl.scoreMeters + " meter en ben tot op het bot verkleumd vanwege de sneeuw in Sky Hero";
			twitterSnowyText = "Ik heb " + GameControl.scoreMeters + " meter en ben tot op het bot verkleumd vanwege de sneeuw in @gamestudio #SkyHero - http://share.example";
			
			facebookRainyText = " Ik heb " + GameControl.scoreMeters + " meter en ben helemaal doorweekt vanwege de regen in Sky Hero";
			twitterRainyText = " Ik heb " + GameControl.scoreMeters + " meter en ben helemaal doorweekt vanwege de regen in @gamestudio #SkyHero - http://share.example";
			
			facebookCloudyText = " Ik heb " + GameControl.scoreMeters + " meter, waar is de zon op Sky Hero?";
			twitterCloudyText =  " Ik heb " + GameControl.scoreMeters + " meter, waar is de zon op @gamestudio? #SkyHero - http://share.example";
			
			facebookStormyText = "Ik heb " + GameControl.scoreMeters + " meter maar was een tikkeltje onder de indruk van het donderende onweer in Sky Hero";
			twitterStormyText = "Ik heb " + GameControl.scoreMeters + " meter maar was een tikkeltje onder de indruk van het donderende onweer in @gamestudio #SkyHero - http://share.example";
			
			facebookWindyText =  "Ik heb " + GameControl.scoreMeters + " meter en ben volkomen van mijn sokken gewaaid vanwege de wind in Sky Hero";
			twitterWindyText = "Ik heb " + GameControl.scoreMeters + " meter en ben volkomen van mijn sokken gewaaid vanwege de wind in @gamestudio #SkyHero - http://share.example";
			
		} else if (GameControl.languageSelection == 10) {
			// Branch 10 holds Japanese texts. Each sentence opens with a weather word, then a
			// space and the number, and no meters unit is attached to the number.
			facebookDayText = "晴れで " + GameControl.scoreMeters + " に達したよ。Sky Heroで今日みたいに素晴らしい日がもっとあるといいんだけど";
			twitterDayText = "晴れで " + GameControl.scoreMeters + " に達したよ。@gamestudio で今日みたいに素晴らしい日がもっとあるといいんだけど #SkyHero - http://share.example";
			
			facebookNightText = "夜で " + GameControl.scoreMeters + " Sky Hero で星がたくさん見れるか楽しみだな";
			twitterNightText = "夜で " + GameControl.scoreMeters + " @gamestudio で星がたくさん見れるか楽しみだな #SkyHero - http://share.example";
			
			facebookSnowyText = "雪で " + GameControl.scoreMeters + " に達したよ。Sky Hero の雪のせいで、指が凍って感覚がないよ";
			twitterSnowyText = "雪で " + GameControl.scoreMeters + " に達したよ。@gamestudio の雪のせいで、指が凍って感覚がないよ #SkyHero - http://share.example";
			
			facebookRainyText = "雨で " + GameControl.scoreMeters + " Sky Hero は雨だから、びしょぬれだよ";
			twitterRainyText = "雨で " + GameControl.scoreMeters + " @gamestudio は雨だから、びしょぬれだよ #SkyHero - http://share.example";
			
			facebookCloudyText = "雨で " + GameControl.scoreMeters + " Sky Hero と太陽があり、ここで？";
			twitterCloudyText =  "雨で " + GameControl.scoreMeters + " @gamestudio と太陽があり、ここで？ #SkyHero - http://share.example";
			
			facebookStormyText = "嵐で " + GameControl.scoreMeters + " Sky Hero では雷が鳴り響いていて、ちょっと怖いよ";
			twitterStormyText = "嵐で " + GameControl.scoreMeters + " @gamestudio では雷が鳴り響いていて、ちょっと怖いよ #SkyHero - http://share.example";
			
			facebookWindyText =  "風で " + GameControl.scoreMeters + " Sky Hero の風のせいで、髪がぼうぼうだよ";
			twitterWindyText = "風で " + GameControl.scoreMeters + " @gamestudio の風のせいで、髪がぼうぼうだよ #SkyHero - http://share.example";
		
		}else if (GameControl.languageSelection == 11) {
			// Branch 11 holds Korean texts. They name the game in the local script inside the
			// sentence, so the Twitter variants keep the whole Facebook sentence and append the
			// handle, hashtag and link at the end.
			facebookDayText = "맑음 에서 " + GameControl.scoreMeters + " 미터를 달성하였다. 스카이 히어로에 이런 좋은 날씨가 계속 되길 바란다";
			twitterDayText = "맑음 에서 " + GameControl.scoreMeters + " 미터를 달성하였다. 스카이 히어로에 이런 좋은 날씨가 계속 되길 바란다 @gamestudio #SkyHero - http://share.example";
			
			facebookNightText = "밤에서 " + GameControl.scoreMeters + " 미터를 달성하였다. 스카이히어로의 별이 총총한 밤을 기대한다";
			twitterNightText = "밤에서 " + GameControl.scoreMeters + " 미터를 달성하였다. 스카이히어로의 별이 총총한 밤을 기대한다 @gamestudio #SkyHero - http://share.example";
			
			facebookSnowyText = "눈에서 " + GameControl.scoreMeters + " 스카이히어로에 눈이 내려 손가락 감각이 안 느껴질 정도로 춥다";
			twitterSnowyText = "눈에서 " + GameControl.scoreMeters + " 스카이히어로에 눈이 내려 손가락 감각이 안 느껴질 정도로 춥다 @gamestudio #SkyHero - http://share.example";
			
			facebookRainyText = "비 에서 " + GameControl.scoreMeters + " 스카이 히어로에 내린 비로 흠뻑 젖었다";
			twitterRainyText = "비 에서 " + GameControl.scoreMeters + " 스카이 히어로에 내린 비로 흠뻑 젖었다 @gamestudio #SkyHero - http://share.example";
			
			facebookCloudyText = "비 에서 " + GameControl.scoreMeters + " 스카이 히어로에 태양은 어떤 곳인가?";
			twitterCloudyText =  "비 에서 " + GameControl.scoreMeters + " 스카이 히어로에 태양은 어떤 곳인가? @gamestudio #SkyHero - http://share.example";
			
			facebookStormyText = "태풍 에서 " + GameControl.scoreMeters + " 스카이히어로에 천둥번개가 계속되어 조금 무서웠다";
			twitterStormyText = "태풍 에서 " + GameControl.scoreMeters + " 스카이히어로에 천둥번개가 계속되어 조금 무서웠다 @gamestudio #SkyHero - http://share.example";
			
			facebookWindyText =  "바람 에서 " + GameControl.scoreMeters + " 스카이이어로에 바람이 불어 꼴이 엉망이 되었다";
			twitterWindyText = "바람 에서 " + GameControl.scoreMeters + " 스카이이어로에 바람이 불어 꼴이 엉망이 되었다 @gamestudio #SkyHero - http://share.example";
			
		}else if (GameControl.languageSelection == 12) {
			// Branch 12 holds Chinese texts. The day pair keeps the game's name in both fields,
			// while the Twitter texts for the other weathers swap the name for the handle, as in
			// branch 1.
			facebookDayText = "晴天 - 达到了 " + GameControl.scoreMeters + " 米，希望在Sky Hero能有更多像这样的美丽天气";
			twitterDayText = "晴天 - 达到了 " + GameControl.scoreMeters + " 米，希望在Sky Hero能有更多像这样的美丽天气 @gamestudio #SkyHero - http://share.example";
			
			facebookNightText = "夜晚 达到了 " + GameControl.scoreMeters + " 米，在Sky Hero寻找这样的星夜";
			twitterNightText = "夜晚 达到了 " + GameControl.scoreMeters + " 米，在@gamestudio寻找这样的星夜 #SkyHero - http://share.example";
			
			facebookSnowyText = "雪 达到了 " + GameControl.scoreMeters + " 米，因为Sky Hero的雪，冻得感觉不到自己的手指";
			twitterSnowyText = "雪 达到了 " + GameControl.scoreMeters + " 米，因为@gamestudio的雪，冻得感觉不到自己的手指 #SkyHero - http://share.example";
			
			facebookRainyText = "雨 达到了 " + GameControl.scoreMeters + " 米，因为Sky Hero的雨，全都湿透了";
			twitterRainyText = "雨 达到了 " + GameControl.scoreMeters + " 米，因为@gamestudio的雨，全都湿透了 #SkyHero - http://share.example";
			
			facebookCloudyText = "雨 达到了 " + GameControl.scoreMeters + " 米，Sky Hero 与太阳在哪里开？";
			twitterCloudyText =  "雨 达到了 " + GameControl.scoreMeters + " 米，@gamestudio 与太阳在哪里开？ #SkyHero - http://share.example";
			
			facebookStormyText = "暴风雨 达到了 " + GameControl.scoreMeters + " 米，因为Sky Hero的轰鸣雷声有点害怕";
			twitterStormyText = "暴风雨 达到了 " + GameControl.scoreMeters + " 米，因为@gamestudio的轰鸣雷声有点害怕 #SkyHero - http://share.example";
			
			facebookWindyText =  "多风 达到了 " + GameControl.scoreMeters + " 米，因为Sky Hero的威风有点蓬头散发";
			twitterWindyText = "多风 达到了 " + GameControl.scoreMeters + " 米，因为@gamestudio的威风有点蓬头散发 #SkyHero - http://share.example";
			
		}
	
	}

	/// <summary>
	/// Title meshes get MainCamera.SelectedTitleFont, and number meshes keep their font and are
	/// only committed. An empty GameOverTitles or GameOverNumbers array simply skips its loop.
	/// </summary>
	void UpdateFonts(){
		foreach (GameObject title in GameOverTitles) {
			title.GetComponent<tk2dTextMesh>().font = MainCamera.SelectedTitleFont.data;
			title.GetComponent<tk2dTextMesh>().Commit();
		}
		foreach (GameObject numbers in GameOverNumbers) {
			numbers.GetComponent<tk2dTextMesh>().Commit();
		}
		// CelebrateWeather repeats these two price-tag assignments after writing medal texts, so
		// both paths leave the tag in the same font.
		PriceTagTitle.GetComponent<tk2dTextMesh>().font = MainCamera.SelectedFont.data;
		PriceTagTitle.GetComponent<tk2dTextMesh>().Commit();
		
		PriceTagDescription.GetComponent<tk2dTextMesh>().font = MainCamera.SelectedFont.data;
		PriceTagDescription.GetComponent<tk2dTextMesh>().Commit();
	}
	
	/// <summary>
	/// The coroutine is started on this component, so CelebrateWeather's StopAllCoroutines cancels
	/// it if it is still running. StartCoroutine runs the coroutine up to its first yield before
	/// returning, so ShareOnFacebook is called right after that first step rather than after the
	/// star sequence ends.
	/// </summary>
	void StartStars(){
		StartCoroutine(StartStarsCoroutine());
		
		GameControl.ShareOnFacebook("multiplier", "multiplier", "reach");
	}
}
