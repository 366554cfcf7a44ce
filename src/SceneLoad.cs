using UnityEngine.SceneManagement;
using UnityEngine;

public class SceneLoad : MonoBehaviour
{
    public string scene1;
    public string scene2;

    public GameObject music;

    private void Update()
    {


            // GetKey stays true while Return is held, so the loads can be requested on several
            // frames.
            if (Input.GetKey(KeyCode.Return))
            {
                SceneManager.LoadSceneAsync(scene2);
                SceneManager.LoadSceneAsync(scene2);
                SceneManager.UnloadSceneAsync(scene1);
            }
    }



}
