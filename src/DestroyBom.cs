using UnityEngine;

public class DestroyBom : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Destroy(gameObject, 2f);
    }
}
