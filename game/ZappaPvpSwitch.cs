/*
 * Once a second in normal play, messages the main camera with the local player's original layer
 * while that player is alive, unhidden and close.
 */
using UnityEngine;

[System.Serializable]
public class ZappaPvpSwitch : MonoBehaviour
{
	private float NextTime;

	public void Update()
	{
		if(Game.mGameState != eGameState.Normal)return;
		if(Time.time>NextTime)
		{
			NextTime=Time.time+1;
			if(Game.mPlayer)
			{
				GameObject player = Game.mPlayer;
				CharacterControl mController = (CharacterControl)player.GetComponent(typeof(CharacterControl));
				if(mController.hp>0 && !mController.hasStatus("hide")){
					// Within 4 units; comparing squared lengths skips the square root.
					if((player.transform.position-this.transform.position).sqrMagnitude<4*4){
						Camera.main.SendMessage("onZappaPvpSwitch",mController.mOriginalLayer);
					}
				}
			}
		}
	}
}
