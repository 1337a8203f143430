/*
 * Holds one static flag, resset, that other scripts set and read.
 */
using UnityEngine;

public class Cameracontroller : MonoBehaviour {

	public static bool resset;
}
