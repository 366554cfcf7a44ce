/*
 * Shows a dialogue near an object. While the player is within radiusInteraction, each allowed Z
 * press puts the next napisy sprite into textSprite and shows both text objects. Walking out of
 * range hides them and starts the sequence over.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class Interactable : MonoBehaviour
{
    public float radiusInteraction = 1.0f;
    public float radiusPlayer;
    public GameObject player;
    public GameObject textGameObject;
    public SpriteRenderer textSprite;
    public GameObject textGameObject2;
    public int dialogueOptionMin;
    public int dialogueOptionMax;
    public List<Sprite> napisy;
    int currentText;

    void OnDrawGizmosSelected()
    {

        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, radiusInteraction);

    }
   
    private void Update()
    {
        radiusPlayer = Vector3.Distance(this.transform.position, player.transform.position);
        if(radiusPlayer <= radiusInteraction)
        {
            // ScoreCounter.scoreValue must lie in [dialogueOptionMin, dialogueOptionMax], bounds
            // included, and a min of -1 skips the check. With min 2 and max 4, a score of 3 shows
            // text and a score of 5 does nothing.
            if (Input.GetKeyDown(KeyCode.Z) && ((ScoreCounter.scoreValue <= dialogueOptionMax && ScoreCounter.scoreValue >= dialogueOptionMin) || dialogueOptionMin == -1))
            {
                // After the last sprite the sequence wraps: with three sprites, the fourth press
                // shows sprite 0 again. The two named text objects, when dialogueOptionMax is 5,
                // also load an ending scene here.
                if (currentText > napisy.Count - 1)
                {
                    if(textGameObject.name == "text_howdy" && dialogueOptionMax == 5 ) {
                     SceneManager.LoadScene("Howdy_ending");
                        }
                    if (textGameObject.name == "text_fatman" && dialogueOptionMax == 5)
                    {
                        SceneManager.LoadScene("Fatman_ending");
                    }
                    currentText = 0;
                }
                textGameObject.SetActive(true);
                textGameObject2.SetActive(true);
                textSprite.sprite = napisy[currentText];
                currentText++;
            }
        }
        else
        {
            textGameObject.SetActive(false);
            textGameObject2.SetActive(false);
            currentText = 0;
        }
    }

}
