/*
 * Holds one skill rate row: an id, a level and a float rate. Each has a get and set method, with
 * no validation or derived values.
 */
using UnityEngine;

public class SkillRateModel  {

	  private int id ;
    private int lv ;
    private float rate ;
	
	
	public SkillRateModel () {}
    public int getId() {
        return id;
    }

    public void setId(int id) {
        this.id = id;
    }

    public int getLv() {
        return lv;
    }

    public void setLv(int lv) {
        this.lv = lv;
    }

    public float getRate() {
        return rate;
    }

    public void setRate(float rate) {
        this.rate = rate;
    }
}
