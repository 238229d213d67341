/*
 * Counts down a random delay between 1 and 2 seconds and, when it runs out, spawns a rain drop at
 * this object's height and at a random x between minus and plus this object's x.
 */
using UnityEngine;

public class RainSpawn : MonoBehaviour
{

    public GameObject rainDrop;

    public Transform indicatorTransform;

    float minTime = 1;
    float maxTime = 2;

    public float timer;
    // Start is called before the first frame update
    void Start()
    {
        timer = Random.Range(minTime, maxTime);
        indicatorTransform = GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;

        if (timer <= 0)
        {
            SpawnRain(new Vector3(Random.Range(
                - indicatorTransform.position.x,
                indicatorTransform.position.x),
                indicatorTransform.position.y, 0), minTime, maxTime);    
        }
    }
    
    public void SpawnRain(Vector3 pos, float minTime, float maxTime)
    {
        Instantiate(rainDrop, pos, Quaternion.identity);
        // Drawing a new delay here stops Update from spawning again on the next frame.
        timer = Random.Range(minTime, maxTime);
    }
}
