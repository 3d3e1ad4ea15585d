/*
 * A single private method turns a coin number into one of fifty coin fields through a flat switch.
 * It then applies the same fixed sequence to that coin: its collider, then three rigidbody
 * settings, then an animation chosen by a nested switch on type. No state is kept between calls,
 * and each call writes straight onto the chosen coin's components, so calling it again on the same
 * coin just rewrites the same values. Inputs outside the handled values are ignored rather than
 * rejected, and the order of the steps decides how far a call gets when a component is absent.
 */
using UnityEngine;

public partial class Coins : MonoBehaviour
{
    /// <summary>
    /// Acts on at most one coin per call and returns nothing. coin must exactly equal one of 1
    /// through 50 to touch anything, and type only affects the animation step. Nothing in this
    /// method turns the collider off, turns gravity back on or stops the animation, so undoing its
    /// effect is never done here. A call with valid numbers can still throw partway through when
    /// the chosen coin lacks a component, leaving the earlier steps applied.
    /// </summary>
    private void ActivateCoins(int coin, int type)
    {
        // There is no default section, so 0, negative numbers or anything above 50 match no case.
        // Such a call returns without changing any coin and without raising an error. For example,
        // ActivateCoins(51, 1) or ActivateCoins(0, 2) both do nothing.
        switch (coin)
        {
            // Every case runs the same four physics and collider writes followed by the same type
            // switch; only the field name differs. Changing what activation means therefore
            // requires the same edit in all fifty blocks, or coins will behave differently
            // depending on their number.
            case 1:
                // The collider is enabled first. If coin01 is null, or has no collider so that the
                // collider shortcut returns null, the call throws on this line before anything on
                // the coin has changed.
                coin01.collider.enabled = true;
                // With gravity off and the velocity zeroed two lines below, the coin keeps its
                // current position once physics owns it. It moves only if a collision or some
                // other force pushes it.
                coin01.rigidbody.useGravity = false;
	            // Clearing isKinematic hands the body back to the physics simulation, so it
	            // responds to contacts and forces instead of staying fixed. Combined with the
	            // gravity setting above, the coin floats rather than drops.
	            coin01.rigidbody.isKinematic = false;
	            // This writes the linear velocity only, clearing any speed the body still carried.
	            // Angular velocity is not written anywhere in this method. new Vector3(0, 0, 0) is
	            // the same value as Vector3.zero.
	            coin01.rigidbody.velocity = new Vector3(0, 0, 0);
	            // The clip is chosen only after the physics and collider writes have run, and this
	            // inner switch has no default either. A type other than 1 or 2 still leaves the
	            // coin collidable, weightless and still, but plays nothing. For example,
	            // ActivateCoins(1, 3) changes coin01's physics and leaves whatever animation it
	            // had.
	            switch(type)
	            {
	                case 1:
		                // GetComponent looks up the sprite again on every call rather than using a
		                // stored reference. If coin01 has no tk2dAnimatedSprite, the lookup yields
		                // null and Play throws here, after the collider and rigidbody have already
		                // been changed.
		                coin01.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                // These two literal clip names are the only animation choices in the
		                // method. Each is repeated in every case, one hundred literals in all, so
		                // renaming a clip means changing every one of them.
		                coin01.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            // Ends the outer case; C# allows no fall-through, so a call for coin 1 never
	            // reaches coin02 or any later coin.
	            break;
	        case 2:
                // Trace: ActivateCoins(2, 1) matches here, enables coin02's collider, sets its
                // body weightless, non-kinematic and at rest, then plays "CoinAnimation" on it.
                coin02.collider.enabled = true;
                coin02.rigidbody.useGravity = false;
	            coin02.rigidbody.isKinematic = false;
	            coin02.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin02.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin02.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 3:
                // Calling again for a coin that is already active rewrites the same values. Its
                // only visible effect is the velocity reset, which stops any motion the coin
                // picked up since the last call.
                coin03.collider.enabled = true;
                coin03.rigidbody.useGravity = false;
	            coin03.rigidbody.isKinematic = false;
	            coin03.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin03.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin03.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 4:
                // Coin numbers map to fields by their digits, with single digits zero-padded in
                // the field name, so 4 selects coin04 and never a field called coin4.
                coin04.collider.enabled = true;
                coin04.rigidbody.useGravity = false;
	            coin04.rigidbody.isKinematic = false;
	            coin04.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin04.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin04.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 5:
                // The order of steps sets how far a failing call gets. If coin05 has a collider
                // but no rigidbody, the collider is enabled here and the next line throws, leaving
                // a collidable coin whose physics and animation were not touched.
                coin05.collider.enabled = true;
                coin05.rigidbody.useGravity = false;
	            coin05.rigidbody.isKinematic = false;
	            coin05.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin05.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin05.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 6:
                coin06.collider.enabled = true;
                coin06.rigidbody.useGravity = false;
	            coin06.rigidbody.isKinematic = false;
	            coin06.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin06.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin06.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 7:
                // Trace: ActivateCoins(7, 2) matches here, and its inner switch takes case 2, so
                // coin07 ends up collidable, weightless, at rest and playing
                // "CoinAnimationArrows".
                coin07.collider.enabled = true;
                coin07.rigidbody.useGravity = false;
	            coin07.rigidbody.isKinematic = false;
	            coin07.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin07.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin07.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 8:
                // A disabled collider takes no part in collisions. Setting enabled to true lets
                // coin08 register contacts again from the next physics step.
                coin08.collider.enabled = true;
                coin08.rigidbody.useGravity = false;
	            coin08.rigidbody.isKinematic = false;
	            coin08.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin08.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin08.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 9:
                coin09.collider.enabled = true;
                coin09.rigidbody.useGravity = false;
	            coin09.rigidbody.isKinematic = false;
	            coin09.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin09.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin09.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        // The first two-digit number; from here on, the number and the field suffix read the
	        // same, so 10 selects coin10.
	        case 10:
                coin10.collider.enabled = true;
                coin10.rigidbody.useGravity = false;
	            coin10.rigidbody.isKinematic = false;
	            coin10.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin10.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin10.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 11:
                coin11.collider.enabled = true;
                coin11.rigidbody.useGravity = false;
	            coin11.rigidbody.isKinematic = false;
	            coin11.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin11.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin11.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 12:
                coin12.collider.enabled = true;
                coin12.rigidbody.useGravity = false;
	            // A kinematic body is moved only by code, not by the physics simulation. Setting
	            // isKinematic to false here lets collisions move coin12.
	            coin12.rigidbody.isKinematic = false;
	            coin12.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin12.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin12.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 13:
                coin13.collider.enabled = true;
                coin13.rigidbody.useGravity = false;
	            coin13.rigidbody.isKinematic = false;
	            // Zeroing the velocity after isKinematic is cleared means coin13 starts from rest
	            // under physics control, whatever speed it had when it was last set kinematic.
	            coin13.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin13.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin13.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 14:
                coin14.collider.enabled = true;
                coin14.rigidbody.useGravity = false;
	            coin14.rigidbody.isKinematic = false;
	            coin14.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin14.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin14.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 15:
                coin15.collider.enabled = true;
                coin15.rigidbody.useGravity = false;
	            coin15.rigidbody.isKinematic = false;
	            coin15.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin15.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                // With type 2, coin15 gets the arrow clip; the collider and rigidbody
		                // settings above are identical for both types.
		                coin15.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 16:
                coin16.collider.enabled = true;
                coin16.rigidbody.useGravity = false;
	            coin16.rigidbody.isKinematic = false;
	            coin16.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin16.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin16.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 17:
                coin17.collider.enabled = true;
                coin17.rigidbody.useGravity = false;
	            coin17.rigidbody.isKinematic = false;
	            coin17.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin17.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin17.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 18:
                coin18.collider.enabled = true;
                coin18.rigidbody.useGravity = false;
	            coin18.rigidbody.isKinematic = false;
	            coin18.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin18.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin18.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        // Trace: ActivateCoins(19, 0) matches here, applies the collider and physics writes to
	        // coin19, then finds no matching inner case, so no clip is started.
	        case 19:
                coin19.collider.enabled = true;
                coin19.rigidbody.useGravity = false;
	            coin19.rigidbody.isKinematic = false;
	            coin19.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin19.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin19.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 20:
                coin20.collider.enabled = true;
                coin20.rigidbody.useGravity = false;
	            coin20.rigidbody.isKinematic = false;
	            coin20.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin20.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin20.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 21:
                coin21.collider.enabled = true;
                coin21.rigidbody.useGravity = false;
	            coin21.rigidbody.isKinematic = false;
	            coin21.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin21.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin21.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 22:
                coin22.collider.enabled = true;
                coin22.rigidbody.useGravity = false;
	            coin22.rigidbody.isKinematic = false;
	            coin22.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin22.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin22.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        // Each outer case is independent, so activating coin23 leaves every other coin's
	        // collider, body and animation as they were.
	        case 23:
                coin23.collider.enabled = true;
                coin23.rigidbody.useGravity = false;
	            coin23.rigidbody.isKinematic = false;
	            coin23.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin23.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin23.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 24:
                coin24.collider.enabled = true;
                coin24.rigidbody.useGravity = false;
	            coin24.rigidbody.isKinematic = false;
	            coin24.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin24.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin24.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 25:
                coin25.collider.enabled = true;
                coin25.rigidbody.useGravity = false;
	            coin25.rigidbody.isKinematic = false;
	            coin25.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin25.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin25.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        // The type value is read once per call and applies to this coin only. Two coins can
	        // run different clips only through two separate calls, for example (26, 1) and then
	        // (27, 2).
	        case 26:
                coin26.collider.enabled = true;
                coin26.rigidbody.useGravity = false;
	            coin26.rigidbody.isKinematic = false;
	            coin26.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin26.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin26.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 27:
                coin27.collider.enabled = true;
                coin27.rigidbody.useGravity = false;
	            coin27.rigidbody.isKinematic = false;
	            coin27.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin27.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin27.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        // A null coin28 or one without a collider fails on the first line of this block, the
	        // same as every other case, with no change to the coin.
	        case 28:
                coin28.collider.enabled = true;
                coin28.rigidbody.useGravity = false;
	            coin28.rigidbody.isKinematic = false;
	            coin28.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin28.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin28.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 29:
                coin29.collider.enabled = true;
                coin29.rigidbody.useGravity = false;
	            coin29.rigidbody.isKinematic = false;
	            coin29.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin29.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin29.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
	        case 30:
                coin30.collider.enabled = true;
                coin30.rigidbody.useGravity = false;
	            coin30.rigidbody.isKinematic = false;
	            coin30.rigidbody.velocity = new Vector3(0, 0, 0);
	            switch(type)
	            {
	                case 1:
		                coin30.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
	                case 2:
		                coin30.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
		                break;
	            }
	            break;
            // Blocks from here to the end behave exactly like the earlier ones: same four writes
            // and the same two clip names.
            case 31:
                coin31.collider.enabled = true;
                coin31.rigidbody.useGravity = false;
                coin31.rigidbody.isKinematic = false;
                coin31.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin31.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin31.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break;
            case 32:
                coin32.collider.enabled = true;
                coin32.rigidbody.useGravity = false;
                coin32.rigidbody.isKinematic = false;
                coin32.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin32.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin32.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break;
            case 33:
                coin33.collider.enabled = true;
                coin33.rigidbody.useGravity = false;
                coin33.rigidbody.isKinematic = false;
                coin33.rigidbody.velocity = new Vector3(0, 0, 0);
                // Same inner switch as the other cases: 1 selects the plain clip, 2 the arrow
                // clip, and any other type plays nothing.
                switch (type)
                {
                    case 1:
                        coin33.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin33.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break;
            case 34:
                coin34.collider.enabled = true;
                coin34.rigidbody.useGravity = false;
                coin34.rigidbody.isKinematic = false;
                coin34.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin34.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin34.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            // Trace: ActivateCoins(35, 1) enables coin35's collider, makes its body weightless and
            // non-kinematic with zero velocity, then plays "CoinAnimation".
            case 35:
                coin35.collider.enabled = true;
                coin35.rigidbody.useGravity = false;
                coin35.rigidbody.isKinematic = false;
                coin35.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin35.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin35.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            case 36:
                coin36.collider.enabled = true;
                coin36.rigidbody.useGravity = false;
                coin36.rigidbody.isKinematic = false;
                coin36.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin36.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin36.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            case 37:
                coin37.collider.enabled = true;
                coin37.rigidbody.useGravity = false;
                coin37.rigidbody.isKinematic = false;
                coin37.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin37.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin37.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            // As in every case, the method never checks whether coin38 is already active; it
            // applies the full sequence unconditionally.
            case 38:
                coin38.collider.enabled = true;
                coin38.rigidbody.useGravity = false;
                coin38.rigidbody.isKinematic = false;
                coin38.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin38.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin38.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            case 39:
                coin39.collider.enabled = true;
                coin39.rigidbody.useGravity = false;
                coin39.rigidbody.isKinematic = false;
                coin39.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin39.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin39.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            case 40:
                coin40.collider.enabled = true;
                coin40.rigidbody.useGravity = false;
                coin40.rigidbody.isKinematic = false;
                coin40.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin40.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin40.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            // Exceptions are not caught anywhere in this method, so a missing component on coin41
            // reaches the caller with the earlier steps of this block already applied.
            case 41:
                coin41.collider.enabled = true;
                coin41.rigidbody.useGravity = false;
                coin41.rigidbody.isKinematic = false;
                coin41.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin41.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin41.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            case 42:
                coin42.collider.enabled = true;
                coin42.rigidbody.useGravity = false;
                coin42.rigidbody.isKinematic = false;
                coin42.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin42.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin42.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            case 43:
                coin43.collider.enabled = true;
                coin43.rigidbody.useGravity = false;
                coin43.rigidbody.isKinematic = false;
                coin43.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin43.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin43.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            // Trace: ActivateCoins(44, 2) lands here and plays "CoinAnimationArrows" on coin44
            // once its collider and body are set.
            case 44:
                coin44.collider.enabled = true;
                coin44.rigidbody.useGravity = false;
                coin44.rigidbody.isKinematic = false;
                coin44.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin44.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin44.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            case 45:
                coin45.collider.enabled = true;
                coin45.rigidbody.useGravity = false;
                coin45.rigidbody.isKinematic = false;
                coin45.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin45.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin45.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            case 46:
                coin46.collider.enabled = true;
                coin46.rigidbody.useGravity = false;
                coin46.rigidbody.isKinematic = false;
                coin46.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin46.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin46.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            // The coin number is matched exactly, with no range arithmetic, so 47 reaches only
            // this block and the remaining cases are never tested once it matches.
            case 47:
                coin47.collider.enabled = true;
                coin47.rigidbody.useGravity = false;
                coin47.rigidbody.isKinematic = false;
                coin47.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin47.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin47.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            case 48:
                coin48.collider.enabled = true;
                coin48.rigidbody.useGravity = false;
                coin48.rigidbody.isKinematic = false;
                coin48.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin48.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin48.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            case 49:
                coin49.collider.enabled = true;
                coin49.rigidbody.useGravity = false;
                coin49.rigidbody.isKinematic = false;
                coin49.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin49.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        coin49.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                break; 
            // 50 is the highest number handled; any larger value falls past this last case and the
            // method returns having done nothing.
            case 50:
                coin50.collider.enabled = true;
                coin50.rigidbody.useGravity = false;
                coin50.rigidbody.isKinematic = false;
                // Like every other coin, coin50 is left at rest but free to be moved by
                // collisions, since it is no longer kinematic and gravity is off.
                coin50.rigidbody.velocity = new Vector3(0, 0, 0);
                switch(type)
                {
                    case 1:
                        coin50.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation");
                        break;
                    case 2:
                        // This is the last clip lookup in the method. A missing tk2dAnimatedSprite
                        // on coin50 throws here, after its collider and rigidbody have already
                        // been activated.
                        coin50.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimationArrows");
                        break;
                }
                // Ends the final case. Control then leaves the method with no return value and no
                // record of which coin was activated.
                break; 
        }
    }
}
