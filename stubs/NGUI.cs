// Stand-in for the NGUI widgets that the menu uses: they keep their state only; the host shows them.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UISprite : MonoBehaviour {
	public string spriteName = "";
	public Color color = new Color { a = 1 };
}

public class UICheckbox : MonoBehaviour {
	public bool isChecked;
}
