/*
 * Starts a three-second wait coroutine on a new GameObject carrying an empty Runner component.
 */
using System.Collections;
using UnityEngine;
using Boo.Lang;

public class ZrF2{public static IEnumerator Wait3Seconds(){yield return new WaitForSeconds(3);}
public static void Callwait3Seconds(){new GameObject("ZrF2").AddComponent<Runner>().StartCoroutine_Auto(Wait3Seconds());}
private class Runner : MonoBehaviour{}}
