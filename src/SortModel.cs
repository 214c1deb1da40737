/*
 * Pairs an id with an integer weight. TileSortModel.getTileId builds a list of these to pick a
 * tile id by weight.
 */
using UnityEngine;

public class SortModel  {
    private int id ;
    private int weight;

    public SortModel (){

    }

    public void setId(int id) {
        this.id = id;
    }

    public int getId() {
        return id;
    }

    public void setWeight(int weight) {
        this.weight = weight;
    }

    public int getWeight() {
        return weight;
    }
}
