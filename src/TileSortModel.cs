/*
 * Holds one tile-sequence configuration row and picks tile ids and boss fights from it at random.
 * Setters store raw strings for tiles, tile item ids and boss-war info, and getters parse them on
 * every call, so each call draws again. Hero speed defaults to 12 and the sort type to TypeA.
 * getBossId returns the id recorded by the last successful getBossWar draw.
 */
using UnityEngine;
using System.Collections.Generic;
public class TileSortModel  {

    private int id ;
    private int tilesCount ;
    private string bossWarInfo ;
    private float heroSpeed = 12f ;
    /// <summary>
    /// Sort_Config专用类
    /// </summary>
    private TileSortTypeEnum tileType = TileSortTypeEnum.TypeA;
    
    private string tiles ;

    private List<SortModel> tile;
    private int bossWarId;
    /// <summary>
    /// TileSort_Config专用类
    /// </summary>
    private int diffcult ;
    private string tileItemId;
	

    public TileSortModel () {
    }

    public void setTileItemId(string tileItemId) {
        this.tileItemId = tileItemId;
    }

    /// <summary>
    /// A single value such as "12" is parsed directly. "12;15;18" is split with empty parts removed
    /// and returns one of the three with equal chance, since Random.Range(int,int) excludes its
    /// upper bound. Null logs and returns 0. A leading ';' takes the single-value path, and
    /// int.Parse then throws.
    /// </summary>
    public int getTileItemId() {
        if (tileItemId == null) {

            Debug.Log("error  tileItemId in TileSort_Config");
            return 0;
        }

        if (tileItemId.IndexOf(';') <= 0) {
            return int.Parse(this.tileItemId);
        } else {
            var arrs = this.tileItemId.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            int randomNum = Random.Range(0 , arrs.Length);
            return int.Parse(arrs[randomNum]);
        }
    }
 
	/// <summary>
    /// 设置类型,固定,随机，
    /// </summary>
    public void setTileSortType(TileSortTypeEnum type) {
        this.tileType = type;
    }

    /// <summary>
    /// 设置类型
    /// </summary>
    /// <returns>The tile sort type.</returns>
    public TileSortTypeEnum getTileSortType() {
        return this.tileType;
    }
	
	public void setHeroSpeed(float speed) {
         this.heroSpeed = speed;
    }

    public float getHeroSpeed() {
        return this.heroSpeed;
    }
	
	public void setBossWarInfo(string bossWarInfo) {
        this.bossWarInfo = bossWarInfo;
    }



    public int getId() {
        return id;
    }

    public void setId(int id) {
        this.id = id;
    }


    public int getDiffcult() {
        return diffcult;
    }

    public void setDiffcult(int diffcult) {
        this.diffcult = diffcult;
    }

    public int getTilesCount() {
        return tilesCount;
    }

    public void setTilesCount(int tilesCount) {
        this.tilesCount = tilesCount;
    }

    /// <summary>
    /// Each "id,weight" entry adds its weight (a bare id weighs 0); the draw is 0 to 9 and the first
    /// tile whose running weight sum reaches it is taken, else tile[0].
    /// When all entries are empty, tile is empty and tile[0] throws.
    /// </summary>
    public int getTileId() {
        if ((string.IsNullOrEmpty(tiles))) {
            Debug.Log("tiles is null!!");
            return 0;
        }
        var arrs = this.tiles.Split(';');
        if ((arrs == null || arrs.Length == 0)) {
            Debug.Log("tiles.Split(';') is null!!");
            return 0;
        }
        int len = arrs.Length;
        if (string.IsNullOrEmpty(arrs[len-1])) {
            len--;
        }
        // tile is rebuilt on every call, so earlier draws leave no state behind.
        tile = new List<SortModel> ();
        for (int i = 0; i < len; i++) {
            var arr = arrs[i].Split(',');
            if ((arr == null || arr.Length == 0)) {
                Debug.Log("arrs.Split(',') is null!!");
            }
            SortModel model = new SortModel ();
            model.setId(int.Parse(arr[0]));
            if (arr.Length > 1) {
                model.setWeight(int.Parse(arr[1]));
            }
            tile.Add(model);
        }
        // Worked case: "4,3;9,7" gives running sums of 3 and then 10, so draws 0 to 3 pick 4 and
        // draws 4 to 9 pick 9. A draw equal to the sum still matches, so a first weight of w
        // catches w+1 of the 10 draws.
        int index = Random.Range(0 , 10);
        int temp = 0;
        for (int i = 0; i < len; i++) {
            temp += tile[i].getWeight();
            if (index <= temp) {
                return tile[i].getId();
            }

        }
        return tile[0].getId();
    }

    public void setTiles(string tiles) {
        this.tiles = tiles;
    }

     /// <summary>
     /// Works only when tiles holds a single number; a ';' list makes int.Parse throw.
     /// </summary>
     public int getTiles() {
        return int.Parse(tiles);
    }
    
    /// <summary>
    /// Follows the same "enabled,bossId,rate" rule as TileBossModel.getBossWar. With "1,20,4", a
    /// draw from 1 to 10 of 4 or less records boss 20. A miss keeps the last bossWarId and logs
    /// nothing.
    /// </summary>
    public BossWarEnum getBossWar() {

        if(string.IsNullOrEmpty(bossWarInfo) ) {
            Debug.Log("tiles is null!!");
            return BossWarEnum.NoBossWar;
        }
        string [] arrs = bossWarInfo.Split(',');
        if((int.Parse(arrs[0])) == 1) {  //开启此判断
            int randNum = Random.Range(1 , 11);
            int hasBossRate = int.Parse(arrs[2]);
            if(randNum <= hasBossRate ) {  // 概率判断
                bossWarId = int.Parse(arrs[1]);
                return BossWarEnum.BossWar;
            }
        }
        return BossWarEnum.NoBossWar;
    }

     /// <summary>
     /// Returns 0 until a getBossWar draw has succeeded.
     /// </summary>
     public int getBossId() {
        return bossWarId;
    }
}
