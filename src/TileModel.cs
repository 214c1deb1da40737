/*
 * Holds one map tile's configuration: id, name, a movement type defaulting to Line, difficulty,
 * asset path, scene id, a distance and an int tileType defaulting to 0. Each field has a plain get
 * and set method. The enum type and the int tileType are separate fields with separate accessors,
 * and nothing here keeps them in step.
 */
using UnityEngine;

public class TileModel {
   
    private int id ;
    private string name ;
    
    /// <summary>
    /// 用斜坡或是直线，沿着坐标线上移动 ，根据策划要求，第二关只可以用斜面 2014-1-26
    /// </summary>
    private TileTypeEnum type = TileTypeEnum.Line;
    
    /// <summary>
    /// 地图难度 ，0 ，1 ，2...
    /// </summary>
    private int difficult ;
    
    /// <summary>
    /// 资源路径
    /// </summary>
    private string assetPath ;
    

    /// <summary>
    /// 区域ID，海底城，沙漠，雪地等区域标记。
    /// </summary>
    /// 
    private int sceneId;
    
	private int distance;
	//0-变
	private int tileType = 0;
    public TileModel(){}

	public int getDistance() {
		return distance;
	}
	
	public void setDistance(int distance) {
		this.distance = distance;
	}
	
    public int getId (){
        return id;
    }

    public void setId(int id) {
        this.id = id;
    }

    public int getSceneId() {
        return sceneId;
    }

    public void setSceneId(int sceneId) {
        this.sceneId = sceneId;
    }

    public string getName() {
        return name;
    }

    public void setName(string name) {
        this.name = name;
    }

    public string getAssetPath() {
        return assetPath;
    }

    public void setAssetPath(string assetPath) {
        this.assetPath = assetPath;
    }

    public TileTypeEnum getType() {
        return this.type;
    }
	
	/// <summary>
	/// Returns the int field, not the enum from getType. It is 0 unless setTileType was called.
	/// </summary>
	public int getTileType() {
        return this.tileType;
    }
	
	public void setTileType(int outTileType) {
		tileType = outTileType;
	}

    public void setType(TileTypeEnum type) {
        this.type = type;
    }

    public int getDifficult() {
        return difficult;
    }

    public void setDifficult(int difficult) {
        this.difficult = difficult;
    }
}
