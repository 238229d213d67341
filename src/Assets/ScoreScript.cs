using UnityEngine;

public class ScoreScript : MonoBehaviour
{
    /// <summary>
    /// Static so the text script reads it without a reference; reset at Start.
    /// </summary>
    public static int Score;
    // Start is called before the first frame update
    void Start()
    {
        Score = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void GiveScore(int scoreAmount)
    {
        Score += scoreAmount;
    }
}
