// Stand-in for the NGUI widgets that src/ uses: panels shown by alpha, labels, sprites and buttons.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
}

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
	// The handler that the scene wires to the button.
	public System.Action onClick;

	void OnClick()
	{
		if (isEnabled && onClick != null) onClick();
	}
}

public static class NGUITools
{
	public static int RandomRange(int min, int max)
	{
		return Random.Range(min, max + 1);
	}
}
