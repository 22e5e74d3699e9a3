using UnityEngine;
using UnityEngine.SceneManagement;

public class Intro : MonoBehaviour
{
    private float delayIntro=3f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        delayIntro -= Time.deltaTime;
        if (delayIntro <= 0f)
        {
            SceneManager.LoadScene("MainMenu");
        }
    }
}
