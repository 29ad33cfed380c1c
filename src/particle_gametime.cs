using UnityEngine;

public class particle_gametime : MonoBehaviour
{
    [SerializeField]
    private Transform camera_pos;

    private Transform my_pos;

    private void Awake()
    {
        my_pos = transform;
    }
    void LateUpdate()
    {
        // Moves after all Update calls toward a point at x 0, height 8, 20 units ahead of the
        // camera in z. At 60 fps, 20/60 ≈ 0.33 of the gap closes each frame. Lerp clamps, so when
        // deltaTime exceeds 0.05 it snaps straight to the point.
        my_pos.position = Vector3.Lerp(my_pos.position, new Vector3(0, 8, camera_pos.position.z + 20), Time.deltaTime * 20.0f);

    }
}
