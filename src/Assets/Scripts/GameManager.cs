using UnityEngine;

// The game's state that lives across scenes: made on first use, as the scripts reach it through GameManager.Instance.
public class GameManager
{
	static GameManager instance;

	public static GameManager Instance
	{
		get
		{
			// Created on first read and kept across scene loads, since it is a plain class that no
			// scene owns.
			if (instance == null)
				instance = new GameManager();
			return instance;
		}
	}

	public bool musicOn = true;
	public bool car_move, cartriger2, ForRoomCheck;
	public int cartriger3, storeroomno, wrapcount, alpcount, alpcount2, alpcount3, countobj, ObjectsCount;
	/// <summary>
	/// Starts at 1; lftView plays its 3rd floor sequence for 1 and its 4th floor sequence for 2.
	/// </summary>
	public int countfloor = 1;
	public GameObject pressedCloth;
}
