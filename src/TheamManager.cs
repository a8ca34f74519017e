/*
 * Picks a random theme at scene start. One index chooses both the tunnel and obstacle textures, so
 * ObstcleTex needs at least as many entries as TunnelTex. A separate index picks the main camera's
 * skybox.
 */
using UnityEngine;

public class TheamManager : MonoBehaviour {
	public Material GameTunnel;
	public Material Obstcle;
	public Texture[] TunnelTex;
	public Texture[] ObstcleTex;
	public Material[] Skyboxes;
	int RandomValue;
	int RandomSky;
	// Use this for initialization
	void Start ()
	{
		RandomValue = Random.Range(0,TunnelTex.Length);
		GameTunnel.mainTexture  = TunnelTex[RandomValue];
		Obstcle.mainTexture = ObstcleTex[RandomValue];
		
		RandomSky = Random.Range(0,Skyboxes.Length);
		Camera.main.GetComponent<Skybox>().material = Skyboxes[RandomSky];
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
