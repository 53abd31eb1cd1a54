/*
 * Shows an emote texture beside a character's head for five seconds. Update waits until the target
 * has a CharacterController, caches its height and radius, then counts down the lifetime; OnGUI
 * places the icon from those values and destroys the object once the target is gone or time runs
 * out.
 */
using System;
using UnityEngine;

[Serializable]
public class emotionDisplay : MonoBehaviour
{
	public GameObject mTarget;

	public Texture mTexture;

	public bool isTop;

	public bool isRight;

	private bool isReady;

	private float lifeTime;

	private float targetHeight;

	private float targetRadius;

	public emotionDisplay()
	{
		isTop = true;
		isRight = true;
		lifeTime = 5f;
	}

	public virtual void Update()
	{
		if (isReady)
		{
			// The countdown starts only once the target's size is known, so waiting does not use
			// up the lifetime.
			lifeTime -= Time.deltaTime;
		}
		else if ((bool)mTarget)
		{
			CharacterController characterController = (CharacterController)mTarget.GetComponent(typeof(CharacterController));
			if ((bool)characterController)
			{
				targetHeight = characterController.height;
				targetRadius = characterController.radius;
				isReady = true;
			}
		}
	}

	public virtual void OnGUI()
	{
		if (isReady)
		{
			if (!mTarget || lifeTime <= 0f)
			{
				UnityEngine.Object.Destroy(base.gameObject);
				return;
			}
			Vector3 position = mTarget.transform.position;
			position.y += targetHeight + 0.2f;
			Vector3 screenPos = Camera.main.WorldToScreenPoint(position);
			if (!(screenPos.z < 0f))
			{
				// Size shrinks with distance: with Screen.height 1000 and depth 5 it is 80 pixels,
				// held between 32 and 256.
				float size = Mathf.Clamp(0.4f * (float)Screen.height / screenPos.z, 32f, 256f);
				if (isTop)
				{
					// Raising the anchor by the full size puts the icon's bottom edge at head
					// height after the GUI flip below; isRight keeps the icon on the right of the
					// anchor, otherwise it sits on the left.
					screenPos.y = Mathf.Floor(screenPos.y + size);
					if (isRight)
					{
						screenPos.x = Mathf.Floor(screenPos.x);
					}
					else
					{
						screenPos.x = Mathf.Floor(screenPos.x - size);
					}
				}
				else
				{
					screenPos.y = Mathf.Floor(screenPos.y + size * 0.75f);
					if (isRight)
					{
						// Below the top position the icon moves sideways in proportion to the
						// controller radius, to clear wider characters.
						screenPos.x = Mathf.Floor(screenPos.x + 0.2f * size * targetRadius);
					}
					else
					{
						screenPos.x = Mathf.Floor(screenPos.x - 0.2f * size * targetRadius);
					}
				}
				GUI.depth = 8;
				GUI.DrawTexture(new Rect(screenPos.x, (float)Screen.height - screenPos.y, size, size), mTexture);
			}
		}
	}

	public virtual void Main()
	{
	}
}
