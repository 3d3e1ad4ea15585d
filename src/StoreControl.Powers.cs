/*
 * Refreshes the store's power-up panels from progress values kept as statics on GameControl, for
 * six power-ups in turn: shield, sweet, cannon, lucky, super and magnet. For each one, an unlock
 * value first chooses between the locked and unlocked states. For an unlocked power-up, a length
 * value of 6, 8, 10 or 12 then chooses one of four upgrade stages. All panels share the button
 * texts, the level-upgrade texts and the colorPowers tint, while each has its own sprites, text
 * meshes, prices and pip colour from GameControl. Once all six panels are set, control passes to
 * UpdateTextData.
 */
using UnityEngine;

public partial class StoreControl : MonoBehaviour {
  /// <summary>
  /// Reads GameControl's unlock and length values and, within this method, writes only to scene
  /// objects, so calling it again after those values change brings the panels back in line. Every
  /// branch it recognises sets the button, title, all four level pips, price and sold-out marker,
  /// rather than only the parts that differ from the previous state. The six blocks run one after
  /// another and share no locals, so the order of the blocks does not affect the result.
  /// </summary>
  private void UpdatePowers() {
    // An unlock value of 1 or below counts as locked. The length value is not read on this path,
    // so a length left over from elsewhere cannot light pips on a locked power-up.
    if (GameControl.powerUpShieldUnlocked <= 1) {
      // Each referenced object must carry the tk2d component asked for here and below.
      // GetComponent returns null when a component is absent, and the following Play, color or
      // text access would then throw and stop the rest of the refresh.
      shieldBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Shield_Locked");
      // Locked and part-upgraded states use Button_Over tinted white. Setting both here clears the
      // Button_Down sprite and colorPowers tint that a maxed state may have left on the same
      // button.
      shieldButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
      shieldButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
      // unlockText is one shared field used by all six locked panels, so changing it relabels
      // every locked button at once.
      shieldButtonText.GetComponent<tk2dTextMesh>().text = unlockText;
      shieldTitle.GetComponent<tk2dTextMesh>().text = shieldDescriptionText1;
      // Hiding through renderer.enabled keeps the pip objects and their components in place, so
      // the unlocked branch can show them again just by re-enabling the renderer.
      shieldLevel1.renderer.enabled = false;
      shieldLevel2.renderer.enabled = false;
      shieldLevel3.renderer.enabled = false;
      shieldLevel4.renderer.enabled = false;
      // The locked price is the level-1 cost, the amount shown for unlocking. The "n0" format adds
      // group separators and drops decimals under the current culture; for example, 2500 shows as
      // "2,500" under en-US.
      shieldPriceText.GetComponent<tk2dTextMesh>().text = unlockShieldLevel1.ToString("n0");
      // A locked power-up cannot also be maxed, so the sold-out marker is hidden on this path.
      shieldSoldOut.renderer.enabled = false;
    } else if (GameControl.powerUpShieldUnlocked >= 2) {
      // The bubble switches to its unlocked animation before the switch runs, so it changes even
      // when the length value matches no case below.
      shieldBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Shield");
      // Length values step by two from 6 to 12, and the number of lit pips is (length - 4) / 2: 6
      // gives 1, 8 gives 2, 10 gives 3 and 12 gives 4. Any other value matches no case, which
      // leaves the button, title, pips, price and sold-out marker as the last call set them.
      switch (GameControl.powerUpShieldLenght) {
        // First unlocked stage: one pip is lit and the button offers the level-2 upgrade. The
        // price shown is always the cost of the next step, one above the number of pips lit.
        case 6:
          shieldButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          shieldButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          shieldButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel2Text;
          // Part-upgraded stages (6, 8, 10) show the second description. The locked and maxed
          // states show the first.
          shieldTitle.GetComponent<tk2dTextMesh>().text = shieldDescriptionText2;
          shieldLevel1.renderer.enabled = true;
          // The pip colour is reapplied each time a pip is turned on. Hidden pips keep whatever
          // colour they had, which has no visible effect while their renderer is off.
          shieldLevel1.GetComponent<tk2dSprite>().color = GameControl.colorShield;
          shieldLevel2.renderer.enabled = false;
          shieldLevel3.renderer.enabled = false;
          shieldLevel4.renderer.enabled = false;
          // Only the text is written on this path. The price renderer's enabled flag is switched
          // only in the maxed case, where it is turned off.
          shieldPriceText.GetComponent<tk2dTextMesh>().text = unlockShieldLevel2.ToString("n0");
          shieldSoldOut.renderer.enabled = false;
          break;
        // Second stage, length 8: two pips are lit and the price moves to the level-3 cost, again
        // one step above the pips shown.
        case 8:
          shieldButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          shieldButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          shieldButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel3Text;
          shieldTitle.GetComponent<tk2dTextMesh>().text = shieldDescriptionText2;
          shieldLevel1.renderer.enabled = true;
          shieldLevel1.GetComponent<tk2dSprite>().color = GameControl.colorShield;
          shieldLevel2.renderer.enabled = true;
          shieldLevel2.GetComponent<tk2dSprite>().color = GameControl.colorShield;
          shieldLevel3.renderer.enabled = false;
          shieldLevel4.renderer.enabled = false;
          shieldPriceText.GetComponent<tk2dTextMesh>().text = unlockShieldLevel3.ToString("n0");
          shieldSoldOut.renderer.enabled = false;
          break;
        // Third stage, length 10: three pips are lit and the price shows unlockShieldLevel4, the
        // last cost this panel ever displays, because the next stage has no price.
        case 10:
          shieldButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          shieldButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          shieldButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel4Text;
          shieldTitle.GetComponent<tk2dTextMesh>().text = shieldDescriptionText2;
          shieldLevel1.renderer.enabled = true;
          shieldLevel1.GetComponent<tk2dSprite>().color = GameControl.colorShield;
          shieldLevel2.renderer.enabled = true;
          shieldLevel2.GetComponent<tk2dSprite>().color = GameControl.colorShield;
          shieldLevel3.renderer.enabled = true;
          shieldLevel3.GetComponent<tk2dSprite>().color = GameControl.colorShield;
          shieldLevel4.renderer.enabled = false;
          shieldPriceText.GetComponent<tk2dTextMesh>().text = unlockShieldLevel4.ToString("n0");
          shieldSoldOut.renderer.enabled = false;
          break;
        // Maxed stage, length 12: all four pips are lit. With nothing left to buy, the price text
        // is hidden and the sold-out marker takes its place.
        case 12:
          // Button_Down with the colorPowers tint marks the button as used up. Every other state
          // resets both, so this look appears only while the length stays at 12.
          shieldButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
          shieldButton.GetComponent<tk2dAnimatedSprite>().color = colorPowers;
          shieldButtonText.GetComponent<tk2dTextMesh>().text = upgradedText;
          // The title returns to the first description, the same text the locked state shows.
          shieldTitle.GetComponent<tk2dTextMesh>().text = shieldDescriptionText1;
          shieldLevel1.renderer.enabled = true;
          shieldLevel1.GetComponent<tk2dSprite>().color = GameControl.colorShield;
          shieldLevel2.renderer.enabled = true;
          shieldLevel2.GetComponent<tk2dSprite>().color = GameControl.colorShield;
          shieldLevel3.renderer.enabled = true;
          shieldLevel3.GetComponent<tk2dSprite>().color = GameControl.colorShield;
          shieldLevel4.renderer.enabled = true;
          shieldLevel4.GetComponent<tk2dSprite>().color = GameControl.colorShield;
          shieldPriceText.renderer.enabled = false;
          // Sold-out is enabled only in this case. The locked state and stages 6 to 10 each switch
          // it off again.
          shieldSoldOut.renderer.enabled = true;
          break;
      }
    }
    // The sweet panel repeats the shield logic with its own unlock value, animations, description
    // texts, prices and GameControl.colorSweet. The button is set before the bubble here, which
    // makes no difference because they are separate objects.
    if (GameControl.powerUpSweetUnlocked <= 1) {
      sweetButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
      sweetButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
      sweetButtonText.GetComponent<tk2dTextMesh>().text = unlockText;
      sweetBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Sweet_Locked");
      sweetTitle.GetComponent<tk2dTextMesh>().text = sweetDescriptionText1;
      sweetLevel1.renderer.enabled = false;
      sweetLevel2.renderer.enabled = false;
      sweetLevel3.renderer.enabled = false;
      sweetLevel4.renderer.enabled = false;
      sweetPriceText.GetComponent<tk2dTextMesh>().text = unlockSweetLevel1.ToString("n0");
      sweetSoldOut.renderer.enabled = false;
    } else if (GameControl.powerUpSweetUnlocked >= 2) {
      sweetBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Sweet");
      // The same mapping applies: powerUpSweetLenght of 6, 8, 10 or 12 lights 1 to 4 pips, and
      // other values leave the panel unchanged apart from the bubble.
      switch (GameControl.powerUpSweetLenght) {
        case 6:
          sweetButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          sweetButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          sweetButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel2Text;
          sweetTitle.GetComponent<tk2dTextMesh>().text = sweetDescriptionText2;
          sweetLevel1.renderer.enabled = true;
          sweetLevel1.GetComponent<tk2dSprite>().color = GameControl.colorSweet;
          sweetLevel2.renderer.enabled = false;
          sweetLevel3.renderer.enabled = false;
          sweetLevel4.renderer.enabled = false;
          // At length 6, one sweet pip is lit and unlockSweetLevel2 is shown, the cost of moving
          // to the second step.
          sweetPriceText.GetComponent<tk2dTextMesh>().text = unlockSweetLevel2.ToString("n0");
          sweetSoldOut.renderer.enabled = false;
          break;
        case 8:
          sweetButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          sweetButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          sweetButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel3Text;
          sweetTitle.GetComponent<tk2dTextMesh>().text = sweetDescriptionText2;
          sweetLevel1.renderer.enabled = true;
          sweetLevel1.GetComponent<tk2dSprite>().color = GameControl.colorSweet;
          sweetLevel2.renderer.enabled = true;
          sweetLevel2.GetComponent<tk2dSprite>().color = GameControl.colorSweet;
          sweetLevel3.renderer.enabled = false;
          sweetLevel4.renderer.enabled = false;
          // At length 8, two pips are lit and the level-3 sweet cost is shown.
          sweetPriceText.GetComponent<tk2dTextMesh>().text = unlockSweetLevel3.ToString("n0");
          sweetSoldOut.renderer.enabled = false;
          break;
        case 10:
          sweetButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          sweetButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          sweetButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel4Text;
          sweetTitle.GetComponent<tk2dTextMesh>().text = sweetDescriptionText2;
          sweetLevel1.renderer.enabled = true;
          sweetLevel1.GetComponent<tk2dSprite>().color = GameControl.colorSweet;
          sweetLevel2.renderer.enabled = true;
          sweetLevel2.GetComponent<tk2dSprite>().color = GameControl.colorSweet;
          sweetLevel3.renderer.enabled = true;
          sweetLevel3.GetComponent<tk2dSprite>().color = GameControl.colorSweet;
          sweetLevel4.renderer.enabled = false;
          // At length 10, three pips are lit and the level-4 sweet cost is shown, the last price
          // before the maxed state.
          sweetPriceText.GetComponent<tk2dTextMesh>().text = unlockSweetLevel4.ToString("n0");
          sweetSoldOut.renderer.enabled = false;
          break;
        case 12:
          // Maxed sweet button: the same Button_Down sprite and colorPowers tint as the other
          // maxed panels.
          sweetButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
          sweetButton.GetComponent<tk2dAnimatedSprite>().color = colorPowers;
          sweetButtonText.GetComponent<tk2dTextMesh>().text = upgradedText;
          sweetTitle.GetComponent<tk2dTextMesh>().text = sweetDescriptionText1;
          sweetLevel1.renderer.enabled = true;
          sweetLevel1.GetComponent<tk2dSprite>().color = GameControl.colorSweet;
          sweetLevel2.renderer.enabled = true;
          sweetLevel2.GetComponent<tk2dSprite>().color = GameControl.colorSweet;
          sweetLevel3.renderer.enabled = true;
          sweetLevel3.GetComponent<tk2dSprite>().color = GameControl.colorSweet;
          sweetLevel4.renderer.enabled = true;
          sweetLevel4.GetComponent<tk2dSprite>().color = GameControl.colorSweet;
          // The sweet price is hidden rather than blanked, so its last number stays in the text
          // mesh and reappears only if another path enables the renderer.
          sweetPriceText.renderer.enabled = false;
          sweetSoldOut.renderer.enabled = true;
          break;
      }
    }
    // The cannon panel follows the same rule: 1 or below is locked, and its length value is
    // ignored on this path.
    if (GameControl.powerUpCannonUnlocked <= 1) {
      cannonButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
      cannonButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
      cannonButtonText.GetComponent<tk2dTextMesh>().text = unlockText;
      cannonBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Cannon_Locked");
      cannonTitle.GetComponent<tk2dTextMesh>().text = cannonDescriptionText1;
      cannonLevel1.renderer.enabled = false;
      cannonLevel2.renderer.enabled = false;
      cannonLevel3.renderer.enabled = false;
      cannonLevel4.renderer.enabled = false;
      // The locked cannon panel shows unlockCannonLevel1 as the unlock cost. It is formatted like
      // the other prices, so 15000 would read "15,000" under en-US.
      cannonPriceText.GetComponent<tk2dTextMesh>().text = unlockCannonLevel1.ToString("n0");
      cannonSoldOut.renderer.enabled = false;
    } else if (GameControl.powerUpCannonUnlocked >= 2) {
      cannonBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Cannon");
      // powerUpCannonLenght selects the cannon stage. For example, a value of 10 lights (10 - 4) /
      // 2 = 3 pips and shows the level-4 cost.
      switch (GameControl.powerUpCannonLenght) {
        case 6:
          cannonButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          cannonButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          cannonButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel2Text;
          cannonTitle.GetComponent<tk2dTextMesh>().text = cannonDescriptionText2;
          cannonLevel1.renderer.enabled = true;
          cannonLevel1.GetComponent<tk2dSprite>().color = GameControl.colorCannon;
          cannonLevel2.renderer.enabled = false;
          cannonLevel3.renderer.enabled = false;
          cannonLevel4.renderer.enabled = false;
          // The cannon's first stage shows the level-2 cost next to one lit pip.
          cannonPriceText.GetComponent<tk2dTextMesh>().text = unlockCannonLevel2.ToString("n0");
          cannonSoldOut.renderer.enabled = false;
          break;
        case 8:
          cannonButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          cannonButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          cannonButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel3Text;
          cannonTitle.GetComponent<tk2dTextMesh>().text = cannonDescriptionText2;
          cannonLevel1.renderer.enabled = true;
          cannonLevel1.GetComponent<tk2dSprite>().color = GameControl.colorCannon;
          cannonLevel2.renderer.enabled = true;
          cannonLevel2.GetComponent<tk2dSprite>().color = GameControl.colorCannon;
          cannonLevel3.renderer.enabled = false;
          cannonLevel4.renderer.enabled = false;
          cannonPriceText.GetComponent<tk2dTextMesh>().text = unlockCannonLevel3.ToString("n0");
          cannonSoldOut.renderer.enabled = false;
          break;
        case 10:
          cannonButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          cannonButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          cannonButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel4Text;
          cannonTitle.GetComponent<tk2dTextMesh>().text = cannonDescriptionText2;
          cannonLevel1.renderer.enabled = true;
          cannonLevel1.GetComponent<tk2dSprite>().color = GameControl.colorCannon;
          cannonLevel2.renderer.enabled = true;
          cannonLevel2.GetComponent<tk2dSprite>().color = GameControl.colorCannon;
          cannonLevel3.renderer.enabled = true;
          cannonLevel3.GetComponent<tk2dSprite>().color = GameControl.colorCannon;
          cannonLevel4.renderer.enabled = false;
          cannonPriceText.GetComponent<tk2dTextMesh>().text = unlockCannonLevel4.ToString("n0");
          cannonSoldOut.renderer.enabled = false;
          break;
        // Cannon maxed: four pips in GameControl.colorCannon, button spent, price hidden and
        // sold-out shown.
        case 12:
          cannonButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
          cannonButton.GetComponent<tk2dAnimatedSprite>().color = colorPowers;
          cannonButtonText.GetComponent<tk2dTextMesh>().text = upgradedText;
          cannonTitle.GetComponent<tk2dTextMesh>().text = cannonDescriptionText1;
          cannonLevel1.renderer.enabled = true;
          cannonLevel1.GetComponent<tk2dSprite>().color = GameControl.colorCannon;
          cannonLevel2.renderer.enabled = true;
          cannonLevel2.GetComponent<tk2dSprite>().color = GameControl.colorCannon;
          cannonLevel3.renderer.enabled = true;
          cannonLevel3.GetComponent<tk2dSprite>().color = GameControl.colorCannon;
          cannonLevel4.renderer.enabled = true;
          cannonLevel4.GetComponent<tk2dSprite>().color = GameControl.colorCannon;
          cannonPriceText.renderer.enabled = false;
          cannonSoldOut.renderer.enabled = true;
          break;
      }
    }
    // The lucky panel uses powerUpLuckyUnlocked with the same two-way split: a locked look at 1 or
    // below, upgrade stages at 2 or above.
    if (GameControl.powerUpLuckyUnlocked <= 1) {
      luckyButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
      luckyButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
      luckyButtonText.GetComponent<tk2dTextMesh>().text = unlockText;
      luckyBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Lucky_Locked");
      luckyTitle.GetComponent<tk2dTextMesh>().text = luckyDescriptionText1;
      luckyLevel1.renderer.enabled = false;
      luckyLevel2.renderer.enabled = false;
      luckyLevel3.renderer.enabled = false;
      luckyLevel4.renderer.enabled = false;
      // The lucky unlock price is the level-1 cost, as in the other locked panels.
      luckyPriceText.GetComponent<tk2dTextMesh>().text = unlockLuckyLevel1.ToString("n0");
      luckySoldOut.renderer.enabled = false;
    } else if (GameControl.powerUpLuckyUnlocked >= 2) {
      luckyBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Lucky");
      // The lucky stage comes from powerUpLuckyLenght. A value such as 7 falls between cases and
      // changes only the bubble.
      switch (GameControl.powerUpLuckyLenght) {
        case 6:
          luckyButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          luckyButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          luckyButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel2Text;
          luckyTitle.GetComponent<tk2dTextMesh>().text = luckyDescriptionText2;
          luckyLevel1.renderer.enabled = true;
          luckyLevel1.GetComponent<tk2dSprite>().color = GameControl.colorLucky;
          luckyLevel2.renderer.enabled = false;
          luckyLevel3.renderer.enabled = false;
          luckyLevel4.renderer.enabled = false;
          // At length 6, the lucky panel lights one pip and prices the level-2 step.
          luckyPriceText.GetComponent<tk2dTextMesh>().text = unlockLuckyLevel2.ToString("n0");
          luckySoldOut.renderer.enabled = false;
          break;
        case 8:
          luckyButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          luckyButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          luckyButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel3Text;
          luckyTitle.GetComponent<tk2dTextMesh>().text = luckyDescriptionText2;
          luckyLevel1.renderer.enabled = true;
          luckyLevel1.GetComponent<tk2dSprite>().color = GameControl.colorLucky;
          luckyLevel2.renderer.enabled = true;
          luckyLevel2.GetComponent<tk2dSprite>().color = GameControl.colorLucky;
          luckyLevel3.renderer.enabled = false;
          luckyLevel4.renderer.enabled = false;
          luckyPriceText.GetComponent<tk2dTextMesh>().text = unlockLuckyLevel3.ToString("n0");
          luckySoldOut.renderer.enabled = false;
          break;
        case 10:
          luckyButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          luckyButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          luckyButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel4Text;
          luckyTitle.GetComponent<tk2dTextMesh>().text = luckyDescriptionText2;
          luckyLevel1.renderer.enabled = true;
          luckyLevel1.GetComponent<tk2dSprite>().color = GameControl.colorLucky;
          luckyLevel2.renderer.enabled = true;
          luckyLevel2.GetComponent<tk2dSprite>().color = GameControl.colorLucky;
          luckyLevel3.renderer.enabled = true;
          luckyLevel3.GetComponent<tk2dSprite>().color = GameControl.colorLucky;
          luckyLevel4.renderer.enabled = false;
          // At length 10, three lucky pips are lit and the fourth stays hidden until the length
          // reaches 12.
          luckyPriceText.GetComponent<tk2dTextMesh>().text = unlockLuckyLevel4.ToString("n0");
          luckySoldOut.renderer.enabled = false;
          break;
        // Lucky maxed: the title goes back to the first description and the sold-out marker
        // replaces the price.
        case 12:
          luckyButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
          luckyButton.GetComponent<tk2dAnimatedSprite>().color = colorPowers;
          luckyButtonText.GetComponent<tk2dTextMesh>().text = upgradedText;
          luckyTitle.GetComponent<tk2dTextMesh>().text = luckyDescriptionText1;
          luckyLevel1.renderer.enabled = true;
          luckyLevel1.GetComponent<tk2dSprite>().color = GameControl.colorLucky;
          luckyLevel2.renderer.enabled = true;
          luckyLevel2.GetComponent<tk2dSprite>().color = GameControl.colorLucky;
          luckyLevel3.renderer.enabled = true;
          luckyLevel3.GetComponent<tk2dSprite>().color = GameControl.colorLucky;
          luckyLevel4.renderer.enabled = true;
          luckyLevel4.GetComponent<tk2dSprite>().color = GameControl.colorLucky;
          luckyPriceText.renderer.enabled = false;
          luckySoldOut.renderer.enabled = true;
          break;
      }
    }
    // The super panel works the same way, with powerUpSuperUnlocked deciding between the locked
    // and unlocked looks.
    if (GameControl.powerUpSuperUnlocked <= 1) {
      superButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
      superButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
      superButtonText.GetComponent<tk2dTextMesh>().text = unlockText;
      superBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Super_Locked");
      superTitle.GetComponent<tk2dTextMesh>().text = superDescriptionText1;
      superLevel1.renderer.enabled = false;
      superLevel2.renderer.enabled = false;
      superLevel3.renderer.enabled = false;
      superLevel4.renderer.enabled = false;
      superPriceText.GetComponent<tk2dTextMesh>().text = unlockSuperLevel1.ToString("n0");
      superSoldOut.renderer.enabled = false;
    } else if (GameControl.powerUpSuperUnlocked >= 2) {
      superBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Super");
      // powerUpSuperLenght drives the super stage. For example, 8 lights two pips in
      // GameControl.colorSuper and shows unlockSuperLevel3.
      switch (GameControl.powerUpSuperLenght) {
        case 6:
          superButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          superButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          superButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel2Text;
          superTitle.GetComponent<tk2dTextMesh>().text = superDescriptionText2;
          superLevel1.renderer.enabled = true;
          superLevel1.GetComponent<tk2dSprite>().color = GameControl.colorSuper;
          superLevel2.renderer.enabled = false;
          superLevel3.renderer.enabled = false;
          superLevel4.renderer.enabled = false;
          // The price shown at the first super stage belongs to level 2, one step ahead of the
          // single lit pip.
          superPriceText.GetComponent<tk2dTextMesh>().text = unlockSuperLevel2.ToString("n0");
          superSoldOut.renderer.enabled = false;
          break;
        case 8:
          superButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          superButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          superButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel3Text;
          superTitle.GetComponent<tk2dTextMesh>().text = superDescriptionText2;
          superLevel1.renderer.enabled = true;
          superLevel1.GetComponent<tk2dSprite>().color = GameControl.colorSuper;
          superLevel2.renderer.enabled = true;
          superLevel2.GetComponent<tk2dSprite>().color = GameControl.colorSuper;
          superLevel3.renderer.enabled = false;
          superLevel4.renderer.enabled = false;
          superPriceText.GetComponent<tk2dTextMesh>().text = unlockSuperLevel3.ToString("n0");
          superSoldOut.renderer.enabled = false;
          break;
        case 10:
          superButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          superButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          superButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel4Text;
          superTitle.GetComponent<tk2dTextMesh>().text = superDescriptionText2;
          superLevel1.renderer.enabled = true;
          superLevel1.GetComponent<tk2dSprite>().color = GameControl.colorSuper;
          superLevel2.renderer.enabled = true;
          superLevel2.GetComponent<tk2dSprite>().color = GameControl.colorSuper;
          superLevel3.renderer.enabled = true;
          superLevel3.GetComponent<tk2dSprite>().color = GameControl.colorSuper;
          superLevel4.renderer.enabled = false;
          superPriceText.GetComponent<tk2dTextMesh>().text = unlockSuperLevel4.ToString("n0");
          superSoldOut.renderer.enabled = false;
          break;
        case 12:
          // Super maxed uses the same spent-button look as every other panel, so a change to
          // colorPowers affects all six maxed buttons.
          superButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
          superButton.GetComponent<tk2dAnimatedSprite>().color = colorPowers;
          superButtonText.GetComponent<tk2dTextMesh>().text = upgradedText;
          superTitle.GetComponent<tk2dTextMesh>().text = superDescriptionText1;
          superLevel1.renderer.enabled = true;
          superLevel1.GetComponent<tk2dSprite>().color = GameControl.colorSuper;
          superLevel2.renderer.enabled = true;
          superLevel2.GetComponent<tk2dSprite>().color = GameControl.colorSuper;
          superLevel3.renderer.enabled = true;
          superLevel3.GetComponent<tk2dSprite>().color = GameControl.colorSuper;
          superLevel4.renderer.enabled = true;
          superLevel4.GetComponent<tk2dSprite>().color = GameControl.colorSuper;
          // The price renderer is turned off only here for the super panel. Stages 6 to 10 and the
          // locked path set its text without touching its visibility.
          superPriceText.renderer.enabled = false;
          superSoldOut.renderer.enabled = true;
          break;
      }
    }
    // The magnet panel is the last of the six and follows the same locked test, with its own
    // unlock value and animation names.
    if (GameControl.powerUpMagnetUnlocked <= 1) {
      magnetButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
      magnetButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
      magnetButtonText.GetComponent<tk2dTextMesh>().text = unlockText;
      magnetBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Magnet_Locked");
      magnetTitle.GetComponent<tk2dTextMesh>().text = magnetDescriptionText1;
      magnetLevel1.renderer.enabled = false;
      magnetLevel2.renderer.enabled = false;
      magnetLevel3.renderer.enabled = false;
      magnetLevel4.renderer.enabled = false;
      // The locked magnet panel shows unlockMagnetLevel1. Its level pips are hidden until
      // powerUpMagnetUnlocked reaches 2.
      magnetPriceText.GetComponent<tk2dTextMesh>().text = unlockMagnetLevel1.ToString("n0");
      magnetSoldOut.renderer.enabled = false;
    } else if (GameControl.powerUpMagnetUnlocked >= 2) {
      magnetBubble.GetComponent<tk2dAnimatedSprite>().Play("Power_Magnet");
      // powerUpMagnetLenght picks the magnet stage. Values from 6 to 10 show the next-step price,
      // and 12 shows sold out.
      switch (GameControl.powerUpMagnetLenght) {
        case 6:
          magnetButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          magnetButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          magnetButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel2Text;
          magnetTitle.GetComponent<tk2dTextMesh>().text = magnetDescriptionText2;
          magnetLevel1.renderer.enabled = true;
          magnetLevel1.GetComponent<tk2dSprite>().color = GameControl.colorMagnet;
          magnetLevel2.renderer.enabled = false;
          magnetLevel3.renderer.enabled = false;
          magnetLevel4.renderer.enabled = false;
          magnetPriceText.GetComponent<tk2dTextMesh>().text = unlockMagnetLevel2.ToString("n0");
          magnetSoldOut.renderer.enabled = false;
          break;
        case 8:
          magnetButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          magnetButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          magnetButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel3Text;
          magnetTitle.GetComponent<tk2dTextMesh>().text = magnetDescriptionText2;
          magnetLevel1.renderer.enabled = true;
          magnetLevel1.GetComponent<tk2dSprite>().color = GameControl.colorMagnet;
          magnetLevel2.renderer.enabled = true;
          magnetLevel2.GetComponent<tk2dSprite>().color = GameControl.colorMagnet;
          magnetLevel3.renderer.enabled = false;
          magnetLevel4.renderer.enabled = false;
          // At length 8, two magnet pips are lit and the level-3 cost is shown.
          magnetPriceText.GetComponent<tk2dTextMesh>().text = unlockMagnetLevel3.ToString("n0");
          magnetSoldOut.renderer.enabled = false;
          break;
        case 10:
          magnetButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Over");
          magnetButton.GetComponent<tk2dAnimatedSprite>().color = Color.white;
          magnetButtonText.GetComponent<tk2dTextMesh>().text = upgradeLevel4Text;
          magnetTitle.GetComponent<tk2dTextMesh>().text = magnetDescriptionText2;
          magnetLevel1.renderer.enabled = true;
          magnetLevel1.GetComponent<tk2dSprite>().color = GameControl.colorMagnet;
          magnetLevel2.renderer.enabled = true;
          magnetLevel2.GetComponent<tk2dSprite>().color = GameControl.colorMagnet;
          magnetLevel3.renderer.enabled = true;
          magnetLevel3.GetComponent<tk2dSprite>().color = GameControl.colorMagnet;
          magnetLevel4.renderer.enabled = false;
          magnetPriceText.GetComponent<tk2dTextMesh>().text = unlockMagnetLevel4.ToString("n0");
          magnetSoldOut.renderer.enabled = false;
          break;
        // Magnet maxed: four pips in GameControl.colorMagnet, the spent button and the first
        // description.
        case 12:
          magnetButton.GetComponent<tk2dAnimatedSprite>().Play("Button_Down");
          magnetButton.GetComponent<tk2dAnimatedSprite>().color = colorPowers;
          magnetButtonText.GetComponent<tk2dTextMesh>().text = upgradedText;
          magnetTitle.GetComponent<tk2dTextMesh>().text = magnetDescriptionText1;
          magnetLevel1.renderer.enabled = true;
          magnetLevel1.GetComponent<tk2dSprite>().color = GameControl.colorMagnet;
          magnetLevel2.renderer.enabled = true;
          magnetLevel2.GetComponent<tk2dSprite>().color = GameControl.colorMagnet;
          magnetLevel3.renderer.enabled = true;
          magnetLevel3.GetComponent<tk2dSprite>().color = GameControl.colorMagnet;
          magnetLevel4.renderer.enabled = true;
          magnetLevel4.GetComponent<tk2dSprite>().color = GameControl.colorMagnet;
          magnetPriceText.renderer.enabled = false;
          magnetSoldOut.renderer.enabled = true;
          break;
      }
    }
    // Runs once after all six panels are set, whatever branches or unmatched lengths came before,
    // so it always sees the finished power-up panels.
    UpdateTextData();
  }
}
