/*
 * Central event hub with a static instance and static events that other code raises through the
 * static trigger methods. Start wires the GamePause and GameResume delegates to the pause and
 * resume methods of the assigned scene components. Scene index 2 wires the counter, target and
 * moment scripts, while other scenes wire the flag scripts, so the matching fields must be
 * assigned in each case.
 */
using UnityEngine;
using System.Collections.Generic;

public class EventManaging : MonoBehaviour {
	
	public delegate void GameEvent();
	public delegate void GameEventSet();
	public static EventManaging instance;
	
	
	public GameObject footBall;
	/// <summary>
	/// Static, so entries persist across instances; entries may already be destroyed elsewhere,
	/// which is why game over checks each one for null.
	/// </summary>
	private static List<GameObject> ActiveObjects= new List<GameObject>();
	
	public static List<GameObject> ActiveObjectList
	{
		get{
			return ActiveObjects;
		}
	}
	
	
	public static event GameEvent OnGameStart;
	public static event GameEvent OnGameOver;
	public static event GameEvent OnPause;
	public static event GameEvent OnResume;
	public static event GameEvent OnResetAll;
	
	public GameEventSet GamePause;
	public GameEventSet GameResume;
	public GameEventSet GameOver;
	
	public CameraSetting _camSet;
	public FlickHandlerScript _flickHandle;
	public CounterScripting _counterSc;
	public TargetMomScript _targetMom;
	public MomentScript _moment;
	public GoalkeeperScript _goalKeeper;
	public ChangeOffset _changeOffset;
	public FlagStates _falgState;
	public FlagMotionScript[] _flagmotion;
	void Awake()
	{
		// Set in Awake so other scripts' Start methods can already use instance.
		instance = this;
	}
	
	void Start()
	{
		if(Application.loadedLevel == 2)
		{
			// Multicast delegates run in the order they were added, so pause listeners are called
			// in this sequence.
			GamePause += _camSet.Pause;
			GamePause += _counterSc.OnGamePause;
			GamePause += _flickHandle.Pause;
			GamePause += _goalKeeper.Pause;
			GamePause += _targetMom.OnGamePause;
			GamePause += _moment.Pause;
			
			GameResume += _targetMom.OnGameResume;
			GameResume += _camSet.Resume;
			GameResume += _moment.Resume;
			GameResume += _counterSc.OnGameResume;
			GameResume += _flickHandle.Resume;
			GameResume += _goalKeeper.Resume;
			
			GamePause += _changeOffset.GamePaused;
			GameResume += _changeOffset.GameResume;
		}
		else
		{
			GamePause += _camSet.Pause;
			GamePause += _flickHandle.Pause;
			GamePause += _goalKeeper.Pause;
			
			GameResume += _camSet.Resume;
			GameResume += _flickHandle.Resume;
			
			GamePause += _changeOffset.GamePaused;
			GameResume += _changeOffset.GameResume;
			GameResume += _goalKeeper.Resume;
			
			GamePause += _falgState.Pause;
			GameResume += _falgState.Resume;
			GamePause += _flagmotion[0].Pause;
			GamePause += _flagmotion[1].Pause;
			GamePause += _flagmotion[2].Pause;
			GameResume += _flagmotion[0].Resume;
			GameResume += _flagmotion[1].Resume;
			GameResume += _flagmotion[2].Resume;
		}
	}
	
	public static void OnGameStartTrigger()
	{
		// Pause and resume subscribers are dropped whenever a game starts with listeners, so they
		// must subscribe again after OnGameStart.
		if(OnGameStart != null){
			OnPause = null;
			OnResume = null;
			OnGameStart();
		}
	}
	
	public static void OnPauseTrigger()
	{
		if(OnPause != null){
			OnPause();
		}
	}
	
	public static void OnResumeTrigger()
	{
		if(OnResume != null){
			OnResume();
		}
	}
	
	public static void OnResetAllTrigger()
	{
		if(OnResetAll != null){
			OnResetAll();
		}
	}
	
	public static void OnGameOverTrigger()
	{
		// Tracked objects are destroyed and the list is cleared only when OnGameOver has
		// subscribers.
		if(OnGameOver != null){
			foreach(GameObject ObjectToDestroy in ActiveObjectList)
			{
				if(ObjectToDestroy != null)
				{
					Destroy(ObjectToDestroy);
				}
			}
			ActiveObjectList.Clear();
			OnGameOver();
		}
	}
}
