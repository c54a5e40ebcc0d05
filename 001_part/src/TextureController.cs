using UnityEngine;

public class TextureController : MonoBehaviour
{
	// which menu texture is active; 3 highlights the weapon button
	public static int texturestate;
	// the state this menu picture stands for
	public int state;

	void OnMouseDown()
	{
		texturestate = state;
	}
}
