using System;
using UnityEngine;



#if UNITY_EDITOR
[ExecuteInEditMode]
#endif

public class Camera_fon : MonoBehaviour
{
    public Material mat;
    [SerializeField] Color[] col;
   
    void Start()
    {

        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 8)
            mat.SetColor("_Colr", col[4]);
        else
            mat.SetColor("_Colr", col[UnityEngine.Random.Range(0, col.Length)]);
        GetComponent<Camera>().depthTextureMode = DepthTextureMode.Depth;
    }

    void OnRenderImage(RenderTexture screen, RenderTexture dest)
    {
        Graphics.Blit(screen, dest,mat);
    }
}
