/*
 * Gives derived components cached access to the scene's player, dot and manager objects: each
 * property runs FindObjectOfType on its first read and stores the result in its private field.
 */
using UnityEngine;

 
public class MonoBehaviourHelper : MonoBehaviour
{
	private PlayerPop _player = null;
	private DotPosition _dotPosition = null;
	private GameManagerPop _gameManager=null;
	private SoundManagerPop _soundManager=null;
	private ColorManager _colorManager;


	public PlayerPop player
	{
		get
		{
			// Unity's == treats destroyed objects as null, so a stale reference triggers a new
			// search; with no match, null is returned and the search repeats on the next read.
			if (_player == null)
			{
				_player= FindObjectOfType<PlayerPop>();
			}

			return _player;
		}
	}

	public DotPosition dotPosition
	{
		get
		{
			if (_dotPosition == null)
			{
				_dotPosition = FindObjectOfType<DotPosition>();
			}

			return _dotPosition;
		}
	}

	public GameManagerPop gameManager
	{
		get
		{
			if (_gameManager == null)
			{
				_gameManager= FindObjectOfType<GameManagerPop>();
			}
			
			return _gameManager;
		}
	}


	public SoundManagerPop soundManager
	{
		get
		{
			if (_soundManager == null)
			{
				_soundManager = FindObjectOfType<SoundManagerPop>();
			}
			return _soundManager;
		}
	}

	public ColorManager colorManager
	{
		get
		{
			if (_colorManager== null)
			{
				_colorManager = FindObjectOfType<ColorManager>();
			}
			
			return _colorManager;
		}
	}

   
}
