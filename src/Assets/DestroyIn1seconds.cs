using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyIn1seconds : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(DestroyIn1Seconds());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public IEnumerator DestroyIn1Seconds()
    {
        // Waits 1.5 seconds, then removes the whole object this script sits on.
        yield return new WaitForSeconds(1.5f);
        Destroy(gameObject);
    }
}
