/*
 * Paints the terrain's alphamap where this object stands. Awake caches the terrain and sizes the
 * buffers, and Start makes the first instance the static Instance. Call_MaponTarget starts the
 * coroutine only while Call_Chk is clear. Each pass waits half a second, writes one sample at the
 * mapped cell and at its two diagonal neighbours, then repeats while Plug_Chk is set or clears
 * Call_Chk.
 */
using UnityEngine;
using System.Collections;

public class ChangeTextureBack : MonoBehaviour {
	
	public static ChangeTextureBack Instance;

	private int mapX;
	private int mapY;
	private TerrainData terrainData;
	private Vector3 terrainPosition;
	public Terrain myTerrain;
	float[,,] element = new float[1, 1, 2];
	private float[,,] map;
	private Vector3 lastPos;
	public bool Plug_Chk;
	public bool Call_Chk;

	void Awake()
	{
		map = new float[myTerrain.terrainData.alphamapWidth, myTerrain.terrainData.alphamapHeight, myTerrain.terrainData.alphamapLayers];
		// One alphamap sample holding a weight for each layer, written by each SetAlphamaps call.
		element = new float[1, 1, myTerrain.terrainData.alphamapLayers];
		terrainData = myTerrain.terrainData;
		terrainPosition = myTerrain.transform.position;
		lastPos = this.transform.position;
	}

	void Start () {
		if(Instance == null)
		{
			Instance = this;
		}
	}
	public void Call_MaponTarget()
	{
		if(!Call_Chk)
		{
			StartCoroutine (UpdateMapOnTheTarget());
			Call_Chk = true;
		}
	}
	void Update () {
	}
	public IEnumerator UpdateMapOnTheTarget()
	{
		yield return new WaitForSeconds(0.5f);
		if (Vector3.Distance(transform.position, lastPos) > - 1)
		{
			// World x becomes an alphamap column: a terrain at x 0 with width 100 and
			// alphamapWidth 512 puts an object at x 50 in column 256.
			mapX = (int)(((transform.position.x - terrainPosition.x) / terrainData.size.x) * terrainData.alphamapWidth);
			mapY = (int)((transform.position.z - terrainPosition.z) / terrainData.size.z * terrainData.alphamapHeight);

			map[mapY, mapX, 0] = element[0, 0, 0] = 0;
			map[mapY, mapX, 3] = element[0, 0, 3] = 3;
			print (mapY);
			myTerrain.terrainData.SetAlphamaps(mapX, mapY, element);
			myTerrain.terrainData.SetAlphamaps(mapX - 1, mapY - 1, element);
			myTerrain.terrainData.SetAlphamaps(mapX + 1, mapY + 1, element);
			lastPos = this.transform.position;
		}
		StopCoroutine (UpdateMapOnTheTarget());
		if(Plug_Chk)
		{
			StartCoroutine (UpdateMapOnTheTarget());
		}
		else
		{
			Call_Chk = false;
		}
	}
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds(2f);
		UpdateMapOnTheTarget();
	}
}
