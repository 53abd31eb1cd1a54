using System;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// Moves and confines the system mouse cursor through the Windows user32 calls. Positions are
/// screen pixels with a top-left origin, inside the game window. Where user32 is not present
/// the calls do nothing.
/// </summary>
[Serializable]
public class Mousef
{
	private struct POINT
	{
		public int x;

		public int y;
	}

	private struct RECT
	{
		public int left;

		public int top;

		public int right;

		public int bottom;
	}

	[DllImport("user32.dll")]
	private static extern bool SetCursorPos(int x, int y);

	[DllImport("user32.dll")]
	private static extern IntPtr GetActiveWindow();

	[DllImport("user32.dll")]
	private static extern bool ClientToScreen(IntPtr hWnd, ref POINT point);

	[DllImport("user32.dll")]
	private static extern bool ClipCursor(ref RECT rect);

	public Mousef()
	{
	}

	private static POINT clientOrigin()
	{
		POINT origin = default(POINT);
		ClientToScreen(GetActiveWindow(), ref origin);
		return origin;
	}

	/// <summary>Puts the cursor at (x, y) of the game window, top-left origin.</summary>
	public static void SetMousePosition(int x, int y)
	{
		try
		{
			POINT origin = clientOrigin();
			SetCursorPos(origin.x + x, origin.y + y);
		}
		catch (DllNotFoundException)
		{
		}
		catch (EntryPointNotFoundException)
		{
		}
	}

	/// <summary>Keeps the cursor inside the game window.</summary>
	public static void ClipMousePosition()
	{
		try
		{
			POINT origin = clientOrigin();
			RECT rect = default(RECT);
			rect.left = origin.x;
			rect.top = origin.y;
			rect.right = origin.x + Screen.width;
			rect.bottom = origin.y + Screen.height;
			ClipCursor(ref rect);
		}
		catch (DllNotFoundException)
		{
		}
		catch (EntryPointNotFoundException)
		{
		}
	}
}
