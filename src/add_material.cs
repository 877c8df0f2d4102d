/*
 * Gives a die object a random material from its list and, while isTurning is set, spins it each
 * frame at random per-axis rates chosen once in Start; main_game sets isTurning on each clone it
 * spawns.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class add_material : MonoBehaviour
{
    public Renderer rend;
    public List<Material> all_material = new List<Material>();
    public bool isTurning = false;
    private int rotate_x;
    private int rotate_y;
    private int rotate_z;
    public Transform tr;

    public int cube_value;

    // Start is called before the first frame update
    void Start()
    {
        // Integer Range excludes the upper bound, so c is 0 to 4 and all_material needs at least
        // five entries.
        int c = UnityEngine.Random.Range(0, 5);
        rotate_x = UnityEngine.Random.Range(-5, 5);
        rotate_y = UnityEngine.Random.Range(-5, 5);
        rotate_z = UnityEngine.Random.Range(-5, 5);
        rend.material = all_material[c];
        tr = transform.GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        if(isTurning)
        {
            // A factor of 3 turns 45 degrees per second on that axis.
            tr.Rotate(Time.deltaTime * 15f * rotate_x, Time.deltaTime * 15f * rotate_y, Time.deltaTime * 15f * rotate_z);
        }
    }
}
