/*
 * A plain data record that pairs an id with a tile-and-item id and a scene id, accessed through
 * getter and setter pairs.
 */
using UnityEngine;


public class ObstructsIndexModel {
	private int id;
	//地砖，大块障碍物id
	private int tileAndItemId;
	//游戏使用场景
	private int sceneId;
	public ObstructsIndexModel(){}

	public int getId() {
		return id;
	}
	public void setId(int id) {
		this.id = id;
	}
	public int getTileAndItemId() {
		return tileAndItemId;
	}
	public void setTileAndItemId(int tileAndItemId) {
		this.tileAndItemId = tileAndItemId;
	}
	public int getSceneId() {
		return sceneId;
	}
	public void setSceneId(int id) {
		sceneId = id;
	}
}
