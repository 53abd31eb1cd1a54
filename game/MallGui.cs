using System;
using UnityEngine;

/// <summary>
/// The Rabbit's mall screen on the main camera. The Rabbit fills in the seller and enables it;
/// the screen shows the mall and disables itself when closed, which ends the Rabbit's mall.
/// </summary>
[Serializable]
public class MallGui : MonoBehaviour
{
	public eMallType mType;
	public GameObject mSeller;
	public CharacterControl mSellerChar;
	public int int_0;
	public string mMallName;
	public int mLv;

	public virtual void OnGUI()
	{
		GUI.Box(new Rect(0f, 0f, 300f, 90f), mMallName);
		GUI.Label(new Rect(10f, 25f, 280f, 20f), Language.getMessage("MallGui", 100));
		// Closing, or a seller that is gone, hands control back to the game.
		if (!mSeller || GUI.Button(new Rect(10f, 55f, 280f, 25f), Language.getMessage("MallGui", 200)))
		{
			Game.mGameState = eGameState.Normal;
			GameGui gameGui = (GameGui)this.GetComponent(typeof(GameGui));
			if (gameGui) gameGui.enabled = true;
			this.enabled = false;
		}
	}
}
