/*
 * Win and fail flags shared through the instance its Awake sets.
 */
using UnityEngine;

public class gameController : MonoBehaviour {

    public static gameController instance;
    public bool isWin;
    public bool isFail;

	void Awake () {
        instance = this;
	}
}
