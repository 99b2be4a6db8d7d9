/*
 * Destroys this object when it enters a Tri or NoTri trigger, and a NoTri hit also marks the level
 * failed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class level23_light : MonoBehaviour {

    //碰撞
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Tri")
        {
            Destroy(gameObject);
        }else if (other.tag == "NoTri")
        {
            gameController.instance.isFail = true;
            Destroy(gameObject);
        }
    }

}
