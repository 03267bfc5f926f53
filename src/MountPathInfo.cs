/*
 * Holds per-object trigger and camera settings in public fields, plus a numeric id taken from a
 * counter shared by all instances.
 */
using UnityEngine;

public class MountPathInfo : MonoBehaviour
{

    private static int ClassCount = 0;
    public string trigger_type = "";
    public string trigger_value = "";
    public string mount_id = "";
    public float camera_y = 2f;
    public float camera_x = 0;
    public float camera_z = 0;
    public float camera_rotate_z = 0;
    public float camera_rotate_x = 35f;
    public float camera_rotate_y = -45f;

    public Transform next_target = null; //自动寻路到的下一个点

    /// <summary>
    /// Each construction takes the current ClassCount and increments it, so ids follow creation
    /// order from 0; this class never resets the counter.
    /// </summary>
    private int id = ClassCount++;



    void Awake()
    {
        
    }

    public int GetId()
    {
        return id;
    }


    // Use this for initialization
    void Start() {
        
    }

    // Update is called once per frame
    void Update() {
      
    }
}
