/*
 * Destroys its own game object once the character given to Init is gone or no longer has the named
 * status, checking every half second.
 */
using UnityEngine;

[System.Serializable]
public class StatusControl : MonoBehaviour
{
	CharacterControl character = null;
	string status = "none";
	float delay = 0.0f;
	bool isInit = false;
	
	
	public virtual void Init(CharacterControl nChar, string nStatus)
	{
		character = nChar;
		status = nStatus;
		delay = Time.time + 0.5f;
		isInit = true;
	}
	
	public virtual void Update()
	{
		// Before Init, no check runs.
		if(!isInit)
			return;
		
		if(delay < Time.time)
		{
			delay = Time.time + 0.5f;
			if(!character)
				Destroy(this.gameObject);
			else if(character.getStatusLv(status) <= 0)
				Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
