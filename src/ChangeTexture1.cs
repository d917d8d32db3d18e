/*
 * Paints terrain splat weights at the object's current position, once per frame. Awake caches the
 * terrain data and a 1×1 weight block. Start sets the shared static check to false and waits four
 * seconds before setting it to true. From then on, every Update converts the world position to
 * alphamap coordinates and writes that block into the terrain.
 */
using System.Collections;
using UnityEngine;

public class ChangeTexture1 : MonoBehaviour
{
	public int mapX;
	public int mapY;

    TerrainData terrainData;
    Vector3 terrainPosition;
    float[,,] map;
    Vector3 lastPos;

	public Terrain myTerrain;

	public static bool check;

	/// <summary>
	/// Reallocated in Awake to one cell holding every layer; the layers not set below keep their
	/// default of zero.
	/// </summary>
	float[,,] element = new float[2, 2, 5];
	
    void Awake()
    {
		
		map = new float[myTerrain.terrainData.alphamapWidth, myTerrain.terrainData.alphamapHeight, myTerrain.terrainData.alphamapLayers];
		element = new float[1, 1, myTerrain.terrainData.alphamapLayers];
		terrainData = myTerrain.terrainData;
        terrainPosition = myTerrain.transform.position;
        lastPos = transform.position;
	}
	// Use this for initialization
	void Start ()
	{
		check = false;
		StartCoroutine (Waits ());
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (check) {
			UpdateMapOnTheTarget ();
		}
	}

    void UpdateMapOnTheTarget()
    {
		// Vector3.Distance is never negative, so this branch runs on every call.
		if (Vector3.Distance (transform.position, lastPos) > -1f) {
			print ("paint");
			// World offset over terrain size, scaled to alphamap resolution: with the terrain at
			// x=0, size 500, width 512 and the object at x=250, this gives 256.
			mapX = (int)(((transform.position.x - terrainPosition.x) / terrainData.size.x) * terrainData.alphamapWidth);
			mapY = (int)(((transform.position.z - terrainPosition.z) / terrainData.size.z) * terrainData.alphamapHeight);
			map [mapY, mapX, 0] = element [0, 0, 0] = 0; // set 1st texture to zero 
			map [mapY, mapX, 2] = element [0, 0, 2] = 2;
			// Writes the single cell at (mapX, mapY), with weight 0 on layer 0 and 2 on layer 2.
			myTerrain.terrainData.SetAlphamaps (mapX, mapY, element);
			lastPos = transform.position;
		}
    }

  

    IEnumerator Waits()
    {
		yield return new WaitForSeconds (4f);
		check=true;
    }

}
