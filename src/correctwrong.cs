using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class correctwrong : MonoBehaviour
{
    public int total_correct;
    public int total_wrong;

    public Text text;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The label is rebuilt every frame, so counter changes from other scripts show up without
        // extra calls.
        text.text = "Correct: " + total_correct.ToString() + "\nWrong: " + total_wrong.ToString();
    }
}
