/*
 * Shakes the main camera around its starting local position while shakeTime is above zero, then
 * puts it back and switches itself off.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class ShakeCameraTouch : MonoBehaviour
{


    public float shakeTime;
    public float shakeAmount;

    private GameObject MainCamera;
    private float x;
    private float y;
    private float z;


    void Start()
    {
        MainCamera = GameObject.FindGameObjectWithTag("MainCamera");
        x = MainCamera.transform.localPosition.x;
        y = MainCamera.transform.localPosition.y;
        z = MainCamera.transform.localPosition.z;


    }
    void Update()
    {

        if (shakeTime > 0)
        {
            // Only x and y take the random offset, at most shakeAmount from the cached spot; z
            // stays fixed.
            Vector3 shakeCamera = (new Vector3(x, y, z) + Random.insideUnitSphere * shakeAmount);
            MainCamera.transform.localPosition = new Vector3(shakeCamera.x, shakeCamera.y, z);
            shakeTime -= Time.deltaTime;



        }
        else

        {
            MainCamera.transform.localPosition = new Vector3(x, y, z);
            shakeTime = 0f;
            // Setting a positive shakeTime and re-enabling this component starts another shake.
            this.enabled = false;

        }

    }


    public void Shake()
    {

    }

}
