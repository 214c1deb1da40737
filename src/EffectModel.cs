/*
 * Serializable record of one effect: an id, a name, a float lifetime and an asset path, each
 * behind a getter and setter that store values unchanged. Nothing here loads the asset or times
 * the effect.
 */
using System;
using UnityEngine;
using LitJson;
using System.Security.Cryptography;

/**
 * 特效实体类
 */
[Serializable]
public class EffectModel
{
	private int id;
	//特效名
	private string name;
	//生命周期
	private float lifeTime;
	//Resource目录下的路径（未加后缀名）
	private string assetPath;

	public int getId() {
		return id;
	}
	public void setId(int id) {
		this.id = id;
	}

	public string getName() {
		return name;
	}
	public void setName(string name) {
		this.name = name;
	}

	public float getLifeTime() {
		return lifeTime;
	}
	public void setLifeTime(float lifeTime) {
		this.lifeTime = lifeTime;
	}

	public string getAssetPath() {
		return assetPath;
	}
	public void setAssetPath(string assetPath) {
		this.assetPath = assetPath;
	}
}
