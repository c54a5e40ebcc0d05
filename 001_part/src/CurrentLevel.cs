using UnityEngine;

public class CurrentLevel : MonoBehaviour
{
	// campaign map shown in the menu, 1 to 3
	public static int levelcount = 1;
}
