using UnityEngine;

//marks the arrows that lead to the next scene, the scene manager shows and hides them
public class ControlArrow: MonoBehaviour {
}
