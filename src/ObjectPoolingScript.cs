using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps a few inactive copies of each track prefab and hands them out in turn, so segments place
/// obstacles, coins, power-ups and scenery without creating objects during a run. Also counts the
/// segments started, the power-up chances and the empty lanes that WaypointsScript reads.
/// </summary>
public class ObjectPoolingScript : MonoBehaviour {

	public GameObject[] obstacles;
	public GameObject[] powerUps;
	public GameObject coin;
	public GameObject coinPattern;
	public GameObject tree;
	public GameObject luka;
	public GameObject tutorialHint;
	
	public bool tutorialEnabled;
	
	/// <summary>
	/// The free lane of the current segment, 0 to 2; obstacles keep out of it.
	/// </summary>
	public int _numIdx;
	
	/// <summary>
	/// X offsets of the left, middle and right lanes.
	/// </summary>
	public float[] _obstaclePos = new float[3]{-5.5f,0f,5.5f};
	
	private int copiesEach = 5;
	private Dictionary<GameObject, Queue<GameObject>> pool = new Dictionary<GameObject, Queue<GameObject>>();
	
	private int patternOccurence;
	private int powerUpOccurence;
	private int emptyLane;
	
	void Awake () {
		foreach(GameObject prefab in obstacles)
		{
			MakeCopies(prefab);
		}
		foreach(GameObject prefab in powerUps)
		{
			MakeCopies(prefab);
		}
		MakeCopies(coin);
		MakeCopies(coinPattern);
		MakeCopies(tree);
		MakeCopies(luka);
		MakeCopies(tutorialHint);
	}
	
	void MakeCopies(GameObject prefab)
	{
		Queue<GameObject> copies = new Queue<GameObject>();
		for(int i = 0; i < copiesEach; i++)
		{
			GameObject copy = Instantiate(prefab, prefab.transform.position, Quaternion.identity) as GameObject;
			copy.SetActiveRecursively(false);
			copies.Enqueue(copy);
		}
		pool[prefab] = copies;
	}
	
	void Place(GameObject prefab, Vector3 pos, Quaternion rotation)
	{
		Queue<GameObject> copies = pool[prefab];
		GameObject copy = copies.Dequeue();
		copies.Enqueue(copy);
		// Deactivated first, so a reused copy is reset by its own OnDisable before it is placed again.
		copy.SetActiveRecursively(false);
		copy.transform.position = pos;
		copy.transform.rotation = rotation;
		copy.SetActiveRecursively(true);
	}
	
	public void SetPatternOccurence()
	{
		patternOccurence++;
	}
	
	public int GetPatternOccurence
	{
		get { return patternOccurence; }
	}
	
	public void CountPowerUpOccurences()
	{
		powerUpOccurence++;
	}
	
	public int FetchPowerUpOccurence
	{
		get { return powerUpOccurence; }
	}
	
	public void CountEmptyLane()
	{
		emptyLane++;
		_numIdx = Random.Range(0,3);
	}
	
	public int FetchEmptyLane
	{
		get { return emptyLane; }
	}
	
	public void PlaceObstacleForTutorial(int index, Vector3 pos)
	{
		Place(obstacles[index], pos, Quaternion.identity);
	}
	
	public void CreateTutorialPrefab(Vector3 pos)
	{
		Place(tutorialHint, pos, Quaternion.identity);
	}
	
	public void SelectAndPlacePowerUps(Vector3 pos)
	{
		Place(powerUps[Random.Range(0,powerUps.Length)], pos, Quaternion.identity);
	}
	
	public void PlaceTreeInEnvironment(Vector3 pos)
	{
		Place(tree, pos, Quaternion.identity);
	}
	
	public void PlaceCoinPattern(Vector3 pos, Quaternion rotation)
	{
		Place(coinPattern, pos, rotation);
	}
	
	public void PlaceLukaInEnvironment(Vector3 pos)
	{
		Place(luka, pos, Quaternion.identity);
	}
	
	/// <summary>
	/// Each obstacle takes a lane of its own other than the free one, so at most two are placed.
	/// </summary>
	public void SelectAndPlaceObstacles(int count, Vector3 pos)
	{
		int first = Random.Range(0,2);
		for(int i = 0; i < count && i < 2; i++)
		{
			int lane = (_numIdx + 1 + (first + i) % 2) % 3;
			Place(obstacles[Random.Range(0,obstacles.Length)], pos + new Vector3(_obstaclePos[lane], 0, 0), Quaternion.identity);
		}
	}
	
	public void SelectAndPlaceCoins(int count, Vector3 pos, float spacing)
	{
		for(int i = 0; i < count; i++)
		{
			Place(coin, pos + new Vector3(0, 0, i * spacing), Quaternion.identity);
		}
	}
}
