// Stand-in for the third-person swim controller the dolphin carries; the game reads and writes
// only its speed.
using UnityEngine;

public class ThidPersonExampleController : MonoBehaviour
{
	public float MovementSpeed;
}
