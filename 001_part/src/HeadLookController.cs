using UnityEngine;

// makes the zombie look at its target; the zombie only looks it up
public class HeadLookController : MonoBehaviour
{
}
