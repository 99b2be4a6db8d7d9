/*
 * Loops a bird across the screen and settles the level on the Play click: win if isEnter is true
 * at that moment, otherwise fail.
 */
using UnityEngine;
using UnityEngine.UI;

public class level26 : MonoBehaviour {

    public Button btnPlay;
    public bool isEnter;
    public GameObject imgBird;
    private Vector3 startPos;
	// Use this for initialization
	void Awake () {
        // The reset point is stored in world space, while the wrap test below uses localPosition.
        startPos = imgBird.transform.position;
        btnPlay.onClick.AddListener(PlayClick);
        isEnter = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (Time.timeScale != 0)
        {
            if (imgBird.transform.localPosition.x < 600)
            {
                // Three units per frame, so the speed follows the frame rate.
                imgBird.transform.Translate(Vector3.right * 3);
            }
            else
            {
                imgBird.transform.position = startPos;
            }
        }
	}

    private void PlayClick()
    {
        // Clicks after the level has ended are ignored, so only the first one counts.
        if (!gameController.instance.isWin && !gameController.instance.isFail)
        {
            if (isEnter)
            {
                gameController.instance.isWin = true;
            }
            else
            {
                gameController.instance.isFail = true;
            }
        }
    }
}
