/// <summary>
/// A pair of whole numbers; the camp fire cast keeps its grid cell and its level/cell key in it.
/// </summary>
public struct Point
{
	public int X;
	public int Y;
}
