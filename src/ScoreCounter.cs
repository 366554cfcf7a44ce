using UnityEngine;
using UnityEngine.UI;

public class ScoreCounter : MonoBehaviour
{
    /// <summary>
    /// Static, so the counts survive scene loads and are shared by every reader.
    /// </summary>
    public static int scoreValue = 0;
    public static int grassValue = 0;
    Text score;
    public Text grass;
    // Start is called before the first frame update
    void Start()
    {
        score = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        score.text = " " + scoreValue ;
        grass.text = " " + grassValue;
    }
}
