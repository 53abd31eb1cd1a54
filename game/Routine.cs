using System.Collections;

/// <summary>
/// Base of the compiled coroutine classes of a script whose body the script holds as an
/// IEnumerator method: GetEnumerator gives what that method gives.
/// </summary>
public class Routine
{
	private IEnumerator body;

	public Routine(IEnumerator body) { this.body = body; }

	public IEnumerator GetEnumerator() { return body; }
}
