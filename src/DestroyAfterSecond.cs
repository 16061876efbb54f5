/*
 * Destroys its GameObject one second after Start, using Unity's delayed Destroy.
 */
using UnityEngine;

public class DestroyAfterSecond : MonoBehaviour
{

    float destroyAfter = 1.0f;

    void Start()
    {
        Destroy(gameObject, destroyAfter);
    }

}
