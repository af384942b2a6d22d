/*
 * Reloads scenes from in-world interaction: a trigger entered by the object named helmet loads
 * BikeTestingScene, and clicking the object named resetbtn reloads the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonClick : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    public void MoveForword()
    {
        Debug.Log("on button Press...");
    }

    void OnTriggerEnter(Collider col)
    {

        if (this.gameObject.name == "helmet")
        {
            Application.LoadLevel("BikeTestingScene");
        }

    }

    void OnMouseDown()
    {
        if (this.gameObject.name == "resetbtn")
        {
            // Reloading by the current index restarts the same level from its initial state.
            Application.LoadLevel(Application.loadedLevel);
        }
    }

    // Update is called once per frame
    void Update()
    {


    }


}
