/*
 * Registers listeners in Start so the three buttons quit the application or load the part1 or
 * part2 scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Runtime;

public class buttons_script : MonoBehaviour
{
    public Button quitbutton;
    public Button part1button;
    public Button part2button;

    // Start is called before the first frame update
    void Start()
    {
        quitbutton.GetComponent<Button>().onClick.AddListener(QuitOnClick);
        part1button.GetComponent<Button>().onClick.AddListener(Part1OnClick);
        part2button.GetComponent<Button>().onClick.AddListener(Part2OnClick);
        
    }

    void QuitOnClick()
    {
        // Application.Quit has no effect inside the Unity editor.
        Application.Quit();
    }

    void Part1OnClick()
    {
        SceneManager.LoadScene("part1");
    }

    void Part2OnClick()
    {
        SceneManager.LoadScene("part2");
    }
}
