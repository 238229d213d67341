/*
 * Reacts to a falling drop's collisions: touching an object tagged Ground leaves a splash effect
 * at the drop's position, touching one tagged Player adds one point to the score component on the
 * object named Game Manager, and both cases remove the drop.
 */
using UnityEngine;

public class RainScript : MonoBehaviour
{
    public GameObject rainSplashEffect;

    public GameObject gameManager;
    public ScoreScript gameManagerScript;
    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.Find("Game Manager");
        gameManagerScript = gameManager.GetComponent<ScoreScript>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    void OnCollisionEnter2D(Collision2D collision)
    {
        Debug.Log("i touch smthn");
        if (collision.collider.tag == "Ground")
        {
            Instantiate(rainSplashEffect, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
        if (collision.collider.tag == "Player")
        {
            gameManagerScript.GiveScore(1);
            Destroy(gameObject);
        }
    }
}
