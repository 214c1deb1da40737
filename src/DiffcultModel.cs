/*
 * Holds a difficulty record whose tiles and items are comma-separated id strings. getTilesId and
 * getItemsId parse those strings into int arrays on every call and return null when the string is
 * null or empty.
 */
using System;

public class DiffcultModel
{
	private int id ;
	private string name;
	private string tiles;
	private string items;
	private int tilesCount;
	private int[] tilesId;
	private int[] itemsId;
	private int forkRoadId;
	public int getId()
	{
		return id;
	}
	public void setId(int id)
	{
		this.id = id;
	}
	public string getName()
	{
		return name;
	}
	public void setName(string name)
	{
		this.name = name;
	}
	public string getTiles()
	{
		return tiles;
	}
	public void setTiles(string tiles)
	{
		this.tiles = tiles;
	}
	public int[] getTilesId ()
	{
		if (string.IsNullOrEmpty (tiles)) {
			return null;
		}
		string[] strTiles = tiles.Split (',');
		if (strTiles == null || strTiles.Length == 0) {
			return null;
		}
		int len = strTiles.Length;
		// A trailing ',' leaves an empty last piece, which is dropped, so "4,7," gives [4,7]. Only
		// that last piece is dropped; int.Parse throws on an empty piece anywhere else.
		if (string.IsNullOrEmpty (strTiles [len - 1])) {
			len --;
		}
		// The array is rebuilt and stored on every call, so a string changed through setTiles
		// shows up on the next call.
		tilesId = new int[len];
		for (int i = 0; i < len; i++) {
			int tId = int.Parse (strTiles [i]);
			tilesId[i] = tId;
	    }
		return tilesId;
	}	
	public string getItems()
	{
		return items;
	}
	public void setItems(string items)
	{
		this.items = items;
	}
	public int[] getItemsId ()
	{
		if (string.IsNullOrEmpty (items)) {
			return null;
		}
		string[] strItems = items.Split (',');
		if (strItems == null || strItems.Length == 0) {
			return null;
		}
		int len = strItems.Length;
		if (string.IsNullOrEmpty (strItems [len - 1])) {
			len --;
		}
		// Same rule as getTilesId: "9," gives [9], built fresh into itemsId each time.
		itemsId = new int[len];
		for (int i = 0; i < len; i++) {
			int tId = int.Parse (strItems [i]);
			itemsId [i] = tId;
		}
		return itemsId;
	}
	public int getTilesCount()
	{
		return tilesCount;
	}
	public void setTilesCount(int tilesCount)
	{
		this.tilesCount = tilesCount;
	}

	public int getForkRoadId()
	{
		return forkRoadId;
	}
	public void setForkRoadId(int forkRoadId)
	{
		this.forkRoadId = forkRoadId;
	}
}
