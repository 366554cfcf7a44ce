/*
 * Sprites lower on screen draw in front: a y of 1.5 gives sortingOrder -150.
 */
using UnityEngine;

public class LayerChanger : MonoBehaviour
{
    public SpriteRenderer renderer;

    private void Update()
    {
        renderer.sortingOrder = Mathf.RoundToInt(-100f * transform.position.y);
    }
}
