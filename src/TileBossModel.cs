/*
 * Stores a tile segment's id, its tile count and a boss-war setting string. Each getBossWar call
 * decides afresh whether a boss fight happens. The id read by getBossId is set only when a draw
 * succeeds, so it should be read after getBossWar returns BossWar.
 */
using UnityEngine;


public class TileBossModel  {
    private int id ;
    private int tilesCount ;
    private string bossWarInfo;
    private int bossWarId;


    public TileBossModel () { }

    public int getId() {
        return id;
    }

    public void setId(int id) {
        this.id = id;
    }

    public int getTilesCount() {
        return tilesCount;
    }

    public void setTilesCount(int tilesCount) {
        this.tilesCount = tilesCount;
    }

    public void setBossWarInfo(string bossWarInfo) {
        this.bossWarInfo = bossWarInfo;
    }

    /// <summary>
    /// Reads "enabled,bossId,rate". Only when the first value is 1 does it draw a number from 1 to
    /// 10 and compare it with rate, so "1,8,3" yields boss 8 in 3 of 10 calls. A miss keeps the
    /// previous bossWarId. When enabled, fewer than three parts throw.
    /// </summary>
    public BossWarEnum getBossWar() {

        if (string.IsNullOrEmpty(bossWarInfo)) {
            Debug.Log("tiles is null!!");
            return BossWarEnum.NoBossWar;
        }
        var arrs = bossWarInfo.Split(',');
        if (int.Parse(arrs[0]) == 1) {  //开启此判断
            int randNum = Random.Range(1, 11);
            int hasBossRate = int.Parse(arrs[2]);
            if (randNum <= hasBossRate) {  // 概率判断
                bossWarId = int.Parse(arrs[1]);
                return BossWarEnum.BossWar;
            } else {
                Debug.Log("bossWarIsFalse!!+index-->" + randNum);
            }
        }
        return BossWarEnum.NoBossWar;

    }

    public int getBossId() {
        return bossWarId;
    }
}
