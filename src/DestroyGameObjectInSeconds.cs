using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyGameObjectInSeconds : MonoBehaviour
{
    public int DestroyInSeconds;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("DestroyGameObject");
    }

    public IEnumerator DestroyGameObject(){
        yield return new WaitForSeconds(DestroyInSeconds);
        Destroy(this.gameObject);
    }
}
