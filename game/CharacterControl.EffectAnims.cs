/*
 * Plays a one-off visual effect on this character, chosen by a numeric effect code, by loading a
 * prefab from Resources and spawning it at or near the character. A switch maps each code to a
 * prefab path, and some cases build the path by arithmetic on the code. Most cases spawn through
 * createEffect, and the consumable and reward ones then scale the result by a size factor taken
 * from the character's radius. The race creation and wish cases call Instantiate directly. Only
 * the two bucket cases yield, and all other codes finish on the first step; codes not in the
 * switch do nothing.
 */
using System.Collections;
using UnityEngine;

public partial class CharacterControl : MonoBehaviour
{
	/// <summary>
	/// Being an iterator, the body runs only when driven, for example by StartCoroutine; calling it
	/// and discarding the result spawns nothing.
	/// </summary>
	public IEnumerator effectAnims(int nEffectCode)
	{
		GameObject effect;
		GameObject obj;

		// Uniform scale for the consumable and reward effects: 2 × radius + 0.5, clamped to [0.5,
		// 2]. A radius of 0.3 gives 1.1, a radius of 1 gives 2.5, which is clamped to 2, and a
		// radius of 0 gives 0.5.
		float cs = Mathf.Clamp(2.0f * mChar.radius + 0.5f, 0.5f, 2.0f);

		switch (nEffectCode)
		{
			case 1:
				// Creation effect by race; a race with no branch here spawns nothing and logs
				// nothing.
				eRace race = Race;
				if (race == eRace.Tails)
				{
					// Tails pick a different prefab depending on whether this character is the
					// player.
					if (isPlayer)
					{
						// Spawned with Instantiate rather than createEffect, and left at the
						// prefab's own scale.
						effect = (GameObject)Resources.Load("GameAssets/Effects/Special/createPlayer", typeof(GameObject));
						if (effect)
							Instantiate(effect, mTransform.position, Quaternion.identity);
						else
							Debug.Log("Cannot find createPlayer effect");

					}
					else
					{
						effect = (GameObject)Resources.Load("GameAssets/Effects/Special/createTail", typeof(GameObject));
						if (effect)
							Instantiate(effect, mTransform.position, Quaternion.identity);
						else
							Debug.Log("Cannot find createTail effect");
					}
				}
				else if (race == eRace.Plants)
				{
					effect = (GameObject)Resources.Load("GameAssets/Effects/Special/createPlant", typeof(GameObject));
					if (effect)
						Instantiate(effect, mTransform.position, Quaternion.identity);
					else
						Debug.Log("Cannot find createPlant effect");
				}
				else if (race == eRace.Bugs)
				{
					effect = (GameObject)Resources.Load("GameAssets/Effects/Special/createBug", typeof(GameObject));
					if (effect)
						Instantiate(effect, mTransform.position, Quaternion.identity);
					else
						Debug.Log("Cannot find createBug effect");
				}
				else if (race == eRace.Elementals)
				{
					effect = (GameObject)Resources.Load("GameAssets/Effects/Special/createElemental", typeof(GameObject));
					if (effect)
						Instantiate(effect, mTransform.position, Quaternion.identity);
					else
						Debug.Log("Cannot find createElemental effect");
				}
				else if (race == eRace.Robots)
				{
					effect = (GameObject)Resources.Load("GameAssets/Effects/Special/createRobot", typeof(GameObject));
					if (effect)
						Instantiate(effect, mTransform.position, Quaternion.identity);
					else
						Debug.Log("Cannot find createRobot effect");
				}

				break;
			case 10:
				// The level-up effect is not scaled by cs.
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/levelup", typeof(GameObject));
				if (effect)
					createEffect(effect, mTransform.position, Quaternion.identity);
				else
					Debug.Log("Cannot find drink effect");
				break;
			case 11:
			case 12:
				// The suffix is the last digit of the code, so 11 loads usePotion1 and 12 loads
				// usePotion2.
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/usePotion" + (nEffectCode % 10), typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, mTransform.position, Quaternion.identity);
					obj.transform.localScale = cs * Vector3.one;
				}
				else
					Debug.Log("Cannot find potion effect");
				break;
			case 13:
				// 13 % 10 gives 3, so this case loads usePotion3.
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/usePotion" + (nEffectCode % 10), typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, mTransform.position, Quaternion.identity);
					obj.transform.localScale = cs * Vector3.one;
				}
				else
					Debug.Log("Cannot find potion effect");
				break;
			case 14:
			case 15:
			case 16:
				// Shifting down by 3 maps 14, 15 and 16 to 11, 12 and 13, whose last digits give
				// useSalve1 to useSalve3.
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/useSalve" + ((nEffectCode - 3) % 10), typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, mTransform.position, Quaternion.identity);
					obj.transform.localScale = cs * Vector3.one;
				}
				else
					Debug.Log("Cannot find salve effect");
				break;
			case 17:
			case 18:
			case 19:
				// Shifting down by 6 maps 17, 18 and 19 to 11, 12 and 13, giving useTonic1 to
				// useTonic3.
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/useTonic" + ((nEffectCode - 6) % 10), typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, mTransform.position, Quaternion.identity);
					obj.transform.localScale = cs * Vector3.one;
				}
				else
					Debug.Log("Cannot find tonicEffect effect");
				break;
			case 21:
			case 22:
			case 23:
				// 21, 22 and 23 map straight to useElixir1, useElixir2 and useElixir3.
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/useElixir" + (nEffectCode % 10), typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, mTransform.position, Quaternion.identity);
					obj.transform.localScale = cs * Vector3.one;
				}
				else
					Debug.Log("Cannot find elixirEffect effect");
				break;
			case 24:
				// Food, dessert and drink codes use fixed prefab names with the same cs scaling.
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/useFood", typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, mTransform.position, Quaternion.identity);
					obj.transform.localScale = cs * Vector3.one;
				}
				else
					Debug.Log("Cannot find food effect");
				break;
			case 25:
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/useDesert", typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, mTransform.position, Quaternion.identity);
					obj.transform.localScale = cs * Vector3.one;
				}
				else
					Debug.Log("Cannot find desert effect");
				break;
			case 26:
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/useDrink", typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, mTransform.position, Quaternion.identity);
					obj.transform.localScale = cs * Vector3.one;
				}
				else
					Debug.Log("Cannot find drink effect");
				break;
			case 31:
				// 31 loads heal1; a missing prefab is skipped without a log, and the effect is not
				// scaled.
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/heal" + (nEffectCode % 10), typeof(GameObject));
				if (effect)
					createEffect(effect, mTransform.position, Quaternion.identity);
				break;
			case 51:
			case 52:
			case 53:
			case 54:
				// Subtracting 50 maps codes 51 to 54 onto useRaffle1 to useRaffle4.
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/useRaffle" + (nEffectCode - 50), typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, mTransform.position, Quaternion.identity);
					// When createEffect returns no object, break leaves the switch before the
					// scale is set.
					if (!obj)
						break;
					obj.transform.localScale = cs * Vector3.one;
				}
				else
					Debug.Log("Cannot find raffle effect");
				break;
			case 55:
				// The gold, jil, exp and rp codes follow the raffle pattern with fixed prefab
				// names.
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/useGold", typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, mTransform.position, Quaternion.identity);
					if (!obj)
						break;
					obj.transform.localScale = cs * Vector3.one;
				}
				else
					Debug.Log("Cannot find gold effect");
				break;
			case 56:
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/useJil", typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, mTransform.position, Quaternion.identity);
					if (!obj)
						break;
					obj.transform.localScale = cs * Vector3.one;
				}
				else
					Debug.Log("Cannot find jil effect");
				break;
			case 57:
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/useExp", typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, mTransform.position, Quaternion.identity);
					if (!obj)
						break;
					obj.transform.localScale = cs * Vector3.one;
				}
				else
					Debug.Log("Cannot find exp effect");
				break;
			case 58:
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/useRp", typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, mTransform.position, Quaternion.identity);
					if (!obj)
						break;
					obj.transform.localScale = cs * Vector3.one;
				}
				else
					Debug.Log("Cannot find rp effect");
				break;
			case 104:
				// Spawned at the centre of the collider's bounds rather than at the transform
				// position. Only a Type of exactly "FirstWhale" is enlarged, to 5×; all others
				// keep the prefab's scale, and cs is not used.
				effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/bubbleBurst");
				if (effect)
				{
					obj = createEffect(effect, collider.bounds.center, Quaternion.identity);
					if (!obj)
						break;

					if (Type == "FirstWhale")
						obj.transform.localScale = 5.0f * Vector3.one;
				}
				else
					Debug.Log("Cannot find bubbleBurst effect");
				break;
			case 107:
				// Placed at the collider centre and kept at the prefab's own scale.
				effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/autoLife", typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, collider.bounds.center, Quaternion.identity);
					if (!obj)
						break;
				}
				else
					Debug.LogError("Cannot find autoLife Effect");

				break;
			case 112:
				// Spawned at the transform position with no scaling.
				effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/doom_hit", typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, mTransform.position, Quaternion.identity);
				}
				else
					Debug.LogError("Cannot find doom_hit Effect");
				break;
			case 113:
				// Spawned at the collider centre with no scaling.
				effect = (GameObject)Resources.Load("GameAssets/Characters/Gods/FireGod/Effects/inferno", typeof(GameObject));
				if (effect)
				{
					obj = createEffect(effect, collider.bounds.center, Quaternion.identity);
				}
				else
					Debug.LogError("Cannot find inferno effect");
				break;
			case 1101:
				// The chat line is submitted before the prefab is loaded, so it still appears when
				// the prefab is missing and the break below skips the spawn.
				Chat.SubmitChat("none", Name + " has made a small wish!", eChatType.system, eChatMode.system);
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/krathong1", typeof(GameObject));
				if (!effect)
					break;

				// Height is fixed at world Y 46 whatever the character's own height, then nudged
				// 0.25 units along the facing direction; the effect takes the character's
				// rotation.
				Instantiate(effect, new Vector3(mTransform.position.x, 46.0f, mTransform.position.z) + 0.25f * transform.forward, mTransform.rotation);
				break;
			case 1102:
				Chat.SubmitChat("none", Name + " has made a wish!", eChatType.system, eChatMode.system);
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/krathong2", typeof(GameObject));
				if (!effect)
					break;

				// Same placement as the small wish, with a 0.3 unit forward offset.
				Instantiate(effect, new Vector3(mTransform.position.x, 46.0f, mTransform.position.z) + 0.3f * transform.forward, mTransform.rotation);
				break;
			case 1103:
				Chat.SubmitChat("none", Name + " has made a giant wish!", eChatType.system, eChatMode.system);
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/krathong3", typeof(GameObject));
				if (!effect)
					break;

				// Same placement again, with a 0.5 unit forward offset.
				Instantiate(effect, new Vector3(mTransform.position.x, 46.0f, mTransform.position.z) + 0.5f * transform.forward, mTransform.rotation);
				break;
			case 1104:
				Chat.SubmitChat("none", Name + " toss a water wishing coin!", eChatType.system, eChatMode.system);
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/krathongCoin", typeof(GameObject));
				if (!effect)
					break;

				// Placed ahead of the collider centre by 1.2 times the bounds' x extent. An extent
				// of 0.5 puts it 0.6 units forward, and unlike the wishes it keeps the collider's
				// height.
				Instantiate(effect, collider.bounds.center + 1.2f * collider.bounds.extents.x * transform.forward, mTransform.rotation);
				break;
			case 1111:
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/partyPopper", typeof(GameObject));
				if (effect)
				{
					// Spawned facing the same way as the character.
					createEffect(effect, mTransform.position, mTransform.rotation);
				}
				else
					Debug.LogError("Cannot find partyPopper Effect");

				break;
			case 1112:
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/iceBucket", typeof(GameObject));
				if (!effect)
					break;

				// Placed above the head at height + 0.3. A height of 1.8 puts the effect 2.1 units
				// above the transform position.
				createEffect(effect, mTransform.position + (mChar.height + 0.3f) * Vector3.up, mTransform.rotation);

				// Only the owning instance, and only when Game.mGameType is 4 or more, applies the
				// status. The 0.6 second wait delays that status relative to the spawned effect.
				// Other instances and game types show only the visual.
				if (isMine && Game.mGameType >= 4)
				{
					yield return new WaitForSeconds(0.6f);
					RPC_AddStatus("ice", 6, 12, 0, ActorNr);
				}

				break;
			case 1113:
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/frostBucket", typeof(GameObject));
				if (!effect)
					break;

				createEffect(effect, mTransform.position + (mChar.height + 0.3f) * Vector3.up, mTransform.rotation);

				// Mirrors the ice bucket, but applies "frost" with a different third argument,
				// after the same owner and game-type check and the same wait.
				if (isMine && Game.mGameType >= 4)
				{
					yield return new WaitForSeconds(0.6f);
					RPC_AddStatus("frost", 6, 6, 0, ActorNr);
				}

				break;
			case 1591:
				// Each seal code from 1591 to 1596 spawns its own prefab at the character's
				// position and rotation without scaling, and logs an error when the prefab is
				// missing.
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/lightSeal", typeof(GameObject));
				if (effect)
				{
					createEffect(effect, mTransform.position, mTransform.rotation);
				}
				else
					Debug.LogError("Cannot find lightSeal Effect");

				break;
			case 1592:
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/fireSeal", typeof(GameObject));
				if (effect)
				{
					createEffect(effect, mTransform.position, mTransform.rotation);
				}
				else
					Debug.LogError("Cannot find fireSeal Effect");

				break;
			case 1593:
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/waterSeal", typeof(GameObject));
				if (effect)
				{
					createEffect(effect, mTransform.position, mTransform.rotation);
				}
				else
					Debug.LogError("Cannot find waterSeal Effect");

				break;
			case 1594:
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/windSeal", typeof(GameObject));
				if (effect)
				{
					createEffect(effect, mTransform.position, mTransform.rotation);
				}
				else
					Debug.LogError("Cannot find windSeal Effect");

				break;
			case 1595:
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/earthSeal", typeof(GameObject));
				if (effect)
				{
					createEffect(effect, mTransform.position, mTransform.rotation);
				}
				else
					Debug.LogError("Cannot find earthSeal Effect");

				break;
			case 1596:
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/shadowSeal", typeof(GameObject));
				if (effect)
				{
					createEffect(effect, mTransform.position, mTransform.rotation);
				}
				else
					Debug.LogError("Cannot find shadowSeal Effect");

				break;
		}
	}
}
