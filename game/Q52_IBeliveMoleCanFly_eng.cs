/*
 * Returns the English line for a mole-plane quest dialogue code, or null if the code has no case.
 * The codes have four digits starting with 52: 5200–5244 in the master region and 5250–5294 in the
 * slave region. Each block begins at a new ten and marks a new scene. The method is static and
 * holds no state, so it can be called through the type name without the component being attached
 * to anything.
 */
using System;
using UnityEngine;

[Serializable]
public class Q52_IBeliveMoleCanFly_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Starts null; with no default case, codes such as 5212 through 5220, which fall between
		// the first two scenes, return it unchanged.
		string msg = null;
		
		switch(code){
			
			#region master
			// The first scene spans 5200 to 5211, twelve consecutive codes, the same length as the
			// slave region's 5250 to 5261.
			case 5200 : msg ="Gaza looks strange today. Must be something bothering his mind.";
			break;
			  case 5201 : msg ="Oh dear! Oh Dear! Why does it has to be used up now.";
			break;
			  case 5202 : msg ="Oh! You are here. You just got here the right moment.";
			break;
			  case 5203 : msg ="As you can see, I want to fix my Plane.";
			break;
			  case 5204 : msg ="It's quite old and shabby. Wouldn't be to keep flying with it.";
			break;
			  case 5205 : msg ="Actually I almost finished it. Only need the Detonator that been used up.";
			break;
			  case 5206 : msg ="I've ordered some from Stein. Can you go get it from me while I fix the plane?";
			break;
			  case 5207 : msg ="You better hurry. I don't want to fly it in this condition.";
			break;
			  case 5208 : msg ="I'm afraid my passenger would get hurt because of my 'not ready' plane.";
			break;
			  case 5209 : msg ="If let it fly in the air..";
			break;
			  case 5210 : msg ="It will go down with the reputation of Gaza Airline fro sure..";
			break;
			  case 5211 : msg ="I put my hope in you.";
			break;
			case 5221 : msg ="Huh? The package that has been orders by uncle Gaza.. Umm…";
			break;
			  case 5222 : msg ="Oh.. That is! I have it ready for him. One moment please.";
			break;
			  // The spacing before the colon, as in '5223:' or '5283  :', has no effect; C#
			  // ignores whitespace in case labels.
			  case 5223: msg ="!!! Oh no…";
			break;

			
			// The jump from 5223 to 5231 leaves 5224 to 5230 unmatched, so those codes return
			// null.
			case 5231: msg ="I forgot and play with all those Firework..";
			break;
			  case 5232: msg ="Can I have you find them for me? I cann't leave my shop yet.";
			break;
			  case 5233: msg ="Try ask the moles to make it for you. And only yellow one.";
			break;

			
			case 5241: msg ="What took you so long? Do you know how risk I am when I have to fly like that?";
			break;
			  case 5242: msg ="Nevermind.. I thank you so much then…for keeping those tails's life safe.";
			break;
			  case 5243: msg ="If you got here slower, we may see a tail or two fall from the sky..";
			break;
			  case 5244: msg ="I left the reward at Memii. Don't forget to take it.";
			break;

			#endregion
			
			#region slave
			// The slave region mirrors the master: its blocks start at 5250, 5271, 5281 and 5291,
			// fifty above 5200, 5221, 5231 and 5241.
			case 5250 : msg ="Gaza looks strange again today. That doesn't look good.";
			break;
			  case 5251 : msg ="Oh dear! Oh Dear! Why does it has to be used up now.";
			break;
			  case 5252 : msg ="Oh! You are here. You just got here the right moment.";
			break;
			  case 5253 : msg ="Thank you for your delivery last time.";
			break;
			  case 5254 : msg ="Now I have an idea to improve my plane even better.";
			break;
			  case 5255 : msg ="By putting more detonator at the back of my plane.";
			break;
			  case 5256 : msg ="To increase the propulsion just like a jet.";
			break;
			  case 5257 : msg ="It's fun just to imagine it.";
			break;
			  case 5258 : msg ="Maye I will be the first mole ever to go in to space…Ha ha ha.";
			break;
			  case 5259 : msg ="I want you to get me more Firework.";
			break;
			  case 5260 : msg ="But this time I need 2 of them.";
			break;
			  case 5261 : msg ="There should be some at Stein's shop.";
			break;

			
			// This is one of the longest lines in the table; the method returns it as is, with no
			// wrapping or trimming.
			case 5271 : msg ="You have come to get the items that Gaza ordered from me just like other tails,havn't you?";
			break;
			  case 5272 : msg ="Normally I would give you but not this time.";
			break;
			  case 5273 : msg ="No matter what, I won't give you. Please understand me.";
			break;

			
			case 5281 : msg ="For the life of those innocent Tails. I don't want them to risk their life with flying.";
			break;
			  case 5282 : msg ="I don't want to get involve with this danger, but if you really need the Firework.";
			break;
			  case 5283  : msg ="You may have to go and ask the mole to make it for you.";
			break;

			
			case 5291 : msg ="What took you so long? I have been waiting here for so long, don't you know.";
			break;
			  case 5292  : msg ="Nevermind. Thank you so much then for delivered these Fireworks.";
			break;
			  case 5293  : msg ="This time my plane will have the special detonator, so it can fly anywhere I want.";
			break;
			  case 5294  : msg ="I left the reward at Memii. Don't forget to fly with my special plane.";
			break;

						
			#endregion
			}
		// Returns the matched literal or null; the method cannot throw here, since every case only
		// assigns a constant.
		return msg;
	}
}
