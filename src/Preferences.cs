using UnityEngine;

public class Preferences : MonoBehaviour {
	
	
	private static Preferences instance;
	
	public int lastScore;
	public bool musicEnabled,fxEnabled;
	public int[] score = new int[3];
	public int gamecenterscore;
	
	/// <summary>
	/// Both keys are the same "music" key, so the fx and music checks read the same value.
	/// </summary>
	private const string fxkey = "music";
	private const string musickey = "music";
	private const string scorekey="score_";
	
	
	public static Preferences Instance
	{
		get{
			return instance;
		}
	}
	
	
	void Awake()
	{
		instance = this;
		LoadConfigs();
	}
	
	/// <summary>
	/// When any key is missing, the in-memory scores (zeros on a fresh install) are written over
	/// all three score keys, and the music key keeps the value it reads as (0 when missing).
	/// </summary>
	public void LoadConfigs()
	{
		if(CheckConfigs())
		{
			for(int i = 0; i < score.Length; i++)
			{
				score[i] = PlayerPrefs.GetInt(scorekey+i.ToString());
			}
		}else
		{
			for(int i = 0; i < score.Length; i++)
			{
				PlayerPrefs.SetInt(scorekey+i.ToString(),score[i]);
			}
			PlayerPrefs.SetInt(musickey,PlayerPrefs.GetInt(musickey));
		}
	}
	/// <summary>
	/// True only if the music key and score_0 to score_2 all exist.
	/// </summary>
	public bool CheckConfigs()
	{
		bool music = PlayerPrefs.HasKey(musickey);
		bool fx = PlayerPrefs.HasKey(fxkey);
		bool scores = true;
		
		for(int i = 0; i < score.Length && scores; i++)
		{
			if(!PlayerPrefs.HasKey(scorekey + i.ToString()))
				scores = false;
		}
		return music && fx && scores;
	}
	
	
	
	
	public void SaveConfigs()
	{
		for(int i = 0; i < score.Length; i++)
		{
			PlayerPrefs.SetInt(scorekey+i.ToString(),score[i]);
		}
	}
	/// <summary>
	/// Keeps the scores in descending order. Inserting 40 into {50,30,10} gives {50,40,30} and
	/// drops 10. A value equal to an entry goes after it; one lower than all of them leaves the
	/// table unchanged.
	/// </summary>
	public void InsertScore(int insertion)
	{
		int i = 0;
		
		for(bool inserted = false; !inserted && i < score.Length; i++)
		{
			if(score[i] < insertion)
			{
				for(int j = score.Length-1; j > i; j--)
				{
					score[j] = score[j-1];
				}
				score[i]=insertion;
				inserted = true;
			}
		}
		// Recorded even when the score does not make the table.
		lastScore = insertion;
	}
}
