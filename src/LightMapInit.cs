/*
 * Builds one LightmapData array per scene set from inspector textures, filling only the far
 * lightmap of each entry. It swaps the active lightmaps on request. Awake publishes a static
 * instance for other code. ChangeLightMap chooses the array by scene id and builds it on first use
 * if Start has not done so yet.
 */
using UnityEngine;

public class LightMapInit : MonoBehaviour {
	
	public Texture2D[] village_LightMapping;
	private LightmapData[] villageLightmapData;//village
	public Texture2D[] candy_LightMapping;
	private LightmapData[] candyLightmapData;//candy
	public Texture2D[] transform_LightMapping;
	private LightmapData[] transformLightmapData;//transform
	
	
	
	
	/// <summary>
	/// Set by Awake on every instance, so the last one awakened is what getInstance returns.
	/// </summary>
	private static LightMapInit instance=null;
	
	public static LightMapInit getInstance()
	{
		return instance;
	}
	
	void Awake()
	{
		instance=this;
	}
	
	
	// Use this for initialization
	void Start () {
		// An empty texture array leaves its data array null.
		if(village_LightMapping.Length>0){
			villageLightmapData=new LightmapData[village_LightMapping.Length];
			for(int i=0;i<village_LightMapping.Length;i++){
				villageLightmapData[i]=new LightmapData();
				villageLightmapData[i].lightmapFar=village_LightMapping[i];
			}
		}
		
		if(candy_LightMapping.Length>0){
			candyLightmapData=new LightmapData[candy_LightMapping.Length];
			for(int i=0;i<candy_LightMapping.Length;i++){
				candyLightmapData[i]=new LightmapData();
				candyLightmapData[i].lightmapFar=candy_LightMapping[i];
			}
		}
		
		if(transform_LightMapping.Length>0){
			transformLightmapData=new LightmapData[transform_LightMapping.Length];
			for(int i=0;i<transform_LightMapping.Length;i++){
				transformLightmapData[i]=new LightmapData();
				transformLightmapData[i].lightmapFar=transform_LightMapping[i];
			}
		}
	}
	
	
	public void ChangeLightMap(int sceneId)
	{
		switch(sceneId)
		{
		case 1:
			// The lazy build covers a call that arrives before Start has run; later calls reuse
			// the built array.
			if(villageLightmapData == null && village_LightMapping.Length>0)
			{
				villageLightmapData=new LightmapData[village_LightMapping.Length];
				for(int i=0;i<villageLightmapData.Length;i++){
					villageLightmapData[i]=new LightmapData();
					villageLightmapData[i].lightmapFar=village_LightMapping[i];
				}
			}

			LightmapSettings.lightmaps = villageLightmapData;
			
			break;
		case 2:
			if(candyLightmapData == null && candy_LightMapping.Length > 0)
			{
				candyLightmapData=new LightmapData[candy_LightMapping.Length];
				for(int i=0;i<candyLightmapData.Length;i++){
					candyLightmapData[i]=new LightmapData();
					candyLightmapData[i].lightmapFar=candy_LightMapping[i];
				}
			}
			LightmapSettings.lightmaps = candyLightmapData;	
			break;
		case 3:
			if(transformLightmapData == null && transform_LightMapping.Length>0){
				transformLightmapData=new LightmapData[transform_LightMapping.Length];
				for(int i=0;i<transformLightmapData.Length;i++){
					transformLightmapData[i]=new LightmapData();
					transformLightmapData[i].lightmapFar=transform_LightMapping[i];
				}
			}
			LightmapSettings.lightmaps = transformLightmapData;
			break;
		// Any id other than 1 to 3, for example 0 or 4, falls back to the village set.
		default:
			if(villageLightmapData == null && village_LightMapping.Length>0)
			{
				villageLightmapData=new LightmapData[village_LightMapping.Length];
				for(int i=0;i<villageLightmapData.Length;i++){
					villageLightmapData[i]=new LightmapData();
					villageLightmapData[i].lightmapFar=village_LightMapping[i];
				}
			}

			LightmapSettings.lightmaps = villageLightmapData;
			
			break;
		
		}
	}
	
	
}
