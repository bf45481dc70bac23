/*
 * Static scene helpers that restart the active scene by reloading its build index, or read its
 * name.
 */
using UnityEngine;


static public class Util
{
   static public void ReloadCurrentLevel()
   {
      UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
   }
    static public string GetCurrentLevelName()
    {
        return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
    }
}
