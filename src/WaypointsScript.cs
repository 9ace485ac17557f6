/*
 * Fills the track around each waypoint's checkpoint with content the first time the waypoint
 * becomes visible. It reads shared counters on the GameManager object's pooling script and passes
 * positions back to it. Start finds that script and, while the tutorial is on, places fixed
 * tutorial obstacles. OnBecameVisible uses the power-up and empty-lane counters to choose
 * power-ups, trees, coins or obstacles, then advances those counters.
 */
using UnityEngine;

public class WaypointsScript : MonoBehaviour {

	public GameObject _checkPoint;
	
	private MainScript mainScript;

	/// <summary>
	/// Counts how often the renderer became visible, so content is placed only on the first time.
	/// </summary>
	private int count;

	private GameObject gameMngr;
	private ObjectPoolingScript poolingScript;

	/// <summary>
	/// Lane x offsets from the checkpoint: index 0 is -5.5, 1 is centre, 2 is +5.5.
	/// </summary>
	float[] _changePlayerPosX = new float[3]{-5.5f,0f,5.5f};

	private int powerUpTime;

	void Start () {

		// get the game manager object.
		gameMngr = GameObject.Find("GameManager");

		//get the mainscript object
		mainScript = gameMngr.GetComponent<MainScript>();

		//get the pooling object
		poolingScript = gameMngr.GetComponent<ObjectPoolingScript>();

		poolingScript.SetPatternOccurence();

		if(poolingScript.tutorialEnabled){
			StartTutorial();
		}
	}

	void StartTutorial(){
	
		// Hides this waypoint's own mesh while tutorial content is laid out.
		gameObject.GetComponent<Renderer>().enabled = false;
			
			// The pattern count picks the tutorial layout. At 6, 8, 10 and 12, fixed obstacle ids
			// go into chosen lanes, with a tutorial prefab 5.5 up and 50 back. Other counts place
			// nothing.
			if (poolingScript.GetPatternOccurence == 6) {
				poolingScript.PlaceObstacleForTutorial(0,_checkPoint.transform.position + new Vector3(_changePlayerPosX[0], 0, 0));
				poolingScript.PlaceObstacleForTutorial(3,_checkPoint.transform.position);
				poolingScript.PlaceObstacleForTutorial(6,_checkPoint.transform.position + new Vector3(_changePlayerPosX[2], 0, 0));
				poolingScript.CreateTutorialPrefab(_checkPoint.transform.position + new Vector3(0, 5.5f, -50));
				
				
			}
			else if(poolingScript.GetPatternOccurence == 8)
			{
				poolingScript.PlaceObstacleForTutorial(10,_checkPoint.transform.position + new Vector3(_changePlayerPosX[0], 0, 0));
				poolingScript.PlaceObstacleForTutorial(11,_checkPoint.transform.position);
				poolingScript.PlaceObstacleForTutorial(14,_checkPoint.transform.position + new Vector3(_changePlayerPosX[2], 0, 0));
				poolingScript.CreateTutorialPrefab(_checkPoint.transform.position + new Vector3(0, 5.5f, -50));
				
				
				
			}
			else if(poolingScript.GetPatternOccurence == 10)
			{
				poolingScript.PlaceObstacleForTutorial(9,_checkPoint.transform.position + new Vector3(_changePlayerPosX[0], 0, 0));
				poolingScript.PlaceObstacleForTutorial(4,_checkPoint.transform.position);
				
				poolingScript.CreateTutorialPrefab(_checkPoint.transform.position + new Vector3(0, 5.5f, -50));
				
				
			}
			else if(poolingScript.GetPatternOccurence == 12)
			{
				poolingScript.PlaceObstacleForTutorial(13,_checkPoint.transform.position);
				poolingScript.PlaceObstacleForTutorial(1,_checkPoint.transform.position + new Vector3(_changePlayerPosX[2], 0, 0));
				
				poolingScript.CreateTutorialPrefab(_checkPoint.transform.position + new Vector3(0, 5.5f, -50));
				
				
			}
			else if (poolingScript.GetPatternOccurence == 19) {
				// From now on, later waypoints skip the tutorial in Start.
				poolingScript.tutorialEnabled=false;
			}		
	}

	void OnBecameVisible () {
		count++;

		// Unity calls this every time the renderer enters a camera view. Nothing is placed on
		// later calls or while the pattern count is 1 or below.
		if (count == 1 && poolingScript.GetPatternOccurence > 1) {

			// select a powerup and place it at an instance of random lanes
			powerUpTime = 4 * Random.Range(1,4);


			// Random.Range(1,4) on ints returns 1 to 3, so powerUpTime is 4, 8 or 12. For example,
			// with count 24 and powerUpTime 8, 24 % 8 == 0 places a power-up 1 up and 22 ahead.
			if(poolingScript.FetchPowerUpOccurence % powerUpTime == 0 && poolingScript.FetchPowerUpOccurence > 0) {
				poolingScript.SelectAndPlacePowerUps(_checkPoint.transform.position + new Vector3(_changePlayerPosX[poolingScript._numIdx], 1, 22));
			}

			poolingScript.CountPowerUpOccurences();

			int obstacleId = 1;
			
			// 7 is checked before 5 and 2, so 14 and 35 get trees, 10 gets coins, and 0 or odd
			// counts fall to the last branch.
			if (poolingScript.FetchEmptyLane > 0 && poolingScript.FetchEmptyLane % 7 == 0) {

				poolingScript.PlaceTreeInEnvironment(_checkPoint.transform.position);
					
			} else if (poolingScript.FetchEmptyLane > 0 && poolingScript.FetchEmptyLane % 5 == 0) {

				poolingScript.PlaceCoinPattern(_checkPoint.transform.position + new Vector3(_changePlayerPosX[poolingScript._numIdx], 0, 0), Quaternion.identity);

			} else if (poolingScript.FetchEmptyLane > 0 && poolingScript.FetchEmptyLane % 2 == 0) {

				// Luka appears only once timeCounter passes 50.
				if(mainScript.timeCounter > 50) {
					poolingScript.PlaceLukaInEnvironment(_checkPoint.transform.position+ new Vector3(poolingScript._obstaclePos[poolingScript._numIdx],1,14));
				}

				poolingScript.SelectAndPlaceObstacles(obstacleId,_checkPoint.transform.position);
			} else {
				poolingScript.SelectAndPlaceObstacles(obstacleId,_checkPoint.transform.position);
				
				// Random.Range(0,3) yields 0 to 2, which matches the three lane offsets.
				poolingScript.SelectAndPlaceCoins(5,_checkPoint.transform.position + new Vector3(_changePlayerPosX[Random.Range(0,3)],0,0),20);
			}

			// Counting after placement means the next waypoint sees a new value.
			poolingScript.CountEmptyLane();
		}
	}

}
