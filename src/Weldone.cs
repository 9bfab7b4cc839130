using UnityEngine;
using UnityEngine.SceneManagement;

public class Weldone : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void HomeBtn()
    {
        GameManager.Instance.bg_sond = true;
        if (!GameManager.Instance.formini)
        {
            SceneManager.LoadScene("1_MainScene");
        }
        if(GameManager.Instance.formini)
        {
            SceneManager.LoadScene("Game20");
            // Cleared so the next finish goes to the main menu unless formini is set again.
            GameManager.Instance.formini = false;
        }
    }
    void Rateus()
    {

    }
}
