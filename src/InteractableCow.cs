/*
 * Works like Interactable, but is gated on ScoreCounter.grassValue. Within radiusInteraction, each
 * Z press shows the next napisy sprite and both text objects, and leaving range hides them and
 * resets to the first sprite.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class InteractableCow : MonoBehaviour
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
        if (radiusPlayer <= radiusInteraction)
        {
            // There is no -1 bypass here: grassValue must fall within the inclusive range, so min
            // 1 and max 3 accept 1, 2 or 3.
            if (Input.GetKeyDown(KeyCode.Z) && ScoreCounter.grassValue <= dialogueOptionMax && ScoreCounter.grassValue >= dialogueOptionMin)
            {
                if (currentText > napisy.Count - 1)
                {
                    // Any dialogueOptionMax of 1 or more lets text_moo load its ending once every
                    // sprite has been shown.
                    if (textGameObject.name == "text_moo" && dialogueOptionMax >= 1)
                    {
                        SceneManager.LoadScene("Moo_ending");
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
