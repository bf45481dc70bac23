/*
 * Gives each subclass one shared instance, looked up with FindObjectOfType on first request and
 * then cached. In Awake, any copy other than that instance has its whole GameObject destroyed.
 */
using UnityEngine;

//싱글톤 클래스.
public abstract class Singleton<T_TYPE> : MonoBehaviour where T_TYPE : Singleton<T_TYPE>
{
    private static T_TYPE _instance = null;

    public static T_TYPE GetInstance()
    {
        if (null == _instance)
        {
            _instance = FindObjectOfType(typeof(T_TYPE)) as T_TYPE;
        }
        return _instance;
    }
    
	private void Awake()
    {
        T_TYPE instance = GetInstance();

        if (null == instance)
        {
            instance = this as T_TYPE;
        }
        
        if (instance != (this as T_TYPE))
        {
            Destroy(gameObject);
        }
		else
		{
			_instance = instance;
		}
    }
}
