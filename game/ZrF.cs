/*
 * Wraps a one-step generator as an IEnumerator: Zrace_WaitTime returns an enumerator that yields a
 * single three-second WaitForSeconds and then finishes, for use as a Unity coroutine.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;
using System.Collections.Generic;
using Boo.Lang;

[Serializable]
public class ZrF
{
	public static IEnumerator Zrace_WaitTime()
	{
		return new ZrF.Z_wait().GetEnumerator();
	}
	
	[Serializable]
	internal sealed class Z_wait : GenericGenerator<WaitForSeconds>
	{
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new ZrF.Z_wait.Zrace_waitfor();
		}
		
		
		[Serializable]
		internal sealed class Zrace_waitfor : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			public override bool MoveNext()
			{
				switch (_state)
				{
					default:
					{
						// The first MoveNext yields the wait and moves to state 1; the next call
						// ends the sequence.
						return this.Yield(1, new WaitForSeconds(3f));
					}

					case 1:
					{
						return false;
					}
				}
            }
		}
	}
}
