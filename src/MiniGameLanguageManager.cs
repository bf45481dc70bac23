/*
 * Picks a row from a fixed table of UI strings based on the device's system language. It copies
 * that row into static strings that other code can read, and sets the pause and quit-confirmation
 * labels when they are assigned. The statics hold null until some instance's Start runs, and every
 * instance writes to the same statics.
 */
using UnityEngine;
using UnityEngine.UI;

public class MiniGameLanguageManager : MonoBehaviour
{
	/// <summary>
	/// Each row is one language and each column one string slot. Row order must match the langIndex
	/// values set in Start, and column order must match the assignments at the end of Start. Every
	/// row needs all nine entries for the rectangular initializer to compile.
	/// </summary>
	private string[,] names = new string[,] {
		{ "Game Over", "New highscore!", "Score:", "Record:", "Witness:", "Day ", " Days", "Best record ", "Food" },
		{ "Perdiste", "Nuevo récord!", "Puntaje:", "Récord:", "Testigos:", "Día ", " Días", "Mejor récord ", "Comida" },
		{ "Sfârșit", "Un nou record!", "Scor:", "Record:", "Testigos:", "Ziua ", " Zile", "Cel mai bun scor", "Mâncare" },
		{ "Koniec gry", "Nowy rekord!", "Wynik:", "Rekord:", "Testigos:", "Dzień ", " Dni", "Rekord ", "Jedzenie" },
		{ "Game Over", "Neuer Highscore!", "Punkte:", "Rekord:", "Testigos:", "Tag ", " Tage", "Bester Rekord ", "Essen" },
		{ "Game Over", "新高分!", "得分:", "记录:", "Testigos:", "天 ", " 天", "最高纪录 ", "食物" },
		{ "Tu as perdu", "Nouveau record!", "Points:", "Record:", "Témoins:", "Jour ", " Jours", "Record ", "Nourriture" },
		{ "Fim de jogo", "Novo registro!", "Pontuação:", "Registro:", "Testemunhas:", "Dia ", " Dias", "Registro ", "Comida" },
		{ "Fine del gioco", "Nuovo record!", "Punteggio:", "Record:", "Fedeli:", "Giorno ", " Giorni", "Record ", "Cibo" },
		{ "конец", "Hовый рекорд!", "счёт:", "Pекорд:", "адепт:", "день ", " дней", "ий рекорд ", "еда" },
		{ "ゲームオーバー", "新ハイスコア!", "スコア:", "記録:", "Witness:", "日", " 日", "最高記録 ", "食べ物" }
	};
	
	/// <summary>
	/// Shared by all instances and filled only in Start, so code reading these before Start gets
	/// null.
	/// </summary>
	public static string GAMEOVER;
	public static string NEW_HIGH_SCORE;
	public static string SCORE;
	public static string HIGH_SCORE;
	public static string WITNESS;
	public static string DAY;
	public static string DAYS;
	public static string Best_Record;
	public static string FOOD;
	
	public GameObject backToPetLang;
	/// <summary>
	/// Either label may be left unassigned in the scene; Start checks each for null before writing.
	/// </summary>
	public Text areYouSure;
	public Text paused;
	
	/// <summary>
	/// Row into names, from 0 (the English fallback) to 10.
	/// </summary>
	private int langIndex;
	
	// Use this for initialization
	void Start () 
	{
		// Matches on the enum's name as a string; for example, SystemLanguage.German gives
		// "German" and row 4. Any language not listed, including English and Unknown, falls
		// through to the default case and row 0.
		switch(Application.systemLanguage.ToString())
		{
		case "Spanish":
			langIndex = 1;
			if(paused != null)
			{
				paused.text = "Pausado";
			}
			if(areYouSure != null)
			{
				areYouSure.text = "¿Estás seguro que quieres salir del mini juego?";
			}
			break;
		case "Romanian":
			langIndex = 2;
			if(paused != null)
			{
				paused.text = "Pauză";
			}
			if(areYouSure != null)
			{
				areYouSure.text = "Sunteți sigur că doriți să ieșiți din mini joc?";
			}
			break;
		case "Polish":
			langIndex = 3;
			if(paused != null)
			{
				paused.text = "Zatrzymane";
			}
			if(areYouSure != null)
			{
				areYouSure.text = "Jesteś pewny,że chcesz wyjść z minigry?";
			}
			break;
		case "German":
			langIndex = 4;
			if(paused != null)
			{
				paused.text = "Pausiert";
			}
			if(areYouSure != null)
			{
				areYouSure.text = "Bist du sicher, dass du das Minispiel verlassen willst?";
			}
			break;
		// Only the ChineseSimplified name matches here; Chinese and ChineseTraditional take the
		// default English row.
		case "ChineseSimplified":
			langIndex = 5;
			if(paused != null)
			{
				paused.text = "暂停";
			}
			if(areYouSure != null)
			{
				areYouSure.text = "你确定要退出小游戏吗！？";
			}
			break;
		case "French":
			langIndex = 6;
			if(paused != null)
			{
				paused.text = "En pause";
			}
			if(areYouSure != null)
			{
				areYouSure.text = "Veux-tu vraiment quitter le mini game?";
			}
			break;
		case "Portuguese":
			langIndex = 7;
			if(paused != null)
			{
				paused.text = "Pausa";
			}
			if(areYouSure != null)
			{
				areYouSure.text = "Você realmente quer deixar o mini-jogo?";
			}
			break;
		case "Italian":
			langIndex = 8;
			if(paused != null)
			{
				paused.text = "Pausa";
			}
			if(areYouSure != null)
			{
				areYouSure.text = "Sei sicuro di voler chiudere il mini gioco?";
			}
			break;
		case "Russian":
			langIndex = 9;
			if(paused != null)
			{
				paused.text = "пауза";
			}
			if(areYouSure != null)
			{
				areYouSure.text = "Вы уверены, что хотите выйти из мини-игруы?";
			}
			break;
		case "Japanese":
			langIndex = 10;
			if(paused != null)
			{
				paused.text = "中断";
			}
			if(areYouSure != null)
			{
				areYouSure.text = "ミ ニ ゲ ー ム が 終 了 に な り ま す。よ ろ し い で し ょ う か。";
			}
			break;
		default:
			langIndex = 0;
			if(paused != null)
			{
				paused.text = "Paused";
			}
			if(areYouSure != null)
			{
				areYouSure.text = "Are you sure you want to quit the mini game?";
			}
			break;
		}
		
		// Copies the chosen row into the statics; for German, row 4 makes SCORE "Punkte:" and DAYS
		// " Tage". Column indexes 0 to 8 must match the table's column order.
		GAMEOVER = names[langIndex, 0];
		NEW_HIGH_SCORE = names[langIndex, 1];
		SCORE = names[langIndex, 2];
		HIGH_SCORE = names[langIndex, 3];
		WITNESS = names[langIndex, 4];
		DAY = names[langIndex, 5];
		DAYS = names[langIndex, 6];
		Best_Record = names[langIndex, 7];
		FOOD = names[langIndex, 8];
	}
}
