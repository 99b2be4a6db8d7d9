/*
 * Moves imgY one unit per frame to imgOpen[0] and then to imgOpen[1], where it is destroyed. After
 * that, imgP walks to imgClose[0] and then to imgClose[2], and reaching the end sets the level won
 * once isWin holds. Nothing moves while the game is paused or until isOne is true.
 */
using UnityEngine;

public class level25 : MonoBehaviour {

    public GameObject [] imgOpen;
    public GameObject[] imgClose;
    public GameObject imgY;
    public GameObject imgP;
    private float t;

    public bool isWin;
    public bool isOne;
    private int yIndex;
    private int pIndex;

	// Use this for initialization
	void Awake() {
        t = 0;
        yIndex = 0;
        pIndex = 0;
        isWin = false;
        isOne = false;
	}
	
	// Update is called once per frame
	void Update () {
        // imgP only starts moving once imgY is gone, because of the else-if below.
        if (Time.timeScale != 0 && isOne)
        {
            if (imgY.gameObject != null)
            {

                // A step is one unit, so the distance drops by one each frame and this test
                // catches arrival, for example 3.4, 2.4, 1.4, 0.4.
                if (Vector3.Distance(imgY.transform.position, imgOpen[yIndex].transform.position) <= 1)
                {
                    if (yIndex == 0)
                    {
                        yIndex = 1;
                        imgClose[1].SetActive(false);
                        imgOpen[1].SetActive(true);
                    }
                    else
                    {
                        Destroy(imgY.gameObject);
                    }
                }
                // This also runs on the arrival frame, so imgY heads straight for the newly chosen
                // target.
                imgY.transform.position += (imgOpen[yIndex].transform.position - imgY.transform.position).normalized;
            }
            else if (imgP.gameObject != null)
            {
                if (Vector3.Distance(imgP.transform.position, imgClose[pIndex].transform.position) < 1)
                {
                    if (pIndex == 0)
                    {
                        // pIndex jumps from 0 to 2, which skips imgClose[1].
                        pIndex = 2;
                        imgClose[2].SetActive(false);
                    }
                    else if (isWin)
                    {
                        // At imgClose[2], imgP waits in place until isWin becomes true.
                        Destroy(imgP.gameObject);
                        gameController.instance.isWin = true;
                    }
                }
                else
                {
                    // imgP only moves while it is more than one unit away, so it stops near its
                    // target instead of stepping on.
                    imgP.transform.position += (imgClose[pIndex].transform.position - imgP.transform.position).normalized;
                }
            }
        }
	}
}
