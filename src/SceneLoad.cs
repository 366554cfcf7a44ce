/*
 * On a Return press, starts an asynchronous load of the scene named by scene2 and an unload of
 * scene1.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class SceneLoad : MonoBehaviour
{
    public string scene1;
    public string scene2;

    public GameObject music;

    private void Update()
    {


            if (Input.GetKeyDown(KeyCode.Return))
            {
                SceneManager.LoadSceneAsync(scene2);
                SceneManager.LoadSceneAsync(scene2);
                SceneManager.UnloadSceneAsync(scene1);
            }
    }



}
