// Stand-in for 2D Toolkit (tk2dSprite, tk2dSpriteAnimator, tk2dTextMesh, tk2dButton): no
// drawing. Sprites keep the name and colour that they show, animators their state, text meshes
// their text; a button sends its ActionUp message when the pointer is released over it.
using UnityEngine;

public class tk2dSprite : Component
{
	public string spriteName;
	public Color color = new Color(1f, 1f, 1f, 1f);

	public void SetSprite(string name) => spriteName = name;
}

public class tk2dSpriteAnimator : Component
{
	public bool Playing { get; private set; }
	public bool Paused { get; private set; }

	public void Play()
	{
		Playing = true;
		Paused = false;
	}

	public void Pause() => Paused = Playing;

	public void Resume() => Paused = false;

	public void Stop() => Playing = Paused = false;
}

public class tk2dTextMesh : Component
{
	public string text;
}

[RequireComponent(typeof(BoxCollider))]
public class tk2dButton : Behaviour
{
	/// <summary>The name of the message that a release sends.</summary>
	public string ActionUp;

	/// <summary>Set by the scene; a button on a blank placeholder aims at the scene's controller.</summary>
	public GameObject targetObject;

	void OnMouseUp()
	{
		if (!string.IsNullOrEmpty(ActionUp) && GetComponent<BoxCollider>().Distance(Camera.main.ScreenPointToRay(Input.mousePosition)) != null)
			(targetObject ?? Engine.Controller).SendMessage(ActionUp);
	}
}
