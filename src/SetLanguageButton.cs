using UnityEngine;
using UnityEngine.UI;

public class SetLanguageButton : MonoBehaviour {
	public void SetLanguage(string language){//sub-rotina para chamar o loading da LanguageManager que faz por padrão a leitura do arquivo JSON
		// language is string name of the file; e.g. en_us, jp, br, it, 
		GameObject.Find ("UIManager").GetComponent<LanguageManager>().SelectLanguage(language);
		PlayerPrefs.SetString ("currentLanguage", language);//guarda em memória a linguagem selecionada
	}
}
