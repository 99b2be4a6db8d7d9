/*
 * Plays the banana animation for about two seconds, then steers imgWF left or right with device
 * tilt. Once the level is won or failed, it eases imgWF's rotation toward 90 degrees on z.
 */
using UnityEngine;
using UnityEngine.UI;

public class level3 : MonoBehaviour {

    public GameObject imgWF;

    public Image imgBanana;
    public Sprite[] banana;
    public int count;
    
    private float timer;
    public float speed;
    private float aniTime;
    private bool isTrue; 
	// Use this for initialization
	void Awake () {
        isTrue = false;
        aniTime = 0;
        count = 0;
        timer = 0;
	}
	
	// Update is called once per frame
	void Update () {
         
        if (!gameController.instance.isWin && !gameController.instance.isFail)
        {
            // timer only advances during the animation, so after two seconds control passes to
            // tilt input for good.
            if (timer <= 2)
            {
                aniTime += Time.deltaTime;
                if (aniTime >= 0.18f)
                {
                    // About 11 swaps fit in two seconds (2 / 0.18), and count never wraps, so
                    // banana needs at least that many sprites.
                    imgBanana.sprite = banana[count];
                    aniTime = 0;
                    count++;
                }
                timer += Time.deltaTime;
            }
            else if (Input.acceleration.x < -0.3f)
            {
                // Tilt between -0.3 and 0.3 is a dead zone; beyond it, imgWF moves speed units per
                // frame.
                imgWF.transform.Translate(Vector3.left * speed);
            }
            else if (Input.acceleration.x > 0.3f)
            {
                imgWF.transform.Translate(Vector3.right * speed);
            }
        }
        else
        {
            // After a win or fail imgWF turns toward 90 degrees on z.
            imgWF.transform.eulerAngles = Vector3.Lerp(imgWF.transform.eulerAngles, Vector3.forward * 90, Time.deltaTime);
        }
	}
}
