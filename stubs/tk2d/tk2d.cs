// Stand-in for 2D Toolkit (a renderer: draws nothing). Sprites keep colour, scale and sprite id (one
// stable id per sprite name); an animated sprite's clip plays for a fixed stand-in length and then
// stops, since clip lengths are art that is not here, unless it is one of the few clips the game's code
// shows to loop; a text mesh keeps its text, and what was last
// committed (by Commit() or at the end of the frame, as drawn) is what the host shows.
using System.Collections.Generic;
using UnityEngine;

[Requires(typeof(MeshRenderer))]
public class tk2dBaseSprite : MonoBehaviour
{
	static readonly Dictionary<string, int> ids = new Dictionary<string, int>();

	/// <summary>Ids are given from here on, past any index the game's code names by number: which sprite such an index
	/// shows is art that is not here.</summary>
	const int FirstId = 1000;

	public Color color { get; set; } = Color.white;
	public Vector3 scale { get; set; } = new Vector3(1, 1, 1);
	public int spriteId { get; set; }

	public int GetSpriteIdByName(string name)
	{
		int id;
		if (!ids.TryGetValue(name, out id)) ids[name] = id = FirstId + ids.Count;
		return id;
	}
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dAnimatedSprite : tk2dSprite, IAnimated
{
	/// <summary>How long every clip plays here: the clips' real lengths are art.</summary>
	const float ClipLength = 1f;

	/// <summary>The clips that loop until the game stops or replaces them (a clip's wrap mode is art too): the
	/// flying knight's, the barrel's and the power-up bubble's, which their scripts keep on while they watch
	/// for the end of the explosion clip that replaces them.</summary>
	public static readonly HashSet<string> LoopingClips = new HashSet<string> { "VoladorAnimation", "BarrelAnimation", "PowerUpAnimation" };

	float left;

	public string CurrentClip { get; private set; }
	public bool Playing { get; private set; }

	public void Play(string name)
	{
		CurrentClip = name;
		Playing = true;
		left = ClipLength;
	}

	public void PlayFromFrame(int frame) { Play(CurrentClip); }

	public void Stop() { Playing = false; }

	void IAnimated.Animate(float deltaTime)
	{
		if (!Playing) return;
		left -= deltaTime;
		if (left <= 0 && !LoopingClips.Contains(CurrentClip)) Playing = false;
	}

	void IAnimated.Render() { }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string CurrentClip { get; private set; }

	public void Play(string name) { CurrentClip = name; }
}

public class tk2dFontData : Object { }

public class tk2dFont : MonoBehaviour
{
	public tk2dFontData data = new tk2dFontData();
}

[Requires(typeof(MeshRenderer))]
public class tk2dTextMesh : MonoBehaviour, IAnimated
{
	string shownText = "";

	/// <summary>The text to draw (none for null).</summary>
	public string text { get { return shownText; } set { shownText = value ?? ""; } }
	public Vector3 scale { get; set; } = new Vector3(1, 1, 1);
	public Color color { get; set; } = Color.white;
	public tk2dFontData font { get; set; }
	public float Spacing { get; set; }
	public float LineSpacing { get; set; }

	/// <summary>The text as last committed: what the screen shows.</summary>
	public string Shown { get; private set; } = "";

	public void Commit() { Shown = text; }

	void IAnimated.Animate(float deltaTime) { }

	void IAnimated.Render() { Commit(); }
}
