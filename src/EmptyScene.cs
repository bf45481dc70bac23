/*
 * Shows a loading label in the device language, falling back to English, and then loads the scene
 * named in GameData.instance.loadScene, so GameData must already exist.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class EmptyScene : MonoBehaviour {

    public Text loadingText;

	void Start ()
	{
		// The language enum is matched by its name as text.
		switch (Application.systemLanguage.ToString())
		{
		case "Spanish" :
			loadingText.text = "Cargando...";
			break;
		case "French" :
			loadingText.text = "Chargement...";
			break;
		case "Portuguese" :
			loadingText.text = "Carregando...";
			break;
		case "Italian" :
			loadingText.text = "Caricamento...";
			break;
		case "Russian" :
			loadingText.text = "Загрузка...";
			break;
		default:
			loadingText.text = "Loading...";
			break;
		}

        SceneManager.LoadScene(GameData.instance.loadScene);
	}
}
