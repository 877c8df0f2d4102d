/*
 * Runs repeated rounds in which three different dice prefabs are shown and the player presses a, s
 * or d to pick the one with the highest value. At the start of a round, Update shuffles the
 * values, clones the first three prefabs under this object and passes on the turning flag. A key
 * press then scores the pick on the shared correctwrong counters, destroys the clones and clears
 * is_game, so the next frame starts a new round. Escape loads mainscene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class main_game : MonoBehaviour
{
    public List<GameObject> dice_objects = new List<GameObject>();
    /// <summary>
    /// Holds a permutation of 0 to 5, and each value is used both as an index into dice_objects and
    /// as the score that is compared, so dice_objects needs six entries.
    /// </summary>
    public int[] dice = { 0, 1, 2, 3, 4, 5 };
    public bool is_game = false;
    public bool isturning;
    public correctwrong text;

    private GameObject clone1;
    private GameObject clone2;
    private GameObject clone3;


    private void permute()
    {
        for(int i = 0; i < 6; i++)
        {
            int temp = dice[i];
            // j runs from i to 5 inclusive, as in a Fisher–Yates shuffle; for example, at i=4 the
            // pick is 4 or 5.
            int j = UnityEngine.Random.Range(i, 6);
            dice[i] = dice[j];
            dice[j] = temp;
        }
    }


    // Update is called once per frame
    void Update()
    {
        if(!is_game)
        {
            is_game = true;
            permute();
            clone1 = Instantiate(dice_objects[dice[0]], this.transform);
            clone2 = Instantiate(dice_objects[dice[1]], this.transform);
            clone3 = Instantiate(dice_objects[dice[2]], this.transform);
            clone1.transform.SetParent(this.transform);
            clone2.transform.SetParent(this.transform);
            clone3.transform.SetParent(this.transform);
            clone1.transform.localPosition = new Vector3(-500, 200, -100);
            clone2.transform.localPosition = new Vector3(0, 200, -100);
            clone3.transform.localPosition = new Vector3(500, 200, -100);
            clone1.GetComponent<add_material>().isTurning = isturning;
            clone2.GetComponent<add_material>().isTurning = isturning;
            clone3.GetComponent<add_material>().isTurning = isturning;
        }
        else if (Input.GetKeyDown("a"))
        {
            // The values are distinct, so exactly one of the three keys is correct in each round.
            if(dice[0] > dice[1] && dice[0] > dice[2])
            {
                text.total_correct++;
            }
            else
            {
                text.total_wrong++;
            }
            is_game = false;
            Destroy(clone1);
            Destroy(clone2);
            Destroy(clone3);
        }
        else if (Input.GetKeyDown("s"))
        {
            if (dice[1] > dice[0] && dice[1] > dice[2])
            {
                text.total_correct++;
            }
            else
            {
                text.total_wrong++;
            }
            is_game = false;
            Destroy(clone1);
            Destroy(clone2);
            Destroy(clone3);
        }
        else if (Input.GetKeyDown("d"))
        {
            if (dice[2] > dice[1] && dice[2] > dice[0])
            {
                text.total_correct++;
            }
            else
            {
                text.total_wrong++;
            }
            is_game = false;
            Destroy(clone1);
            Destroy(clone2);
            Destroy(clone3);
        }

        if (Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("mainscene");
        }
    }
}
