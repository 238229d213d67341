/*
 * Pushes a 2D rigidbody left or right from the raw horizontal input every frame. It also shows the
 * particle object while there is input, turned to face the input direction. Finally it keeps the
 * object's x inside a band mirrored about zero by a boundary object.
 */
using UnityEngine;

public class PlayerMovementScript : MonoBehaviour
{
    public Rigidbody2D playerRB;
    public float speedMultiplier;
    public GameObject boundaryIndicator;
    public GameObject movementParticles;
    // Start is called before the first frame update
    void Start()
    {
        movementParticles.SetActive(false);
        
    }

    // Update is called once per frame
    void Update()
    {

        Vector3 MovementDirection = new Vector3(Input.GetAxisRaw("Horizontal"), 0, 0);
        playerRB.AddForce(MovementDirection * 10);
        
        if (Input.GetAxisRaw("Horizontal") != 0)
        {
            movementParticles.SetActive(true);
            if (Input.GetAxisRaw("Horizontal") == 1)
            {
                movementParticles.transform.rotation = Quaternion.Euler(0, 0, 0);
            }

            if (Input.GetAxisRaw("Horizontal") == -1)
            {
                movementParticles.transform.rotation = Quaternion.Euler(0, 180, 0);
            }
        }
        else
        {
            movementParticles.SetActive(false);
        }

        Vector3 boundaryEnd = boundaryIndicator.transform.position;

        // The band runs from minus to plus the boundary's x: with boundaryEnd.x at 5 the range is
        // -5 to 5, and a player past either edge is put back 0.01 inside with its velocity cleared
        // so force doesn't keep pushing it out.
        if (transform.position.x > boundaryEnd.x)
        {
            transform.position = new Vector3(boundaryEnd.x - 0.01f, transform.position.y, 0);
            playerRB.velocity = new Vector3();
        }else if (transform.position.x < -boundaryEnd.x)
        {
            transform.position = new Vector3(-boundaryEnd.x + 0.01f, transform.position.y, 0);
            playerRB.velocity = new Vector3();
        }
    }
}
