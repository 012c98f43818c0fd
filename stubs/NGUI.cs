// Stand-in for NGUI, the user-interface plug-in: labels, sprites, a grid that lays out its
// children, and an alpha tween. Nothing is drawn; the host reads the labels' texts.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public Color color = Color.white;
}

/// <summary>Lays its children out in a column, one cell apart, downwards from the grid.</summary>
public class UIGrid : MonoBehaviour
{
	public float cellHeight = 0.15f;

	public void Reposition()
	{
		for (int i = 0; i < transform.childCount; i++)
			transform.GetChild(i).localPosition = Vector3.down * (cellHeight * i);
	}
}

/// <summary>Fades the UISprite on its object from alpha to "to" over duration seconds.</summary>
public class TweenAlpha : MonoBehaviour
{
	public float alpha = 1f;
	public float to;
	public float duration = 1f;
	float from;
	float elapsed;

	void Start()
	{
		from = alpha;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		alpha = from + (to - from) * System.Math.Min(1f, elapsed / duration);
		UISprite sprite = GetComponent<UISprite>();
		if (sprite)
			sprite.color.a = alpha;
	}
}
