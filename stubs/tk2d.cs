// Stand-in for 2D Toolkit's tk2dSprite and tk2dButton: not its code, only the members that the scripts set.
// A button's click is the host's call: the message it sends goes to the script's object by SendMessage.
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;
}

/// <summary>
/// Empty here; 2D Toolkit's tk2dButton holds its target and message.
/// </summary>
public class tk2dButton : Behaviour { }
