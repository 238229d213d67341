using UnityEngine;
using TMPro;

public class ScoreTextScript : MonoBehaviour
{

    public TMP_Text scoreText;
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any inspector value with the text component on this object.
        scoreText = GetComponent<TMP_Text>();
    }

    // Update is called once per frame
    void Update()
    {
        scoreText.text = $"Drops: {ScoreScript.Score}";
    }
}
