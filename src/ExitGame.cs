using UnityEngine;


public class ExitGame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
  }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape)) {
            // Fires every frame while Escape is held; only takes effect in a built player.
            Application.Quit();
        }
    }
}
