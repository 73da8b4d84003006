/*
 * Places the next stretch of track after a BothRoad trigger sets Isboth. Each stretch is a main
 * segment, a 500 m segment and an assistant segment taken from OBJBuild's arrays, and each new
 * main segment reuses the previous assistant index. Update runs the placement every frame while
 * GameState is GameStart and also passes JoyEvent its power-up flags. ResetCarPos parks every
 * segment and restarts the count.
 */
using UnityEngine;
using System.Collections;

public class RoadBoth : MonoBehaviour

{
	public  bool Isboth=false;

	public Transform _Road_one;
	public Transform _Road_two;

	public int _road_one_index;
	public int _road_two_index;

	public static RoadBoth m_roadboth;
	/// <summary>
	/// Number of placements so far; placement number n puts the main segment at z = 2500*n.
	/// </summary>
	public int _bothTimes=0;
	public int _road_500_index=1;
	void Awake()

	{
		m_roadboth=this;
	}
	void Start ()

	{

		
		
		
	}
	
	// Update is called once per frame

	void Update ()

	{
       
        if (GameState.m_currentState == GameState._currentState.GameStart)
        {
            NewRoadSet(Isboth);

            JoyEvent.m_joyevent.GetMagnet(15, JoyEvent.isadd);
            JoyEvent.m_joyevent.SheildEvent(15, JoyEvent.UseSheild);
            JoyEvent.m_joyevent.FogLightEvent(20, JoyEvent.UseFogLight);
        }


	}

	public void RoadbothEvent(){

		Isboth=true;

	}

	void NewRoadSet(bool _isboth){
		
		if (_isboth) {
			BothRoadOne(_road_one_index,_road_two_index,_road_500_index,_bothTimes);
			// The count is incremented after BothRoadOne, so placement uses the old value while
			// InstantiateGoldAndManget receives the new one.
			_bothTimes++;
			//金币、磁铁生成
			JoyEvent.m_joyevent.InstantiateGoldAndManget(_bothTimes);
		}
		
	}


	// 任务道路
	void BothRoadOne(int m_PreviousRoadIndex_main,int m_PreviousRoadIndex_assistant,int m_Previous500Index,int times)
	
	{
		if (_bothTimes==0) 

		{

			// First placement: the main index is random from 0 to 3, the assistant is the next
			// index wrapping to 0, and the 500 m index equals main. With main 3 in a four-long
			// array, main sits at z 0, the 500 m segment 1000 ahead and assistant 0 1500 ahead.
			int m_RandomRoadIndex_main = UnityEngine.Random.Range(0,4);//随机第一条赛道的索引
			int m_RandomRoadIndex_assistant = m_RandomRoadIndex_main+1; 
			if(m_RandomRoadIndex_assistant>=OBJBuild.m_roadbuild.roadArr_assistant.Length){
				m_RandomRoadIndex_assistant=0;}//随机第二条赛道的索引

			int m_Random500Index=m_RandomRoadIndex_main;//随机500米路段的索引
			
			OBJBuild.m_roadbuild.roadArr_main[m_RandomRoadIndex_main].position = new Vector3(0,0,2500*times);

			_Road_one=OBJBuild.m_roadbuild.roadArr_main[m_RandomRoadIndex_main];

			OBJBuild.m_roadbuild.road500M[m_Random500Index].position=_Road_one.position+_Road_one.TransformDirection(Vector3.forward*(1000));

			OBJBuild.m_roadbuild.roadArr_assistant[m_RandomRoadIndex_assistant].position =_Road_one.position+_Road_one.TransformDirection(Vector3.forward*(1500));

			_Road_two=OBJBuild.m_roadbuild.roadArr_assistant[m_RandomRoadIndex_assistant];

			_road_one_index=m_RandomRoadIndex_main;
			_road_two_index=m_RandomRoadIndex_assistant;
			_road_500_index=m_Random500Index;
			
			Isboth=false;
			
		}
		
		else
			
		{
			
			
			
			int m_RandomRoadIndex_main = m_PreviousRoadIndex_assistant;

			int m_RandomRoadIndex_assistant = m_RandomRoadIndex_main+1;

			if(m_RandomRoadIndex_assistant>=OBJBuild.m_roadbuild.roadArr_assistant.Length){m_RandomRoadIndex_assistant=0;}


			int m_Random500Index=m_RandomRoadIndex_assistant;


			OBJBuild.m_roadbuild.roadArr_main[m_RandomRoadIndex_main].position = new Vector3(0,0,2500*times);

			_Road_one=OBJBuild.m_roadbuild.roadArr_main[m_RandomRoadIndex_main];


			
			OBJBuild.m_roadbuild.road500M[m_Random500Index].position=_Road_one.position+_Road_one.TransformDirection(Vector3.forward*(1000));

			OBJBuild.m_roadbuild.roadArr_assistant[m_RandomRoadIndex_assistant].position =_Road_one.position+_Road_one.TransformDirection(Vector3.forward*(1500));
			
			_Road_two=OBJBuild.m_roadbuild.roadArr_assistant[m_RandomRoadIndex_assistant];
			
			_road_one_index=m_RandomRoadIndex_main;
			_road_two_index=m_RandomRoadIndex_assistant;
			_road_500_index=m_Random500Index;
			if(_road_500_index==m_Previous500Index){
				// Returning leaves Isboth true, so the next frame places again with the count
				// already increased.
				return;
			
			}
			
			Isboth=false;
			if (!JoyEvent.UseFogLight) {
				StartCoroutine(Randontime());
			}
		}
		
	}

	public void ResetCarPos(){
		// Loops over road500M's length but indexes all three arrays, so the other two must be at
		// least as long.
		for(int i=0;i<OBJBuild.m_roadbuild.road500M.Length;i++)
			
		{

			OBJBuild.m_roadbuild.roadArr_main[i].position = new Vector3(5000,0,0);
			OBJBuild.m_roadbuild.road500M[i].position=new Vector3(5000,0,0);
			
			OBJBuild.m_roadbuild.roadArr_assistant[i].position = new Vector3(5000,0,0);
			
			
		}

		// With the count at 0, the next placement takes the random first branch again.
		_bothTimes=0;
	
	}

	public void FogBothEvent(){
	
		JoyEvent.UseFogLight = true;

	}
	public IEnumerator Randontime(){
		// Integer Range gives 25 to 39 seconds; the fog light turns on only if the game is still
		// running then.
		float rantime=UnityEngine.Random.Range(25,40) ;
		
		yield return new WaitForSeconds(rantime);
        if (GameState.m_currentState == GameState._currentState.GameStart)
        {
            JoyEvent.UseFogLight = true;
        }
	
	}
}
