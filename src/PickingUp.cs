/*
 * Collects an item. When the player is within radiusInteraction and presses Z, adds score to the
 * shared ScoreCounter.scoreValue and destroys the self object.
 */
using UnityEngine;

public class PickingUp : MonoBehaviour
{
    public float radiusInteraction = 1.0f;
    public float radiusPlayer;
    public GameObject player;
    public GameObject self;
    public int score = 1;

    void OnDrawGizmosSelected()
    {

        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, radiusInteraction);

    }

    private void Update()
    {
        radiusPlayer = Vector3.Distance(this.transform.position, player.transform.position);
        // GetKeyDown is true only in the frame the key goes down, so holding Z adds score once.
        if (radiusPlayer <= radiusInteraction && Input.GetKeyDown(KeyCode.Z))
        {
            ScoreCounter.scoreValue += score;
            Destroy(self);

        }
    }
}
