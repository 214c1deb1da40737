/*
 * Holds one speed row: tile count, id, difficulty, a hero speed defaulting to 12, a boss id with
 * its rate, and a scene-change flag. Rates are out of 10. getBossId draws on every call, while
 * setChangeSceneRate draws once and stores the outcome for getIsChangeScene.
 */
using UnityEngine;

public class TileSpeedModel  {
    private int tilesCount ;
    private int id ;
    private int diffcult ;
    private float heroSpeed = 12f;
    private int bossId;
    private int rate;
    private bool isChangeScene = false;

	public TileSpeedModel () {}
    public int getDiffcult() {
        return diffcult;
    }

    public void setDiffcult(int difficult) {
        this.diffcult = difficult;
    }

    public int getId() {
        return id;
    }

    public void setId(int id) {
        this.id = id;
    }

   
    public int getTilesCount()  {
        return tilesCount;
    }

    public void setTilesCount(int tilesCount) {
        this.tilesCount = tilesCount;
    }

    public void setHeroSpeed(float speed) {
        heroSpeed = speed;
    }

    public float getHeroSpeed() {
        return heroSpeed;
    }


    public void setRateId(int outRate) {
        rate = outRate;
    }

    public void setBossId(int id) {
        bossId = id;
    }

    /// <summary>
    /// Rate 0 always gives 0 and rate 10 always gives the boss. Otherwise a draw from 0 to 9 is
    /// compared with &lt;=, so rate 3 matches 0, 1, 2 and 3 and returns the boss in 4 of 10 calls.
    /// </summary>
    public int getBossId() {

        if ( rate == 0 ){
            return 0;
        }

        if ( rate == 10 ){
            return bossId;
        }


        int randNum = Random.Range(0 , 10);


        if (randNum <= rate) {  // 概率判断
            return bossId;
        }

        return 0;
    }
    /// <summary>
    /// Uses the same odds as getBossId, but the result is fixed when the rate is set. For example,
    /// rate 5 sets the flag true on 6 of 10 draws. The rate itself is not stored.
    /// </summary>
    public void setChangeSceneRate(int rate) {

        if ( rate == 0 ){
            isChangeScene = false;
        }else if ( rate == 10 ){
            isChangeScene = true;
        } else {
            int randNum = Random.Range(0 , 10);
            if (randNum <= rate) {  // 概率判断
                isChangeScene = true;
            } else {
                isChangeScene = false;
            }
        }
    }

    public bool getIsChangeScene(){ 
        return isChangeScene;
    }
}
