/*
 * Component with no behaviour; every method body is empty.
 */
using UnityEngine;
[System.Serializable]
public class Penguin_snowBall : MonoBehaviour {

    public Penguin_snowBall()
    {
    }
    public virtual void Start()
    {

    }

    public virtual void Update()
    {

    }
}
