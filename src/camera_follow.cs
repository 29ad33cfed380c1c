using UnityEngine;

public class camera_follow : MonoBehaviour
{
    Transform tr_sphere;
    Transform my_pos;
    bool for_anim = true;
    // Start is called before the first frame update
    void Start()
    {
        if (for_anim)
        {
            // Unscaled time keeps the camera animation running while tutorials hold timeScale at
            // 0.
            GetComponent<Animator>().updateMode = AnimatorUpdateMode.UnscaledTime;
            for_anim = false;
        }
        tr_sphere = GameObject.FindWithTag("spheres").GetComponent<Transform>();
        my_pos = transform;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // The camera eases toward a point 12 behind the ball at height 5. A factor of 3×deltaTime
        // is about 0.05 per frame at 60 fps.
        my_pos.position = Vector3.Lerp(my_pos.position, new Vector3(tr_sphere.position.x, 5f, -12 + tr_sphere.position.z), 3 * Time.deltaTime);
        my_pos.rotation = Quaternion.Euler(3f, 0, 0);
    }
}
